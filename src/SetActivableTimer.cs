/*
 * Runs a one-time Activable switch Delay seconds after Start: it deactivates the source, activates
 * the Activable with ActivationId TargetIndex, retargets the main SmoothCamera and advances that
 * Activable's GUIAnim children.
 */
using UnityEngine;

public class SetActivableTimer : MonoBehaviour
{
	public int TargetIndex;
	public Activable SourceActivable;
	public float Delay;
	/// <summary>
	/// Cleared before Check runs, so the switch fires only once.
	/// </summary>
	bool need=true;
	float startTime;

	void Start ()
	{
		startTime=Time.time;
	}

	void Update()
	{
		// The comparison is strictly greater. Start and the first Update share one Time.time, so
		// even with Delay 0 the switch waits for a later frame.
		if(need && Time.time- startTime > Delay)
		{
			need=false;

			Check();
		}
	}

	void Check ()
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
