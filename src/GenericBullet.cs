/*
 * Spawns an impact mark at Hit, offset along the surface normal and parented to the hit object.
 * Hit must be set before Start runs. The bullet is destroyed once Lifetime seconds have passed
 * since Awake.
 */
using UnityEngine;

public class GenericBullet : MonoBehaviour 
{
	public RaycastHit Hit;//Hit Point
	public GameObject ImpactEffect;
	private float spawnTime;
	public float SurfaceOffset = 0.1f;
	public int Lifetime = 2;
	
	void Awake()
	{
		spawnTime = Time.time;	
	}
	
	void Start()
	{
		if(Hit.transform && ImpactEffect)
		{
			GameObject mark = Instantiate(ImpactEffect, Hit.point + Hit.normal * SurfaceOffset, Quaternion.LookRotation(Hit.normal));
			if(mark)
			{
				mark.transform.parent = Hit.transform;
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Time.time - spawnTime >= Lifetime)
		{	
			Destroy(this.gameObject);	
		}
	}
}
