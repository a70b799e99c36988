/*
 * Destroys its game object once Lifetime seconds of frame time pass.
 */
using UnityEngine;

public class destroyAfter : MonoBehaviour {
	
	public float Lifetime=5f;
	private float myTime;
	
	void  Update () {
		myTime+=Time.deltaTime;
		if(Lifetime<=myTime) {
			Destroy(gameObject);
		}
		
	}
}
