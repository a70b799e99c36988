using UnityEngine;
using System.Collections.Generic;
using App.Text;

public class MissileGuidance : MonoBehaviour
{
	[HideInInspector] public GameObject Target;
	[HideInInspector] public Transform Seeker;
	[HideInInspector] public string[] TargetTags;
	//You don't need to config the TargetTags if SpawnOnStart is false


	public bool SpawnOnStart=false;
	public GameObject SpawnPrefab;
	public Transform[] SpawnPoints;
	public GameObject ExplosionPrefab;
	public int MaxTargetCount;
	public float SpawnForce;
	public Texture2D TargetIcon;

	[HideInInspector]public bool PropagateTracking;
	[HideInInspector]public float IconRange;

	public float ActivationDelay=0.1f;//This is a crude version of a guided missile.
	//If you want a more complex but realistic version you may want to write your own missile script using navigation course correction and/or seeker models
	//The following settings are the basic missile physics
	public float TurnSpeed=10.0f;
	public float InitialSpeed=2500.0f;
	public float TopSpeed=5500.0f;
	public float Acceleration=750.0f;
	public float DetonationDistance=5.0f;
	float startTime;
	List<GameObject> all=new List<GameObject>();
	public float InvokeDelay=0.5f;

	void Start(){
		startTime = Time.time;
		if(SpawnOnStart){
			if(SpawnPrefab){
				Invoke(nameof(UpdateTarget),InvokeDelay);
			}
		}
	}
	void Update(){
		// Guidance and thrust stay off until ActivationDelay has passed since Start.
		if(Time.time>startTime+ActivationDelay){
			UpdatePhysics();
		}


	}
	void FixedUpdate(){
		if(Target){
			if(Vector3.Distance(transform.position,Target.transform.position)<DetonationDistance){
				if(GetComponent<Explosive>()){
					GetComponent<Explosive>().Detonate();
				}
			}
		}
	}
	void UpdatePhysics(){
		// Speed is multiplied by the fixed step even though this runs in Update, so InitialSpeed
		// 2500 at a 0.02 step gives a velocity of 50.
		GetComponent<Rigidbody>().velocity=transform.forward*InitialSpeed*Time.fixedDeltaTime;
		if(InitialSpeed<TopSpeed){
			InitialSpeed+=Acceleration*Time.deltaTime;
		}

		if(Target){
			Quaternion targetRot=Quaternion.LookRotation(Target.transform.position-transform.position);
			transform.rotation=Quaternion.Slerp(transform.rotation,targetRot,TurnSpeed*Time.deltaTime);
		}
	}
	void UpdateTarget(){
		for (int i = 0; i < TargetTags.Length; i++) {
			if(GameObject.FindGameObjectsWithTag(TargetTags[i]).Length>0){
				GameObject[] objs = GameObject.FindGameObjectsWithTag(TargetTags[i]);
				for(int j=0;j<objs.Length;j++){//fill up the remaining bombs
					// Collection stops once MaxTargetCount is reached, and the outer loop keeps
					// adding nothing further. A MaxTargetCount of zero or below never matches
					// Count, so every tagged object gets collected.
					if(all.Count==MaxTargetCount){
						break;
					}else{
						all.Add(objs[j]);
					}
				}
			}
		}
		for (int i = 0; i < SpawnPoints.Length; i++) {
			GameObject wp = Instantiate (SpawnPrefab, SpawnPoints [i].position, SpawnPoints [i].rotation);//and instantiate the bombs one by one
			wp.GetComponent<Rigidbody>().AddForce (wp.transform.forward * SpawnForce, ForceMode.Impulse);
			Vector3 direct = wp.transform.position - transform.position;
			wp.GetComponent<Rigidbody>().AddForce(direct*10.0f,ForceMode.Impulse);
			if(wp.GetComponent<Explosive>()){
				Explosive _e=wp.GetComponent<Explosive>(),_this=GetComponent<Explosive>();
				_e.Damage=_this.Damage;
				_e.ForceMultiplier=_this.ForceMultiplier;
			}
			if(wp.GetComponent<MissileGuidance>()){
				MissileGuidance mg=wp.GetComponent<MissileGuidance>();
				if(all.Count>0){
					// Spawn points outnumbering collected targets wrap round with the modulo, so
					// targets are reused in order. With no targets the sub-munition keeps whatever
					// Target it already had.
					mg.Target=all[i%all.Count];
				}
				mg.Seeker=Seeker;
				mg.TargetTags=TargetTags;
				mg.PropagateTracking=PropagateTracking;
				mg.IconRange=IconRange;
			}

		}
		if(ExplosionPrefab){
			Instantiate(ExplosionPrefab,transform.position,Quaternion.identity);//for fire effects
		}
		// The parent missile is removed once it has split, so it never detonates by distance
		// itself.
		Destroy(gameObject);
	}
	void OnGUI(){
		// Seeker must be set whenever Target and TargetIcon are set, because it is dereferenced
		// here. Sub-munitions copy it from their parent.
		if(Target&&TargetIcon&&Vector3.Dot(Seeker.forward,Target.transform.position-Seeker.position)>0){
			//only if the target is in front and the TargetIcon is loaded
			Vector3 sPos = Camera.main.GetComponent<Camera>().WorldToScreenPoint(Target.transform.position);
			//Get the screen position of the target
			Rect screenRect = new Rect (0, 0, Screen.width, Screen.height);
			//see if its on the screen
			if (screenRect.Contains(sPos)){
				float dist;
				dist = Vector3.Distance(Seeker.position,Target.transform.position);
				//get the distance between the seeker and the target
				if (dist > IconRange) {
					dist = IconRange;
				}
				// Maps distance 0..IconRange to a scale of 0.55..0.1, so the icon grows as the
				// target nears. With IconRange 100 and dist 50: 50/200*0.9+0.1 = 0.325.
				float aimScale = (IconRange-dist)/(IconRange*2)*0.9f+0.1f;
				//scale it, note that this aimScale will only be at least 0.1, meaning that the aimer will draw even at 0 distance
				GUI.DrawTexture(new Rect(sPos.x - TargetIcon.width*aimScale/2, Screen.height - sPos.y - TargetIcon.height*aimScale/2, TargetIcon.width*aimScale, TargetIcon.height*aimScale), TargetIcon);
				//Simply draw the aimer texture
			}
		} 
	}
}
