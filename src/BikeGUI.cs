/*
 * Each frame, reads values from the BikeControl on the same object and writes them into the UI:
 * speed text, gear text and its color, needle angle and bar width.
 */
using UnityEngine;
using UnityEngine.UI;

public class BikeGUI : MonoBehaviour {

	public Image NeedleImage;
	public Image ThrottleBar;
	public Text SpeedText;
	public Text GearText;
	private float rotation = -150;
	private int posnumber;

	void Update () {
		BikeControl bc = transform.GetComponent<BikeControl>();
		posnumber = bc.meta;
		SpeedText.text = ((int)bc.km).ToString();
		// Green number when meta is positive above km 1, red fallback text when meta is not
		// positive above km 1, white text at km 1 or below.
		if (posnumber>0 && bc.km>1)
		{
			GearText.color = Color.green;
			GearText.text = (""+posnumber);
		} else if (bc.km>1){
			GearText.color = Color.red;
			GearText.text = App.Text.StringTable.GetString102();
		} else {
			GearText.color = Color.white;
			GearText.text = App.Text.StringTable.GetString103();
		}

		// Example: rpm 3000 gives 150 - 175 = -25, so the needle sits at +25 degrees on Z; rpm
		// 6000 gives 125, clamped to 90.
		rotation = bc.rpm/20-175;
		rotation = Mathf.Clamp(rotation,-180,90);
		NeedleImage.rectTransform.rotation = Quaternion.Euler(0,0,-rotation);
		ThrottleBar.rectTransform.localScale = new Vector3(bc.aceite/100, 1, 1);
	}
}
