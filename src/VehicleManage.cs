/*
 * Keeps the scene's vehicle list and drives the camera. Awake sets Instance, fills the list if it
 * is empty, activates a vehicle and turns on the follow AutoCam with that vehicle's view settings.
 * Update then cycles, on a button press, between the AutoCam and the vehicle's fixed camera
 * positions.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using App.Text;


//this script manage all vehicles in game
public class VehicleManage : MonoBehaviour {
	
	public static VehicleManage Instance;
	public HObject[] vehicles = new HObject[0];
	public HObject activeVehicle;
	int arrayID;
	UnityStandardAssets.Cameras.AutoCam autoCam;
	FixedCam fixedCam;
	int cameraView;

	void Awake ()
	{
		Instance = this;

		// With an empty list, every HObject in the scene is used, and the last one whose tag
		// matches becomes the start index; otherwise the index stays 0.
		if(vehicles.Length == 0) //if vehicles didnt set use all Hobject instances in scene
		{
			vehicles = FindObjectsOfType<HObject>();

			for(int i = 0; i < vehicles.Length; i++)
			{
				if(vehicles[i].tag == StringTable.GetString100())
				   arrayID = i;
			}
		}

		Toggle(arrayID);

		autoCam = FindObjectOfType<UnityStandardAssets.Cameras.AutoCam>();
		fixedCam = FindObjectOfType<FixedCam>();

		if(autoCam)
			autoCam.gameObject.SetActive(true);

		if(fixedCam)
			fixedCam.gameObject.SetActive(false);

		if(autoCam != null && activeVehicle)
		{
			EVP.VehicleViewConfig config = activeVehicle.GetComponent<EVP.VehicleViewConfig>();
			if(config != null)
			{

				autoCam.Target = activeVehicle.transform;
				autoCam.Distance = config.viewDistance;
				autoCam.followheight = config.viewHeight;
			}
			else
			{
				autoCam.Target = activeVehicle.transform;
			}
			autoCam.Start();
		}
	}

	void Toggle(int id)
	{
		// The previously active vehicle has its speed values reset before the switch.
		if(activeVehicle != null)
		{
			activeVehicle.Acceleration = 1f;
			activeVehicle.MaxSpeed = 1f;
			activeVehicle.MinSpeed = 0f;
		}

		// An out-of-range id keeps the current vehicle.
		if(id < vehicles.Length && id >= 0)
			activeVehicle = vehicles[id];

		if(activeVehicle && activeVehicle.GetComponent<EVP.VehicleStandardInput>())
			activeVehicle.GetComponent<EVP.VehicleStandardInput>().active = true;
	}

	void Update ()
	{
		if(CrossPlatformInputManager.GetButtonDown(StringTable.GetString171()))
		{
			// View 0 is the AutoCam and view n uses fixed position n-1. Past the last position the
			// loop resets to 0, so with two positions the presses go 1, 2, 0.
			cameraView++;

			while(true)
			{
				if(cameraView == 0)
				{
					if(autoCam)
						autoCam.gameObject.SetActive(true);
					if(fixedCam)
						fixedCam.gameObject.SetActive(false);
					break;
				}
				else if(fixedCam && activeVehicle && activeVehicle.GetComponent<EVP.VehicleViewConfig>()
					&& cameraView-1 < activeVehicle.GetComponent<EVP.VehicleViewConfig>().fixedpositions.Length)
				{
					if(autoCam)
						autoCam.gameObject.SetActive(false);
					fixedCam.gameObject.SetActive(true);
					fixedCam.target = activeVehicle.GetComponent<EVP.VehicleViewConfig>().fixedpositions[cameraView-1];
					break;
				}
				else
				{
					cameraView = 0;
				}
			}
		}
	}
}
