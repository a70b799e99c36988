using UnityEngine;

public class BillboardParticle : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	    // Turns this object so its forward axis points at the main camera each frame.
	    transform.LookAt(Camera.main.transform);
	}
}
