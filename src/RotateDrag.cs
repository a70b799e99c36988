/*
 * Spins a target about its vertical axis while the pointer drags, looking up the PlayerCar-tagged
 * object when none is assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RotateDrag : MonoBehaviour,IDragHandler {

	public Transform TargetTransform;

	// Use this for initialization
	void Start () {
		if(!TargetTransform)
			TargetTransform=GameObject.FindGameObjectWithTag("PlayerCar").transform;

	}

	void Update(){
	}


	public void OnDrag (PointerEventData eventData) {
		
		if (!TargetTransform) {
			TargetTransform=GameObject.FindGameObjectWithTag("PlayerCar").transform;
		}
		
		if (TargetTransform) {
			// Each pixel dragged rightward yaws the target one degree the other way.
			TargetTransform.Rotate(new Vector3(0,-eventData.delta.x,0));
		}

	}
	
	
}
