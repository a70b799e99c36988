/*
 * On click, stores SettingValue under SettingKey in GameSettings, or stores SettingObject instead
 * when SettingValue is null.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SetSettingsOnDown : MonoBehaviour, IPointerClickHandler
{
	public string SettingKey;
	public UnityEngine.Object SettingObject;
	public string SettingValue;
	
	public void OnPointerClick (PointerEventData eventData)
	{
		if (SettingValue != null)
			GameSettings.Set (SettingKey, SettingValue);
		else
			GameSettings.Set (SettingKey, SettingObject);
	}
}
