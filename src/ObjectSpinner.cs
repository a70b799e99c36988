/*
 * Spins the object about its local z axis, rotationSpeed degrees per second.
 */
using UnityEngine;

public class ObjectSpinner : MonoBehaviour
{
	public float rotationSpeed = 50f;
	
	void Update(){
		transform.Rotate(Vector3.forward * Time.deltaTime * rotationSpeed);
	}
}
