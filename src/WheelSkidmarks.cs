/*
 * Adds skidmark points to the scene's Skidmarks each physics step while the wheel's sideways slip
 * exceeds SlipThreshold, chaining consecutive points through lastSkidmarkID.
 */
using UnityEngine;

public class WheelSkidmarks : MonoBehaviour { 

	public float SlipThreshold = 0.5f;
	public GameObject WheelRootObject;
	private Skidmarks s;
	private WheelCollider col;
	private int lastSkidmarkID = -1;
	
	void Start () 
	{	
		WheelRootObject = transform.root.gameObject;
		col = GetComponent<WheelCollider>();
		if (FindObjectOfType(typeof(Skidmarks)))
		{	
			s = FindObjectOfType(typeof(Skidmarks)) as Skidmarks;
		}else{
			Debug.Log(App.Text.StringTable.GetString113());
		}
	}	
	
	void FixedUpdate()
	{
		WheelHit hit;
		col.GetGroundHit(out hit);
		
		float sidewayslip = Mathf.Abs(hit.sidewaysSlip);
			
		if (sidewayslip > SlipThreshold && s)
		{
			// The point is pushed ahead by two steps of the root Rigidbody's travel. Intensity is
			// half the slip, so a slip of 1.4 gives 0.7.
			Vector3 p = hit.point + 2 * WheelRootObject.GetComponent<Rigidbody>().velocity * Time.deltaTime;
			lastSkidmarkID = s.AddMark(p, hit.normal, sidewayslip/2, lastSkidmarkID);
		}else{
			// Resetting the index ends the strip, so the next slip starts a new one.
			lastSkidmarkID = -1;
		}
	}
}
