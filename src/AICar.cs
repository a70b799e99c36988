/*
 * Drives a car along its forward axis at a speed chosen at Start. While cruising, it looks 20
 * units ahead for another AICar and either stores sidestep directions and switches to Avoiding, or
 * slows toward that car's speed.
 */
using UnityEngine;
using App.Text;

public class AICar : MonoBehaviour {

	public enum CarStatus {
		Cruising,
		Avoiding
	}

	public float MaxSpeed = 70;
	public float MinSpeed = 35;

	public float desiredSpeed=40;
	public float InitialSpeed;
	private CarStatus carStatus = CarStatus.Cruising;

	private Vector3 forward;
	private Vector3 right;
	private Vector3 rayHit;

	[HideInInspector]
	public objeileri prevCar;

	private float avoidStartZ,halfAvoidStartZ,a,b;

	private Vector3 upRay = new Vector3 (0, 1, 0);

	private Vector3 leftRight = new Vector3(-2, 1, 1);

	// Use this for initialization
	void Start () {
		desiredSpeed = Random.Range (MinSpeed, MaxSpeed);
		InitialSpeed = desiredSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.DrawRay (transform.position + upRay, transform.forward * 10, Color.red);

		switch(carStatus){
			
		case CarStatus.Avoiding:
			break;

		case CarStatus.Cruising:
			RaycastHit hit;
		
			if (Physics.Raycast (transform.position + upRay, transform.forward, out hit, 20)) {
			
				// Sidestep direction, for example: forward (0,0,1) minus the hit car's right
				// (1,0,0) gives (-1,0,1), doubling x gives (-2,0,1), and normalizing gives about
				// (-0.89,0,0.45).
				Vector3 rightRay = (transform.forward - hit.transform.right);
				rightRay.x *= 2;
				rightRay.Normalize ();

				Debug.DrawRay (transform.position + upRay, rightRay*hit.distance, Color.red);

				AICar nextCar;

				// Back Collision
				if (nextCar = hit.transform.GetComponent<AICar> ()) {

					// Overtake only when more than 3 units away, faster than the car ahead, and
					// the sidestep ray is clear up to the hit distance.
					if (hit.distance > 3 && desiredSpeed > nextCar.desiredSpeed && !Physics.Raycast (transform.position + upRay, rightRay, hit.distance)) {
						
						carStatus = CarStatus.Avoiding;

						right = rightRay;
						forward = transform.forward;

						avoidStartZ = transform.position.z;
						halfAvoidStartZ = avoidStartZ / 2;

						rayHit = hit.transform.right;

						leftRight = -rayHit*4;
						Debug.DrawRay (transform.position + upRay, leftRight, Color.red);
						Debug.LogError (StringTable.GetString228 () + (-rayHit));
					} else {
						// The lerp weight grows as the gap shrinks: at 15 units with 0.02s frames
						// it is 0.1, and Mathf.Lerp clamps it at 1.
						desiredSpeed = Mathf.Lerp (desiredSpeed, nextCar.desiredSpeed - 1, (20 - hit.distance) * Time.deltaTime);
					}

				}
				
			}


			break;

		}

		transform.position += transform.forward * (desiredSpeed * Time.deltaTime);

	}
}
