// Stand-in for the Edy's Vehicle Physics package: a plain vehicle controller that pushes and brakes its Rigidbody,
// the standard input that feeds it from the input axes, and the camera view settings of a vehicle.
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace EVP
{
	public class VehicleController : MonoBehaviour
	{
		public float throttleInput, brakeInput, steerInput;
		public float maxDriveForce = 2000f, maxSpeedForward = 27f;
		public float nitro = 1f;

		void FixedUpdate()
		{
			Rigidbody body = GetComponent<Rigidbody>();
			if (body == null) return;
			if (Vector3.Dot(body.velocity, transform.forward) < maxSpeedForward)
				body.AddForce(transform.forward * (throttleInput * maxDriveForce * nitro), ForceMode.Force);
			if (brakeInput > 0f)
			{
				float slowdown = System.Math.Min(body.velocity.magnitude, brakeInput * maxDriveForce / body.mass * Time.deltaTime);
				body.AddForce(-body.velocity.normalized * slowdown, ForceMode.VelocityChange);
			}
		}
	}

	public class VehicleStandardInput : MonoBehaviour
	{
		public bool active;

		public void setdisabled()
		{
			active = false;
			VehicleController car = GetComponent<VehicleController>();
			if (car != null) car.throttleInput = car.brakeInput = car.steerInput = 0f;
		}

		void Update()
		{
			VehicleController car = GetComponent<VehicleController>();
			if (!active || car == null) return;
			float vertical = CrossPlatformInputManager.GetAxis("Vertical");
			car.throttleInput = Mathf.Max(vertical, 0f);
			car.brakeInput = Mathf.Max(-vertical, 0f);
			car.steerInput = CrossPlatformInputManager.GetAxis("Horizontal");
		}
	}

	public class VehicleViewConfig : MonoBehaviour
	{
		public float viewDistance = 10f, viewHeight = 3.5f;
		public Transform[] fixedpositions = new Transform[0];
	}
}
