/*
 * Controls a player character that punches nearby pedestrians and gets into cars, keeping a list
 * of the HObjects currently inside its trigger. OnTriggerEnter and OnTriggerExit maintain that
 * list and show the on-screen button (id 111) only while a car is among them. Pressing P (punch)
 * and dotrigger each sort the list nearest-first and take the head as `to`. Punching a pedestrian
 * turns toward it and messages it, and LateUpdate then aims IK and blends the left hand onto it.
 * Entering a car hands the IK rig to the car, deactivates this object and retargets GTAManager.
 */
using System.Collections.Generic;
using App.Text;
using RootMotion.FinalIK;
using RootMotion.Demos;
using UnityEngine;
using UnityEngine.UI;

public class GTAController : MonoBehaviour {
	
	InteractionSystem m_interact_system;
	AimIK m_ik;
	FullBodyBipedIK m_ik_fb;
	
	[Header("btn activable = 111")]
	public Transform activablePoint;
	Button btn;
	
	private Animator anim;
	/// <summary>
	/// Compared with the short name hash of animator layer 1 in LateUpdate, so the hand IK applies
	/// only while that layer is in this state.
	/// </summary>
	static int defaultState = Animator.StringToHash(StringTable.GetString212());
	
	public AnimationCurve blendCurve;
		
	private RaycastHit hit;
	private HObject to = null; // nearest triggered object; a car is entered
	private AnimatorStateInfo animState;
	
	void Start ()
	{
		m_interact_system = GetComponent<InteractionSystem> ();
		// Start requires a Canvas holding element 111 with a Button; the button stays hidden until
		// a car enters the trigger.
		btn = Activable.FindInCanvas(FindObjectOfType<Canvas>(), 111).GetComponent<Button>();
		anim = GetComponentInChildren<Animator> ();
		m_ik = GetComponentInChildren<AimIK>();
		m_ik_fb = GetComponentInChildren<FullBodyBipedIK>();
		
		btn.gameObject.SetActive (false);
	}


	void Update ()
	{	
		if (Input.GetKeyDown (KeyCode.P)) {
			punch();
		}
	}
	
	//Update IK
	void LateUpdate() {
		// Layer 1 is the layer punch raises to full weight.
		animState = anim.GetCurrentAnimatorStateInfo(1);
		
		// `to` keeps the last punch target, so IK keeps tracking that pedestrian on later frames
		// until `to` changes.
		if(to && to is GTAPedesterian && animState.shortNameHash ==  defaultState){
			m_ik_fb.solver.leftHandEffector.position = ((GTAPedesterian)to).BodyTransform.transform.position;
			m_ik_fb.solver.leftHandEffector.positionWeight = GetCurveValue(blendCurve, animState);
			
			Debug.Log(animState.normalizedTime);
			
			m_ik.solver.IKPosition = to.transform.position;
			m_ik.solver.IKPositionWeight = 1;
		}
	}
	
	float GetCurveValue (AnimationCurve c, AnimatorStateInfo a){
		// Only the fractional part is used, so looping states replay the curve each cycle:
		// normalizedTime 2.3 evaluates at 0.3.
		return c.Evaluate(a.normalizedTime-((int)a.normalizedTime));
	}
	
	// Something has been triggered
	// has to be sorted and current has to be selected, if car. enter car
	[System.Reflection.Obfuscation(Exclude = true)]
	void dotrigger ()
	{
		Debug.Log (StringTable.GetString213());
		// Nearest object first, so the closest overlapping object is the one entered.
		objects.Sort (SortByDistance);
		to = objects [0];
		
		if (to is CarObject) {
			// The list is emptied so no earlier candidates remain after entering.
			objects.Clear ();
			
			if(to.GetComponent<TSTrafficAI>())
				to.GetComponent<TSTrafficAI>().enabled = false;
			if(to.GetComponent<TSNavigation>())
				to.GetComponent<TSNavigation>().enabled = false;
			
			to.GetComponent<CarObject> ().RagdollObject = gameObject;
			FullBodyBipedIK ik = GetComponentInChildren<FullBodyBipedIK> ();
			if( ik.GetComponent<CharacterAnimationBase>())
				ik.GetComponent<CharacterAnimationBase>().enabled = false;
			// The rig was fetched before deactivation and is then reparented onto the car, taking
			// it out of this inactive hierarchy; its old parent and position are recorded on the
			// car first.
			gameObject.SetActive(false);
			to.GetComponent<CarObject>().characterRoot = ik.gameObject.transform;
			
			to.GetComponent<CarObject>().parentAnchor = ik.gameObject.transform.parent;
			
			to.GetComponent<CarObject>().spawnPosition = ik.transform.position;
			
			ik.gameObject.transform.parent = to.transform;
			
			//Copy bone orientation to the car's poser
			to.GetComponentInChildren<PlayerPoser> ().ApplyPose (ik);
			
			//make the rigidbody kinematic
			GetComponent<Rigidbody>().isKinematic = true;
			GTAManager.Instance.SetTarget (to);
			
			to = null;
			btn.gameObject.SetActive (false);
		}
	}
	[System.Reflection.Obfuscation(Exclude = true)]
	void punch ()
	{
		// Forces layer 1 to full weight so the punch animation shows.
		anim.SetLayerWeight(1,1);
		anim.SetTrigger(StringTable.GetString214());
		// If the nearest object is not a pedestrian, `to` still changes but nothing is hit.
		if (objects.Count > 0) {
			objects.Sort (SortByDistanceForPunch);
			to = objects [0];
			if (to is GTAPedesterian) {
				transform.LookAt(to.transform);
				to.SendMessage(StringTable.GetString215());
			}
		}
	}

	void OnTriggerEnter (Collider other)
	{	
		if (other.gameObject.GetComponent<HObject> ()) {
			// Each enter adds one entry, so an object with several colliders can appear more than
			// once; each exit removes one occurrence.
			objects.Add (other.GetComponent<HObject> ());
			
			if(other.gameObject.GetComponent<CarObject>())
				btn.gameObject.SetActive (true);
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.GetComponent<HObject> ()) {
			objects.Remove (other.GetComponent<HObject> ());
			
			bool car = false;;
			foreach(HObject hobj in objects)
			{
				if(hobj is CarObject)
					car = true;
			}
			
			// The button stays visible while any car remains in the list.
			if(objects.Count == 0 || !car)
				btn.gameObject.SetActive (false);
		}
	}

	//orders objects so the closest comes first
	int SortByDistance (HObject a, HObject b)
	{
		float distanceA = Vector3.Distance(transform.position,a.transform.position);
		float distanceB = Vector3.Distance(transform.position,b.transform.position);
		// Comparison for List.Sort, giving ascending distance from this transform.
		if (distanceA > distanceB)
			return 1;
		else if (distanceA < distanceB)
			return -1;
		else
			return 0;
	}

	//orders punch targets so the closest comes first
	int SortByDistanceForPunch (HObject a, HObject b)
	{
		float distanceA = Vector3.Distance(transform.position,a.transform.position);
		float distanceB = Vector3.Distance(transform.position,b.transform.position);
		if (distanceA > distanceB)
			return 1;
		else if (distanceA < distanceB)
			return -1;
		else
			return 0;
	}
	/// <summary>
	/// Objects currently overlapping the trigger, filled and emptied by the trigger callbacks.
	/// </summary>
	List<HObject> objects = new List<HObject> ();
}
