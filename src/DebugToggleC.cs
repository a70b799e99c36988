/*
 * Drives the car as the player from eight Inspector flags. Start copies the flags into statics
 * shared by all instances. Each physics step then marks the CarController as player rather than AI
 * and writes the flags to the VehiclePhysics controller's accelerate, decelerate, shift,
 * handbrake, clutch and brake inputs and to its steering.
 */
using System.Xml.XPath;
using UnityEngine;
using UnityEngine.UI;
using RootMotion.FinalIK;
using RootMotion.Demos;

public class DebugToggleC : MonoBehaviour
{
    public bool FlagD;
    private bool flagD;
    public bool FlagE;
    internal static bool SharedFlagE;
    public bool FlagF;
    internal static bool SharedFlagF;
    public bool FlagG;
    internal static bool SharedFlagG;
    public bool FlagH;
    internal static bool SharedFlagH;
    public bool FlagI;
    internal static bool SharedFlagI;
    public bool FlagJ;
    internal static bool SharedFlagJ;
    public bool FlagK;
    internal static bool SharedFlagK;
    public bool FlagL;
    internal static bool SharedFlagL;
	void Start ()
	 {
	  // Each flag is copied once, so the last instance to start sets the value every instance
	  // uses, and later Inspector changes are not seen.
	  SharedFlagE = FlagE;
	  SharedFlagF = FlagF;
	  SharedFlagG = FlagG;
	  SharedFlagH = FlagH;
	  SharedFlagI = FlagI;
	  SharedFlagJ = FlagJ;
	  SharedFlagK = FlagK;
	  SharedFlagL = FlagL;
	 }

    void FixedUpdate ()
    {
	  GetComponent<CarController>().AI = false;
	  GetComponent<CarController>().player = true;
	  GetComponent<VehiclePhysics.VehicleController>().accelerateAction = SharedFlagE;
	  GetComponent<VehiclePhysics.VehicleController>().decelerateAction = SharedFlagF;
	  GetComponent<VehiclePhysics.VehicleController>().shiftAction = SharedFlagG;
	  GetComponent<VehiclePhysics.VehicleController>().handBrakeAction = SharedFlagH;
	  GetComponent<VehiclePhysics.VehicleController>().clutchAction = SharedFlagI;
	  GetComponent<VehiclePhysics.VehicleController>().brakeAction = SharedFlagJ;
	  // K steers +1 and L steers -1. Both together, or neither, give 0.
	  GetComponent<VehiclePhysics.VehicleController>().horizontal = ((SharedFlagK ? 1f : 0f) + (SharedFlagL ? -1 : -0f));
	}
	void OnGUI()
    {
	}
}
