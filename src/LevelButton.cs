/*
 * Sets the text and sprite of the optional Label and Icon references, skipping unassigned ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour {
	public Text Label;
	public Image Icon;

	public void SetLabel(string text){
		if (Label) {
			Label.text = text;
		}
	}

	public void SetIcon(Sprite img){
		if (Icon) {
			Icon.sprite = img;
		}
	}
}
