/*
 * Applies the saved quality_level preference at start, keeping the current level if it is unset.
 */
using UnityEngine;

public class RestoreQuality : MonoBehaviour {

	// Use this for initialization
	void Start () {
		QualitySettings.SetQualityLevel (PlayerPrefs.GetInt ("quality_level", QualitySettings.GetQualityLevel ()));
	}
}
