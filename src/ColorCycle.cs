/*
 * Fades the renderer's material colour toward a random opaque target, picking a fresh target each
 * time a fade completes.
 */
using UnityEngine;

public class ColorCycle : MonoBehaviour {
	public float colorChangeSpeed = 1;
	
	Color oldColor;
	Color newColor;
	float counter;
	
	// Use this for initialization
	void Start () {
		oldColor = GetComponent<Renderer>().material.color;
		newColor = new Color(Random.value, Random.value, Random.value, 1);
	}
	
	// Update is called once per frame
	void Update () {
		counter += Time.deltaTime * colorChangeSpeed;
		if(counter >= 1){
			// Starts the next fade from the colour shown last frame, which may stop short of
			// newColor.
			oldColor = GetComponent<Renderer>().material.color;
			newColor = new Color(Random.value, Random.value, Random.value, 1);
			counter = 0;
		}
		GetComponent<Renderer>().material.color = Color.Lerp(oldColor, newColor, counter); 
	}
}
