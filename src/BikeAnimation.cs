/*
 * Drives a bike rider: each frame it feeds speed, steering and hand state from BikeControl into
 * the rider's Animator, and in the IK pass pins hands and feet to target transforms. When a ray
 * from GroundProbe hits something within 1 unit while speed is above 50 and no reset is running,
 * the rider is unparented and turned into a ragdoll, BikeControl.m_bDrop is set and a countdown
 * starts. When the countdown is zero, the rider is reparented and animated again, and a dropped
 * bike is pushed up and set upright. Dismount and Remount perform the same two transitions on
 * demand.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]

public class BikeAnimation: MonoBehaviour {
	
	/// <summary>
	/// Seconds the rider stays a ragdoll after detaching; copied into m_fTimeout on each detach.
	/// </summary>
	public float DetachDelay = 5.0f;
	
	protected Animator RiderAnimator;
	
	public bool IkEnabled = false;
	public IKPointsClass IkPoints;
	public Transform BikeRoot;
	public Transform RiderRoot = null;
	public Transform GroundProbe = null;
	public AudioSource DetachSound;
	
	/// <summary>
	/// Countdown in seconds toward remount; Update remounts on every frame it is zero and no reset
	/// is running.
	/// </summary>
	float m_fTimeout = 0.0f;
	
	Rigidbody m_cRigidbody;
	BikeControl m_cBikeControl;
	
	/// <summary>
	/// Rider's local pose captured in Awake and restored on every remount, so the rider returns to
	/// the same seat pose.
	/// </summary>
	Vector3 m_cBodyStartPos;
	Quaternion m_cBodyStartRot;
	
	#region IK Points class
	[System.Serializable]
	public class IKPointsClass{
		public Transform RightHand;
		public Transform LeftHand;
		public Transform RightFoot;
		public Transform LeftFoot;
	}
	#endregion
	
	void  Awake (){
		m_cBikeControl = BikeRoot.GetComponent<BikeControl>();
		RiderAnimator = RiderRoot.GetComponent<Animator>();
		m_cBodyStartPos = RiderRoot.localPosition;
		m_cBodyStartRot = RiderRoot.localRotation;
		// Starts as a ragdoll; the first Update with a zero timeout and no reset switches it back
		// to animated.
		ragdoll(true);
		m_cRigidbody = BikeRoot.GetComponent<Rigidbody>();
	}
	
	float fSpeed = 0.0f;
	float fSignedSpeed = 0.0f;
	float fSteer = 0.0f;
	bool bHandUp = true;
	
	void Update(){
		if(m_fTimeout != 0.0f)
			m_fTimeout = Mathf.MoveTowards(m_fTimeout, 0.0f, Time.deltaTime);
		
		Vector3 cRayDir;
		// With the rider centered the probe points straight along its forward axis; otherwise it
		// tilts down, using (0, -0.25, 1) in probe space.
		if(m_cBikeControl.m_bRiderCenter)
			cRayDir= GroundProbe.TransformDirection (Vector3.forward);
		else
			cRayDir= GroundProbe.TransformDirection (0,-0.25f,1f);
		
		Debug.DrawRay(GroundProbe.position, cRayDir, Color.red);

		RaycastHit oHit;				
		if((!m_cBikeControl.m_bBikeReset)&&Physics.Raycast(GroundProbe.position, cRayDir, out oHit, 1.0f)&&(m_cBikeControl.m_fSpeed > 50.0f)){
			// The parent check plays the sound only once per detach, while ragdoll and the timeout
			// are reapplied every frame the ray keeps hitting, restarting the countdown.
			if(RiderRoot.parent != null){
				DetachSound.GetComponent<AudioSource>().Play();
				RiderRoot.parent = null;
			}
			ragdoll(true);
			RiderRoot.GetComponent<Animator>().enabled = false;
			m_cBikeControl.m_bDrop = true;
			m_fTimeout = DetachDelay;
		}
		
		// This block runs on every frame while the timer is zero, so the rider's local pose is
		// reset each frame, not just once.
		if(!m_cBikeControl.m_bBikeReset && m_fTimeout == 0.0f){
			RiderRoot.GetComponent<Animator>().enabled = true;
			ragdoll(false);
			
			RiderRoot.parent = m_cBikeControl.m_cRider.m_cBody.transform;
			RiderRoot.localPosition = m_cBodyStartPos;
			RiderRoot.localRotation = m_cBodyStartRot;		
			// The upward force and yaw-only rotation lift the bike and set it upright after a
			// drop; clearing m_bDrop limits this to once per drop.
			if(m_cBikeControl.m_bDrop){
				m_cRigidbody.AddForce(Vector3.up*10000f);
				m_cRigidbody.MoveRotation(Quaternion.Euler(0f, transform.eulerAngles.y, 0f));
				m_cBikeControl.m_bDrop = false;
			}
		}
		
		// While ragdolled, the animator parameters are left as they were.
		if(!RiderRoot.GetComponent<Animator>().enabled)
			return;
		
		// Direction takes the acceleration only above speed 50 with the hand up; otherwise it
		// decays toward 0 at 10 per second.
		if(m_cBikeControl.m_fSpeed > 50.0f&&bHandUp)fSpeed = m_cBikeControl.m_fAccel; else fSpeed = Mathf.MoveTowards(fSpeed, 0.0f, Time.deltaTime * 10.0f);
		// fSteer works as a hold timer: centering sets it to 2, and falling at 10 per second it
		// reaches 0 after about 0.2 s, which clears HandUp.
		if(m_cBikeControl.m_bRiderCenter){
			bHandUp = true;
			fSteer=2f;
		}else{
			fSteer = Mathf.MoveTowards(fSteer, 0.0f, Time.deltaTime * 10.0f);
			if(fSteer ==0.0f)bHandUp = false;
		}
	
		// A positive m_iDir gives +m_fSpeed; zero or negative gives -m_fSpeed.
		if (m_cBikeControl.m_iDir > 0)fSignedSpeed = m_cBikeControl.m_fSpeed;else fSignedSpeed = -m_cBikeControl.m_fSpeed;
	
		RiderAnimator.SetFloat("Speed", fSignedSpeed);
		RiderAnimator.SetFloat("Direction", fSpeed);
		RiderAnimator.SetBool("HandUp", bHandUp);
    }
	
	/// <summary>
	/// Same detach steps as the collision branch in Update.
	/// </summary>
	public void Dismount(){
		if(RiderRoot.parent != null){
			DetachSound.GetComponent<AudioSource>().Play();
			RiderRoot.parent = null;
		}
		ragdoll(true);
		RiderRoot.GetComponent<Animator>().enabled = false;
		m_cBikeControl.m_bDrop = true;
		m_fTimeout = DetachDelay;
	}
	
	/// <summary>
	/// Same steps as the remount block in Update, but without the timeout and reset checks.
	/// </summary>
	public void Remount (){
		RiderRoot.GetComponent<Animator>().enabled = true;
		ragdoll(false);						
		RiderRoot.parent = m_cBikeControl.m_cRider.m_cBody.transform;
		RiderRoot.localPosition = m_cBodyStartPos;
		RiderRoot.localRotation = m_cBodyStartRot;		
		if(m_cBikeControl.m_bDrop){
			m_cRigidbody.AddForce(Vector3.up*10000f);
			m_cRigidbody.MoveRotation(Quaternion.Euler(0f, transform.eulerAngles.y, 0f));
			m_cBikeControl.m_bDrop = false;
		}
	}
	
	// ragdoll
	void ragdoll(bool state){
		// get all rigidbody
		Component[] arrRigidbody = RiderRoot.GetComponentsInChildren(typeof(Rigidbody));
		// true makes rider bodies physics-driven with colliders on; false makes them kinematic
		// with colliders off, so the animator drives the bones.
		foreach(Rigidbody rig in arrRigidbody){								
			rig.isKinematic=!state;
		}
		// get all colider
		Component[] arrCollider = RiderRoot.GetComponentsInChildren(typeof(Collider));
		foreach(Collider col in arrCollider){								
			col.enabled = state;
		}
	}

	void  OnAnimatorIK (){
		// Skipped while ragdolled, so no IK goals are set.
		if(!RiderRoot.GetComponent<Animator>().enabled)return;
        if(RiderAnimator) {
			
            //if the IK is active, set the position and rotation directly to the goal. 
            if(IkEnabled){

				// All four goals get full weight even when their targets are skipped below.
				RiderAnimator.SetIKPositionWeight(AvatarIKGoal.RightHand,1);
                RiderAnimator.SetIKRotationWeight(AvatarIKGoal.RightHand,1);
				
                RiderAnimator.SetIKPositionWeight(AvatarIKGoal.RightFoot,1);
                RiderAnimator.SetIKRotationWeight(AvatarIKGoal.RightFoot,1);

                RiderAnimator.SetIKPositionWeight(AvatarIKGoal.LeftHand,1);
                RiderAnimator.SetIKRotationWeight(AvatarIKGoal.LeftHand,1);		
				
                RiderAnimator.SetIKPositionWeight(AvatarIKGoal.LeftFoot,1);
                RiderAnimator.SetIKRotationWeight(AvatarIKGoal.LeftFoot,1);
				
                
				if (IkPoints.LeftHand != null) {					
                    RiderAnimator.SetIKPosition(AvatarIKGoal.LeftHand,IkPoints.LeftHand.position);
                    RiderAnimator.SetIKRotation(AvatarIKGoal.LeftHand,IkPoints.LeftHand.rotation);
                }
                // The right hand and feet follow their targets only when fSignedSpeed > -1, so not
                // while reversing at speed 1 or more; the left foot also needs a speed above 30.
                if (fSignedSpeed > -1f) {
					if (IkPoints.RightHand != null){
						RiderAnimator.SetIKPosition(AvatarIKGoal.RightHand,IkPoints.RightHand.position);
	                    RiderAnimator.SetIKRotation(AvatarIKGoal.RightHand,IkPoints.RightHand.rotation);
					}
	                if (IkPoints.RightFoot != null) {
	                    RiderAnimator.SetIKPosition(AvatarIKGoal.RightFoot,IkPoints.RightFoot.position);
	                    RiderAnimator.SetIKRotation(AvatarIKGoal.RightFoot,IkPoints.RightFoot.rotation);
	                }
	                if (IkPoints.LeftFoot != null && m_cBikeControl.m_fSpeed>30f) {
	                    RiderAnimator.SetIKPosition(AvatarIKGoal.LeftFoot,IkPoints.LeftFoot.position);
	                    RiderAnimator.SetIKRotation(AvatarIKGoal.LeftFoot,IkPoints.LeftFoot.rotation);
	                }
				}
			
            }
			
			//if the IK is not active, release the right hand goal
            else {          
                // Only the right hand's weights are zeroed; the other three goals keep their
                // earlier weights.
                RiderAnimator.SetIKPositionWeight(AvatarIKGoal.RightHand, 0);
                RiderAnimator.SetIKRotationWeight(AvatarIKGoal.RightHand, 0);
            }
        }
    }
	
}
