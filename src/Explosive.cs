/*
 * Applies an area blast of damage and physics impulse around this object, then spawns an effect,
 * destroys the object and shakes nearby cameras. Start schedules the parameterless Detonate by
 * name after DetonateDelay whenever DetonateOnStart is set, whatever Mode is. OnCollisionEnter
 * uses the Collision overload only in OnCollision mode. Both overloads end in Blast.
 */
using UnityEngine;
public class Explosive : MonoBehaviour
{
	public enum Detonation {None, OnCollision, OnTimer};
	public Detonation Mode;
	public GameObject ExplosionEffect;
	[HideInInspector] public int ForceMultiplier; 
	[HideInInspector] public int Damage;
	public float Radius;
	
	public bool DetonateOnStart = true;
	public float DetonateDelay = 3.0f;
	
	public bool ShakeCamera = true;
	public float ShakeRadius = 60.0f;
	
	void Start()
	{
		if(DetonateOnStart) Invoke( "Detonate", DetonateDelay);
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	void OnCollisionEnter(Collision col)
	{
		if(Mode == Detonation.OnCollision)
		{
			if(col.collider.tag != "Blast")
			{
				Detonate(col);
			}
		}
	}
	
	public void Detonate(Collision cc)
	{
		Collider[] cols =  Physics.OverlapSphere(transform.position, Radius);
		foreach(Collider a in cols)
		{
			if(a.GetComponent<Health>())
			{
				a.GetComponent<Health>().TakeDamage(Damage);
			}
			if(a.tag != "Blast")
			{
				if(a.GetComponent<Rigidbody>())
				{
					// The collision path pushes the collider's own Rigidbody with ForceMultiplier
					// times 1000. For example, 2 gives 2000 here, against 400 on the timer path,
					// which pushes the root object's Rigidbody instead.
					a.GetComponent<Rigidbody>().AddExplosionForce( ForceMultiplier * 1000.0f, transform.position, Radius, 1.0f, ForceMode.Impulse);	
				}
			}
		}
		Blast();
	}
	
	public void Detonate()
	{
		Collider[] cols =  Physics.OverlapSphere(transform.position, Radius);
		foreach(Collider a in cols)
		{
			if(a.GetComponent<Health>())
			{
				a.GetComponent<Health>().TakeDamage(Damage);
			}
			if(a.tag != "Blast")
			{
				if(a.transform.root.GetComponent<Rigidbody>())
				{
					a.transform.root.GetComponent<Rigidbody>().AddExplosionForce( ForceMultiplier * 200.0f, transform.position, Radius, 1.0f, ForceMode.Impulse);	
				}
			}
		}
		Blast();
	}
	
	public void Blast()
	{
		if(ExplosionEffect)
		{
			GameObject ex = Instantiate(ExplosionEffect, transform.position, Quaternion.identity);
			if(ex.GetComponent<Explode>())
			{
				// Reads this object's own Rigidbody, so the effect starts with the explosive's
				// velocity at detonation.
				ex.GetComponent<Explode>().initialVelocity = GetComponent<Rigidbody>().velocity;
				ex.GetComponent<Explode>().damage = Damage;
			}
		}
		
		Destroy(this.gameObject);
		
		// Destroy only takes effect after the current frame's update, so transform.position is
		// still usable for the distance checks below.
		if(ShakeCamera)
		{
			Camera[] camArr = Camera.allCameras;
			foreach(Camera cam in camArr)
			{
				float dist = Vector3.Distance(cam.transform.position, transform.position);
				
				if(dist > ShakeRadius)
				{
					continue;
				}
				
				cam.GetComponent<Shake>().StartShaking();
			}
		}
	}
}
