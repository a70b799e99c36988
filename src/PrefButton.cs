/*
 * A click writes the chosen PlayerPrefs key with this button's string, bool (as 1 or 0) or int
 * value and saves. Each frame, the child Text turns green when the stored string or bool equals
 * this button's value, and red otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PrefButton : MonoBehaviour, IPointerClickHandler {
	public enum Type {
		Bool,
		Int,
		String
	}
	public Type Kind = Type.String;
	public string PrefKey;
	public string PrefValue;
	public int IntValue;
	public bool BoolValue;

	Text text;

	// Use this for initialization
	void Start () {
		text = GetComponentInChildren<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (text) {
			switch (Kind) {
				case Type.String:
					if (PlayerPrefs.GetString (PrefKey) == PrefValue)
						text.color = Color.green;
					else
						text.color = Color.red;
					break;
				case Type.Bool:
					// A missing key reads as 0, meaning false, so a BoolValue of false shows
					// green.
					if ((PlayerPrefs.GetInt (PrefKey, 0) == 1) == BoolValue)
						text.color = Color.green;
					else
						text.color = Color.red;
					break;
			}
		}
	}

	public void OnPointerClick (PointerEventData eventData) {
		switch(Kind) {
			case Type.String:
				PlayerPrefs.SetString (PrefKey, PrefValue);
				break;
			case Type.Bool:
				PlayerPrefs.SetInt (PrefKey, BoolValue ? 1 : 0);
				break;
			case Type.Int:
				PlayerPrefs.SetInt (PrefKey, IntValue);
				break;
		}
		PlayerPrefs.Save ();
	}
}
