/*
 * Drives the car as AI. Each physics step it marks the CarController as AI rather than player,
 * passes the engine value through SpeedMustiply and back, and feeds two shared flags into the
 * VehiclePhysics accelerate and decelerate inputs.
 */
using System.Xml.XPath;
using UnityEngine;
using UnityEngine.UI;
using RootMotion.FinalIK;
using RootMotion.Demos;

public class DebugToggleB : MonoBehaviour
{
    public bool FlagA;
    private bool flagA;
    public bool FlagB;
    internal static bool SharedFlagB;
    public bool FlagC;
    internal static bool SharedFlagC;
	void Start ()
	 {
	  // These statics are shared by every instance, so the last Start wins, and Inspector edits
	  // made after Start are not picked up.
	  SharedFlagB = FlagB;
	  SharedFlagC = FlagC;
	 }

    void FixedUpdate ()
    {
	  GetComponent<CarController>().AI = true;
	  GetComponent<CarController>().player = false;
	  GetComponent<VehiclePhysics.VehicleController> ().curRPM = GetComponent<VehiclePhysics.VehicleController> ().RevSpeed * GetComponent<CarController> ().SpeedMustiply;
	  GetComponent<VehiclePhysics.VehicleController> ().RevSpeed = GetComponent<VehiclePhysics.VehicleController> ().curRPM / GetComponent<CarController> ().SpeedMustiply;
	  GetComponent<VehiclePhysics.VehicleController>().accelerateAction = SharedFlagB;
	  GetComponent<VehiclePhysics.VehicleController>().decelerateAction = SharedFlagC;
	}
	void OnGUI()
    {
	}
}
