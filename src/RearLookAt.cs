/*
 * Each frame, rotates the object to face along the local vector from LookTarget to itself, shifted
 * by LookOffset.
 */
using UnityEngine;

public class RearLookAt: MonoBehaviour {

	public Transform LookTarget;
	public Vector3 LookOffset;

	void Update () 
	{
			Vector3 relativePos = transform.localPosition-LookTarget.localPosition;
			Quaternion rotation = Quaternion.LookRotation(relativePos+LookOffset);
			transform.localRotation = rotation;
			
	}
}
