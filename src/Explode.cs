using UnityEngine;
using System.Collections.Generic;

public class Explode : MonoBehaviour {
	
	// Assign exploding object in inspector
	public GameObject fragmentPrefab;
	
	// How many bits to instantiate
	public int fragmentCount;
	
	// Maximum size of the bits
	public float maxFragmentSize;
	
	// How much force add to the bit's rigidbody (if it has one)
	public float explosionForce;
	
	// Damage handed on to bits that are explosive themselves
	[HideInInspector]
	public int damage;
	
	// Destroy the bits after 5 seconds
	public bool destroyFragments = true;
	
	[HideInInspector]
	public Vector3 initialVelocity = Vector3.zero;
	
	//Destroy exploding object after this amount of time
	public float destroyDelay = 3f;
	
	void Start(){
		
		List<GameObject> fragments = new List<GameObject>();
				if(fragmentPrefab){
				for (int i=0; i < fragmentCount; i++) {
					
					// Randomize the size of the bits
					float tmpSize = Random.Range(maxFragmentSize/3, maxFragmentSize);
					
					// Spawn the bits around the exploding object
					GameObject clone;
					// The int overload of Random.Range excludes the maximum, so each offset is -2,
					// -1, 0 or 1.
					clone = Instantiate (fragmentPrefab, transform.position+new Vector3(Random.Range(-2,2),Random.Range(-2,2),Random.Range(-2,2)), Quaternion.identity);
					
					// Apply the size
					clone.transform.localScale = new Vector3(tmpSize, tmpSize, tmpSize);
					
					// Does the bit have a Rigidbody? Give it half of the initial velocity
					if(clone.GetComponent<Rigidbody>()){
						// Every bit starts with the same velocity, half of the exploding object's;
						// the impulse below then spreads them apart.
						clone.GetComponent<Rigidbody>().velocity = initialVelocity/2;
					}
					

					// Hand the damage on to explosive bits
					if(clone.GetComponent<Explosive>()){
						clone.GetComponent<Explosive>().Damage = damage;
					}
					
					//Add the clones to the List
					fragments.Add(clone);			
					//If destroyFragments is true, destroy effect
					if (destroyFragments){
						Destroy(clone, 5f);
					}
					
				}
		
		}
		
		//Apply force to the bits if they have Rigidbodies
		for (int i=0; i < fragments.Count; i++) {
			if(fragments[i].GetComponent<Rigidbody>()){
				// Force is applied after all bits exist, with radius 10 and no upward modifier, so
				// bits further from the centre get less push.
				fragments[i].GetComponent<Rigidbody>().AddExplosionForce(explosionForce, transform.position, 10, 0, ForceMode.Impulse);
			}
		}
		
		// Destroy the exploding object
		Destroy(gameObject, destroyDelay);
		
	}
	
}
