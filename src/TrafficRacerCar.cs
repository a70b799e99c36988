using UnityEngine;
using iTS;

public class TrafficRacerCar : MonoBehaviour {

	public Transform PlayerTransform;

	public float MinSpeed=20;
	public float MaxSpeed=35;
	[HideInInspector]
	public float CurrentSpeed=30;

	public bool IsActive;





	void Start(){

		PlayerTransform=Game.player.transform;
		CurrentSpeed=Random.Range(MinSpeed,MaxSpeed);
		TrafficRacerManager.carCount++;
	}

	RaycastHit hit;
	void Update(){

		transform.position += (CurrentSpeed * Time.deltaTime * transform.forward);

		if(Physics.Raycast(transform.position, transform.forward, out hit, 10f)){

			TrafficRacerCar otherCar=hit.collider.gameObject.GetComponent<TrafficRacerCar>();

			if(otherCar ){
				// Lerp factor grows as the gap shrinks: at 2 units it is deltaTime*10, at 10 units
				// deltaTime*2. Target is one below the leader's speed, floored at 0, so the gap
				// keeps slowly opening.
				CurrentSpeed=Mathf.Lerp(CurrentSpeed,Mathf.Max(0,otherCar.CurrentSpeed-1),Time.deltaTime*(12-hit.distance));
				
			}
			else if(hit.rigidbody){

				CurrentSpeed=Mathf.Lerp(CurrentSpeed,Mathf.Max(0,hit.rigidbody.velocity.magnitude-1),Time.deltaTime*(12-hit.distance));
			}

		}
	}


	void FixedUpdate () {
		// Only the z offset counts; a car more than 8 units behind the player is removed and the
		// shared count decremented, balancing the increment in Start. Disabling it keeps the
		// frame's later physics steps from counting it again before the deferred destroy.
		if((transform.position-PlayerTransform.position).z < -8){

			Debug.Log(TrafficRacerManager.carCount);
			TrafficRacerManager.carCount--;
			Debug.Log(TrafficRacerManager.carCount);
			Destroy(gameObject);
			enabled = false;
		}

	}



	/// <summary>
	/// Any collision stops the car for good until a slower leader lets the raycast adjust speed.
	/// </summary>
	void OnCollisionEnter(Collision col){
		CurrentSpeed=0;

	}

}
