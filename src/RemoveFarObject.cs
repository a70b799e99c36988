using UnityEngine;

public class RemoveFarObject : MonoBehaviour {

	public int MaxDistance = 150;

	public Transform PlayerTransform;

	// Use this for initialization
	void Start () {
		
		PlayerTransform = Game.player.transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Distance is checked every frame, so a player farther than MaxDistance from this object
		// removes it at once.
		if (Vector3.Distance(transform.position, PlayerTransform.position) > MaxDistance) {
			Destroy (gameObject);
		}
	}
}
