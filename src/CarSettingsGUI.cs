/*
 * Sets each slider to its value divided by its maximum; for example, weight 1500 with MaxWeight
 * 3000 gives 0.5. Refresh has the first HObject found ask for its settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSettingsGUI : ScriptGUI {
	public Slider WeightSlider;
	public Slider SpeedSlider;
	public Slider RpmSlider;

	public float MaxWeight = 3000f;
	public float MaxSpeed = 120f;
	public float MaxRpm = 13000f;

	public void SetSliders(float weight, float speed, float rpm) {
		if(WeightSlider){
			WeightSlider.value = weight / MaxWeight;
		}
		if(SpeedSlider){
			SpeedSlider.value = speed / MaxSpeed;
		}
		if(RpmSlider){
			RpmSlider.value = rpm / MaxRpm;
		}
	}

	public void Start(){
		Refresh ();
	}

	public override void Refresh(){
		FindObjectOfType<HObject> ().RefreshSettings ();
	}
}
