/*
 * Abstract MonoBehaviour base requiring each derived GUI script to implement Refresh.
 */
using UnityEngine;

public abstract class ScriptGUI : MonoBehaviour {
	public abstract void Refresh();
}
