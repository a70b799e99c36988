/*
 * Hovers a rigidbody by pushing up at each hover point with a force that grows as the ground below
 * gets closer. Drag is held at zero from Start until the body drops below minimumHeight, and then
 * the drag it had at Start is put back.
 */
using UnityEngine;

public class Bot : MonoBehaviour
{
	public float forwardForce;
	public float rayLength;
	public float massBonus;
	
	public Transform[] hoverPoints;
	
	public float minimumHeight			= 50;
	
	private float TempDrag;

	void Start()
	{
		TempDrag = GetComponent<Rigidbody>().drag;
		GetComponent<Rigidbody>().drag = 0;
	}
	
	void FixedUpdate()
	{
		RaycastHit hit;
		
		foreach ( Transform Repulser in hoverPoints )
		{
			if (Physics.Raycast(Repulser.position, Repulser.up * -1, out hit, rayLength))
			{
				Vector3 RaycastForce;
				
				// This is 1 at contact and 0 at the ray's end. For example, rayLength 10 with a
				// hit at 2.5 gives 0.75.
				float HighInPercents = 1 - (hit.distance / rayLength);
				
				RaycastForce = Repulser.up * forwardForce * HighInPercents;
				
				RaycastForce = RaycastForce * Time.deltaTime * (GetComponent<Rigidbody>().mass + massBonus);
				
			    GetComponent<Rigidbody>().AddForceAtPosition (RaycastForce, Repulser.position);
			}
		}
		
		if( transform.position.y < minimumHeight)
		{
			GetComponent<Rigidbody>().drag = TempDrag;
		}
	}
}
