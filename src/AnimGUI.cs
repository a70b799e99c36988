/*
 * Toggles an animation on click: opening plays at speed 5, closing plays backward at -5, and
 * Update deactivates the object once a close finishes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using App.Text;

public class AnimGUI : MonoBehaviour, IPointerClickHandler {

	private bool isOpen;

	public Animation Anim;
	public string animationName = StringTable.GetString229 ();

	private bool toInit;

	// Use this for initialization
	void Start () {
	
	}

	public void OnPointerClick( PointerEventData eventData ) { 
		Anim.gameObject.SetActive (true);
		Anim [animationName].speed = isOpen ? -5 : 5;

		if (isOpen) {
			// Backward playback must start at the clip's end, or it would finish at once.
			Anim [animationName].time = Anim [animationName].length;
		}
			
		Anim.Play (animationName);


		isOpen = !isOpen;
		toInit = true;

	}

	// Update is called once per frame
	void Update () {
		if (toInit && !Anim.isPlaying) {
			toInit = false;
			if(!isOpen){
				Anim.gameObject.SetActive (false);	
			}
		}
	}


}
