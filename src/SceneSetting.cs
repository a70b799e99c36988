/*
 * Stores four boolean flags as an asset; it holds no logic.
 */
using UnityEngine;

public class SceneSetting : ScriptableObject {

	public bool SettingOne;
	public bool SettingTwo;
	public bool SettingThree;
	public bool SettingFour;
}
