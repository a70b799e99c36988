/*
 * Each physics step moves and turns this object toward Target by Time.deltaTime*2 of the gap; at a
 * 0.02 s step that is 4%.
 */
using UnityEngine;

public class SmoothCamera : MonoBehaviour 
{
	public Transform Target;

	void FixedUpdate()
	{
		if (Target)
		{
			transform.position = Vector3.Lerp(transform.position, Target.position, Time.deltaTime * 2f);
			transform.rotation = Quaternion.Slerp(transform.rotation, Target.rotation, Time.deltaTime * 2f);
		}
	}
}
