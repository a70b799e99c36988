/*
 * Empty MonoBehaviour whose Start and Update callbacks do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnimToGUI : MonoBehaviour

{
	void Start()
	{	

	}

	void Update()
	{

	}
}
