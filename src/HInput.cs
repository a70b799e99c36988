/*
 * Empty component: Start and Update have no body, so it does nothing.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class HInput : MonoBehaviour
{
	void Start ()
	{	
	}
	
	void Update ()
	{
	}
}
