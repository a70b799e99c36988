/*
 * Destroys its game object lifetime seconds after it starts, through a delayed Invoke.
 */
using UnityEngine;

public class DieTimer : MonoBehaviour
{
	private float actTime;
	public float lifetime = 10.0f;
	
	void Start()
    {    
		Invoke ("Kill", lifetime);
    }
	void Kill()
	{
		Destroy (gameObject);
    }
}
