using UnityEngine;

public class RotateAround : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits the world origin about the up axis at 10 degrees per second.
		transform.RotateAround (Vector3.zero, Vector3.up, 10 * Time.deltaTime);
	}
}
