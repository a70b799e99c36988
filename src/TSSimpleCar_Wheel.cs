using UnityEngine;

public class TSSimpleCar_Wheel : MonoBehaviour
{
	//inspector variables
	public WheelCollider SuspensionCollider;
	public GameObject SkidMarkPrefab;
	
	//properties
	public string WheelName{ get{ return wheelTag; } set{ wheelTag = value; } }
	public float DriveForce{ get{ return forceMultiplier; } set{ forceMultiplier = value; } }
	public float CompressionRatio{ get{ return currentSuspension;}}
	
	//variables
	private float wheelRotation = 0f;
	private float suspension;
	private float radius;
	private Transform tf_wheelCollider;
	private float currentSuspension;	
	private TSSimpleCar carScript;
	private Transform tf;
	private float forceMultiplier;
	private Rigidbody r_body;
	private string wheelTag;
	private Transform parentTransform;
	private Vector3 hitPoint = Vector3.zero;
	private Vector3 springUp = Vector3.zero;
	
	void Awake () 
	{
		// The car's Rigidbody must sit two levels above this wheel mesh, or this lookup fails.
		r_body = transform.parent.parent.GetComponent<Rigidbody>();//get the rigibody of the car
		
		tf = transform;
		parentTransform = tf.parent;
		
		carScript = transform.root.GetComponent<TSSimpleCar>();
		tf_wheelCollider = SuspensionCollider.transform;
		suspension = SuspensionCollider.suspensionDistance;
		radius = SuspensionCollider.radius;
		
		if(carScript.HasVisualWheels)
		{
			enabled = false;
		}
		else//disable the collider on the wheel mesh
		{
			Renderer r = GetComponentInChildren<Renderer>();
			Collider co = r.gameObject.GetComponent<Collider>();
			if(co != null)
				co.enabled = false;
		}
	}
	
	void Update ()
	{
		// If the car switches to visual wheels after Awake, this turns off the collider and this
		// script on the next frame.
		if(carScript.HasVisualWheels)
		{
			SuspensionCollider.enabled = false;
			enabled = false;
			return;
		}
		
		hitPoint = tf_wheelCollider.position;//position of the wheel collider
		springUp = tf_wheelCollider.up;//up direction of the wheel collider
		
		WheelHit hit;
		bool isGrounded = SuspensionCollider.GetGroundHit(out hit);//returns information of the collision with the track
		if(isGrounded)
		{
			// Ratio is 1 when the collider centre is one radius above the contact point and 0 at
			// full extension. Example: radius 0.4, suspension 0.3, distance 0.55 gives 1 -
			// 0.15/0.3 = 0.5.
			currentSuspension = 1 - (Vector3.Dot(hitPoint - hit.point, springUp) - radius) / suspension;
		}
		else
		{
			currentSuspension = 0;
		}
		
		// Ratio 1 puts the mesh at its mount; ratio 0 lowers it by the full suspension distance.
		// Example: 0.5 with 0.3 gives -0.15.
		tf.localPosition = (Vector3.up * (currentSuspension -1)  * suspension);//set the position of the wheel mesh prefab
		
		//set the rotation of the wheel with steer angle and a spin
		tf.rotation = SuspensionCollider.transform.rotation * Quaternion.Euler(wheelRotation, SuspensionCollider.steerAngle, 0) ;
		// rpm times 6 is degrees per second (360 / 60).
		wheelRotation +=  SuspensionCollider.rpm *6 * Time.deltaTime;//add some spin to the wheel mesh

		//if the wheel's sidewaysSlip is greater than 2 we spawn the particles prefab at the contact point
		if(Mathf.Abs(hit.sidewaysSlip) >2 && SkidMarkPrefab)
		{
			Instantiate(SkidMarkPrefab,hit.point,Quaternion.identity);
		}
		
	}

	void FixedUpdate()
	{
		if(carScript.HasVisualWheels)
		{
			SuspensionCollider.enabled = false;
			enabled = false;
			return;
		}
		
		// DriveForce is 0 until it is set, so no force is added before then.
		r_body.AddForceAtPosition(forceMultiplier * parentTransform.up,parentTransform.position); //adds a force along the wheel mount's up direction
	}
}
