/*
 * On each scene load, destroys this object in scene 0; otherwise moves it onto the Levels object.
 */
using UnityEngine;

public class LevelHelper : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	public void OnLevelWasLoaded(int level) {
		if (level == 0)
			Destroy (gameObject);
		else {			
			GameObject lvl = GameObject.Find ("Levels");
			if (lvl)
				transform.position = lvl.transform.position;
		}
	}
}
