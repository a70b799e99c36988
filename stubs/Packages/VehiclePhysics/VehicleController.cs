// Stand-in for the Vehicle Physics package's VehicleController: the input actions, axes and drive state that
// other scripts read and write, kept as plain fields.
using UnityEngine;

namespace VehiclePhysics
{
	public class VehicleController : MonoBehaviour
	{
		public bool accelerateAction, brakeAction, handBrakeAction, shiftAction, clutchAction, decelerateAction, respawnAction;
		public float horizontal, vertical;
		public float curRPM, RevSpeed, forwardSpeed, motorTorque;
		public float spin, spin1, spin2, spin3;
	}
}
