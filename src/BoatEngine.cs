using UnityEngine;

public class BoatEngine : MonoBehaviour {
	Rigidbody parent;

	void Start () {
		// Checks this object first, then its parents, for a Rigidbody.
		parent = GetComponentInParent<Rigidbody> ();
	}

	void FixedUpdate () {
		// force is how forcefully we will push our boat forward
		parent.AddForceAtPosition (transform.forward * 100, transform.position);
	}
}
