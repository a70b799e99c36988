/*
 * Plays the hit reaction by setting the getHit trigger on the Animator cached in Start.
 */
using UnityEngine;
using System.Reflection;

public class GTAPedesterian : HObject
{
	public Transform BodyTransform;
	private Animator hitAnim;


    // Use this for initialization
	void Start () {
		this.hitAnim = this.GetComponent<Animator>();

		
	}
	

    [Obfuscation(Exclude = true)]
	public void gethit()
	{
		this.hitAnim.SetTrigger("getHit");
	}
}
