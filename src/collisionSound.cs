/*
 * Plays a crash sound when the body hits something hard enough. Collisions add each qualifying
 * contact's relative velocity, in local space, into avgV; Update periodically moves that sum into
 * lastAvgV and clears it, choosing a normal or heavy clip from its magnitude. Only the window's
 * closing frame sees a nonzero lastAvgV, so at most one sound starts per window.
 */
using UnityEngine;

public class collisionSound : MonoBehaviour {
	public AudioClip[] CrashSounds;
	public AudioClip[] HeavyCrashSounds;
	
	public float MinImpactSpeed=20f;
	public float MaxImpactSpeed=100f;
	
	AudioSource myS;
	
	float timer=0;
	private float detectTime=0.1f;
	private float randomRange=0.4f;
	
	Vector3 avgV = Vector3.zero;
	Vector3 lastAvgV = Vector3.zero;
	
	void Start () {
		myS=gameObject.AddComponent<AudioSource>();
		myS.loop=false;
		myS.clip=CrashSounds[Random.Range(0, CrashSounds.Length)];
		myS.volume=1;
		myS.spatialBlend=0.8f;
	}
	
	void  Update () {
		bool time = Time.time-timer>=detectTime;
		if(time) {
			
			lastAvgV = avgV;
			avgV = Vector3.zero;
			// The next window closes after detectTime times 0.6 to 1.4, so 0.06 to 0.14 seconds by
			// default.
			timer = Time.time + detectTime*Random.Range(-randomRange, randomRange);
		} else {
			lastAvgV = Vector3.zero;
		}
			
		float n = lastAvgV.magnitude;

		if(n > MinImpactSpeed && n < MaxImpactSpeed) {
			// For example, n of 60 gives a volume of 0.9.
			myS.volume=0.4f+(n-MinImpactSpeed)/(MaxImpactSpeed-MinImpactSpeed);
			myS.clip=CrashSounds[Random.Range(0,CrashSounds.Length)];
			myS.Play();
		} else if(n>MaxImpactSpeed) {
			myS.volume=1;
			myS.clip=HeavyCrashSounds[Random.Range(0,HeavyCrashSounds.Length)];
			myS.Play();
		}
	}
	
	void  OnCollisionEnter (Collision collision){
		calcNoise(collision);
	}
	
	void calcNoise(Collision col){
		
		Vector3 vec;
		vec=Vector3.zero;
		
		foreach (ContactPoint c in col.contacts){
			Collider otherCollider = c.otherCollider;
			Collider thisCollider = c.thisCollider;
			if (otherCollider == null || otherCollider.attachedRigidbody != GetComponent<Rigidbody>()){
				if (!(otherCollider is WheelCollider) && thisCollider.GetType() != typeof (WheelCollider)){
					// Each counted contact adds the relative velocity once.
					vec=col.relativeVelocity;
					avgV += transform.InverseTransformDirection(vec);
				}
			}
		}
	}
}
