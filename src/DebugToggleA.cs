/*
 * Each physics step, sets the CarController brake from forward speed and then clears the inputs on
 * the VehiclePhysics controller, so that controller gets no action, steering or throttle input
 * from this component.
 */
using System.Xml.XPath;
using UnityEngine;
using UnityEngine.UI;
using RootMotion.FinalIK;
using RootMotion.Demos;

public class DebugToggleA : MonoBehaviour
{
    private bool isActive;
	private bool wasActive;	
	void Start ()
	 {
	 }

    void FixedUpdate ()
    {
	  // The brake is on strictly below 3. A speed of 2.9 brakes, 3 releases, and negative speeds
	  // also brake.
	  if (this.gameObject.GetComponent<CarController>().forwardSpeed < 3) this.gameObject.GetComponent<CarController>().brakeAction = true; else this.gameObject.GetComponent<CarController>().brakeAction = false;
	  GetComponent<VehiclePhysics.VehicleController>().accelerateAction = false;
	  GetComponent<VehiclePhysics.VehicleController>().brakeAction = false;
	  GetComponent<VehiclePhysics.VehicleController>().handBrakeAction = false;
	  GetComponent<VehiclePhysics.VehicleController>().shiftAction = false;
	  GetComponent<VehiclePhysics.VehicleController>().clutchAction = false;
	  GetComponent<VehiclePhysics.VehicleController>().decelerateAction = false;
	  GetComponent<VehiclePhysics.VehicleController>().horizontal = 0;
	  GetComponent<VehiclePhysics.VehicleController>().vertical = 0;
    }
	void OnGUI()
    {
	}
}
