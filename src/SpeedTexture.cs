using UnityEngine;

public class SpeedTexture : MonoBehaviour
{
	public Texture2D SlowTexture;
	public Texture2D FastTexture;
	Rigidbody theRigidbody;
	Material material;
	

	void Start ()
	{
		// Reads the player's body once; if there is none, this object is destroyed at the end of the
		// frame and switched off at once, so no FixedUpdate runs without a body.
		theRigidbody =  Game.player.GetComponent<Rigidbody>();

		if(!theRigidbody)
		{
			Destroy(gameObject);
			enabled = false;
		}

		material = GetComponent<MeshRenderer>().material;
	}
	
	void FixedUpdate ()
	{
		// Uses only the world-forward part of the velocity, so speed in reverse or sideways stays
		// slow.
		float speed = Vector3.Dot(theRigidbody.velocity, Vector3.forward);

		if(speed > 20)
			material.mainTexture = FastTexture;
		else
			material.mainTexture = SlowTexture;
	}
}
