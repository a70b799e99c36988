/*
 * Keeps a UI slider, Unity's quality level and a saved preference in step.
 */
using UnityEngine;
using UnityEngine.UI;
using App.Text;

[RequireComponent(typeof(Slider))]
public class QualitySlider : MonoBehaviour
{
    
    void Start()
    {
        GetComponent<Slider>().onValueChanged.AddListener(OnQualityChanged);

		// The listener is already attached, so when this value differs from the slider's, the
		// level is applied and saved again.
		GetComponent<Slider>().value = PlayerPrefs.GetInt(StringTable.GetString99() , QualitySettings.GetQualityLevel());

    }

    public void OnQualityChanged (float value)
    {
        QualitySettings.SetQualityLevel((int)value);
        PlayerPrefs.SetInt(StringTable.GetString99() , (int)value);
        PlayerPrefs.Save();
    }
}
