/*
 * Lets the player browse car prefabs by destroying the tagged scene car and spawning the selected
 * one at the pose captured in Start. Start must run before the navigation methods, which each set
 * carIndex and then call RespawnCar to rebuild the car and its UI.
 */
using UnityEngine;
using System.Reflection;
using UnityEngine.UI;
using App.Text;

public class CarSelector : MonoBehaviour {

	public HObject[] Cars;
	int carIndex;
	HObject car;
	Vector3 initPos;
	Quaternion initRot;
	public Text infoText;
	public Text titleText;
	public Button DownloadButton;

	void Start () {
		car = GameObject.FindGameObjectWithTag(StringTable.GetString100()).GetComponent<HObject>();
		initPos = car.transform.position;
		initRot = car.transform.rotation;
		// Marking car 0 owned means the index-0 fallback in onbackbutton and ondownload shows an
		// owned car.
		Cars[0].SetOwned(true);
	}

	[Obfuscation(Exclude=true)]
	public void next(){
		carIndex++;
		// Wraps around, e.g. with 3 cars index 2 becomes 3, then 0.
		if (carIndex >= Cars.Length) {
			carIndex = 0;
		}
		RespawnCar ();
	}

	[Obfuscation(Exclude=true)]
	public void back(){
		carIndex--;
		if (carIndex < 0) {
			carIndex = Cars.Length-1;
		}
		RespawnCar ();
	}

	[Obfuscation(Exclude=true)]
	public void onbackbutton(){
		// An unlockable car, or a failed purchase, resets the selection to car 0; a successful
		// purchase keeps the current car.
		if (car.Unlockable) {
			carIndex = 0;
			RespawnCar ();
		} else if (!car.TryPurchase ()) {
			carIndex = 0;
			RespawnCar ();
		}
	}

	[Obfuscation(Exclude=true)]
	public void ondownload(){
		Application.OpenURL(StringTable.GetString195()+car.DisplayName);
		carIndex = 0;
		RespawnCar ();
	}

	public void RespawnCar(){
		Destroy (car.gameObject);
		car = Instantiate (Cars [carIndex], initPos, initRot);
		car.gameObject.tag = StringTable.GetString100();
		if (car.Unlockable) {
			infoText.gameObject.SetActive (false);
			titleText.transform.parent.gameObject.SetActive(false);
			DownloadButton.gameObject.SetActive (true);
		} else {
			titleText.transform.parent.gameObject.SetActive(true);
			DownloadButton.gameObject.SetActive (false);
			if (car.IsOwned ()) {
				titleText.text = StringTable.GetString196();
				infoText.gameObject.SetActive (false);
			} else if (infoText) {
				titleText.text = StringTable.GetString197();
				infoText.gameObject.SetActive (true);
				infoText.text = StringTable.GetString198()+car.Price;
			}
		}
	}
}
