/*
 * Empty component whose Start and Update bodies are blank, so it does nothing.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class HInputButton :  MonoBehaviour
{		
	void Start ()
	{	
	}
	
	void Update ()
	{
	}
}
