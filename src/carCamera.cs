using UnityEngine;

public class carCamera : MonoBehaviour {
	public Transform CarTransform;
	public float PivotHeight = 1.0f;
	public float MinDistance = 3.0f;
	public float FollowDamping = 3.0f;
	public float MaxDistance = 4.0f;
	public LayerMask CollisionMask = -1;

	private RaycastHit hit = new RaycastHit();
	private Vector3 smoothVelo = Vector3.zero;
    private LayerMask collisionLayersClient = -1;
    private Vector3 flatVelocity = Vector3.zero;
	// Use this for initialization
	void Start () {
        // The blocking raycast hits only the layers ticked in CollisionMask; the default -1 hits
        // every layer.
        collisionLayersClient = CollisionMask;
	}
	
	void Update () {
		Vector3 targetVelocity = CarTransform.root.GetComponent<Rigidbody>().velocity;
		// Add a smoothing factor to the initial start up (going from 0 to our velo real quick)
		if(CarTransform.root.GetComponent<Rigidbody>().velocity.magnitude < 0.01) {
			FollowDamping = 0f;
		} else {
			FollowDamping = 3.0f;
		}
		// With zero damping below 0.01 speed, the smoothed direction holds still instead of
		// swinging toward a near-zero velocity. At damping 3 and 60 fps it moves 5% toward the
		// target each frame.
		flatVelocity = Vector3.Lerp (smoothVelo ,targetVelocity, FollowDamping * Time.deltaTime);
		flatVelocity.y = 0;
		smoothVelo = flatVelocity;
	}
	
	void LateUpdate () {
		// Calculate speed 0-1
		float speed = Mathf.Clamp01 (CarTransform.root.GetComponent<Rigidbody>().velocity.magnitude/60);
		
		// The floor keeps the speed factor above zero; it is 0-1 for speeds from 0 to 60.
		if (speed < 0.01f) {
			speed = 0.01f;
		}
		
		// Field of view based on speed
		GetComponent<Camera>().fieldOfView = Mathf.Lerp(40, 65, speed);
		// The camera closes in as speed rises, from 7.5 at rest to 6.5 at 60 or more. At speed 30,
		// the factor 0.5 gives 52.5 FOV and 7.0 distance.
		float currentDistance = Mathf.Lerp (7.5f, 6.5f, speed);
		
		flatVelocity = flatVelocity.normalized;
		
		// Main camera position/rot
		Vector3 targetPosition = CarTransform.position + (Vector3.up * PivotHeight);
		Vector3 targetCameraPosition = targetPosition - (flatVelocity * (currentDistance));
		targetCameraPosition.y = targetPosition.y;
		
		// Find out if we are blocked by something
		Vector3 secondPos = targetCameraPosition - targetPosition;
		// On a hit the camera sits on the obstacle surface instead of behind it.
		if(Physics.Raycast(targetPosition, secondPos, out hit, currentDistance, collisionLayersClient)) {
			targetCameraPosition = hit.point;
		} 
		
		// Actual camera position
		transform.position = targetCameraPosition;
		// Look at the car
		transform.LookAt(targetPosition);
		
	}
}
