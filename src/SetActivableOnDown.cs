/*
 * On click, deactivates SourceActivable (or the nearest parent Activable), activates the Activable
 * whose ActivationId equals TargetIndex, points the main SmoothCamera at its TargetCamera if set,
 * and advances its GUIAnim children.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SetActivableOnDown : MonoBehaviour, IPointerClickHandler
{
	public int TargetIndex;
	public Activable SourceActivable;

	
	public void OnPointerClick (PointerEventData eventData)
	{
		if(SourceActivable)
			SourceActivable.SetActiveState(false);
		else
			GetComponentInParent<Activable>().SetActiveState(false);

		FindActivable((byte)TargetIndex).SetActiveState(true);

		if(FindActivable((byte)TargetIndex).GetComponent<Activable>().TargetCamera)
			Camera.main.GetComponent<SmoothCamera>().Target = FindActivable((byte)TargetIndex).GetComponent<Activable>().TargetCamera.transform;

		foreach(GUIAnim anim in FindActivable((byte)TargetIndex).GetComponentsInChildren<GUIAnim>())
			anim.AdvanceAnimationFrame();
	}
	
	
	/// <summary>
	/// Searches every Activable under this object's root, inactive ones included, and returns the
	/// first with a matching id, or null.
	/// </summary>
	public Activable FindActivable(byte id)
	{
		foreach(Activable obj in transform.root.GetComponentsInChildren<Activable>(true))
		{
			if(obj.ActivationId == id)
				return obj;
		}
		
		return null;
	}
}
