using System.Linq;
using App.Text;
using EVP;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class VehicleTests : PlayerTest
{
	static Transform Part(Component owner, string name, float x = 0, float y = 0, float z = 0)
	{
		Transform t = new GameObject(name).transform;
		t.parent = owner.transform;
		t.localPosition = new Vector3(x, y, z);
		return t;
	}

	/// <summary>
	/// Steps one frame so the component sees the button go down.
	/// </summary>
	static void Press(string button)
	{
		CrossPlatformInputManager.SetButtonDown(button);
		Host.Step();
	}

	/// <summary>A chase and a fixed camera, a walker and a tagged car with input, view config and two fixed spots.</summary>
	static FixedCam Vehicles(out PlayerObject walker, out CarObject car)
	{
		Make<AutoCam>("ChaseCam");
		walker = Make<PlayerObject>("Walker");
		car = Make<CarObject>("Car");
		// The tag is what lets VehicleManage pick this car as the active vehicle.
		car.tag = StringTable.GetString100();
		car.gameObject.AddComponent<VehicleStandardInput>();
		VehicleViewConfig view = car.gameObject.AddComponent<VehicleViewConfig>();
		view.viewDistance = 6;
		view.viewHeight = 2;
		view.fixedpositions = new[] { Part(car, "Hood", 0, 1, 2), Part(car, "Roof", 0, 2, 0) };
		// Gravity is off so neither body drifts during the multi-frame assertions.
		foreach (HObject h in new HObject[] { walker, car }) h.gameObject.AddComponent<Rigidbody>().useGravity = false;
		return Make<FixedCam>("FixedCam");
	}

	/// <summary>A CarController car with its parts, wheels, paint and two cameras, then the given scripts.</summary>
	static CarController Car(params System.Type[] scripts)
	{
		Rigidbody body = Make<Rigidbody>("Car");
		body.useGravity = false;
		CarController car = body.gameObject.AddComponent<CarController>();
		car.CenterOfMassPoint = Part(car, "Centre", 0, 0.3f);
		car.SteeringPivot = Part(car, "SteeringWheel");
		car.ViewModeIndicator = Part(car, "Indicator").gameObject;
		MeshRenderer paint = Part(car, "Body").gameObject.AddComponent<MeshRenderer>();
		paint.material = new Material(Shader.Find("Standard"));
		paint.material.SetColor(StringTable.GetString170(), Color.red);
		car.BodyRenderers = new[] { paint.gameObject };
		// i % 2 * 2 - 1 gives x = -1 for even and +1 for odd indices. Wheels 0 and 1 are at the
		// front (z = +1.5).
		WheelCollider[] w = Enumerable.Range(0, 4).Select(i => Part(car, "Wheel" + i, i % 2 * 2 - 1, 0.5f, i < 2 ? 1.5f : -1.5f).gameObject.AddComponent<WheelCollider>()).ToArray();
		GameObject[] m = Enumerable.Range(0, 4).Select(i => Part(car, "Mesh" + i).gameObject).ToArray();
		(car.FrontLeftWheel, car.FrontRightWheel, car.RearLeftWheel, car.RearRightWheel) = (w[0], w[1], w[2], w[3]);
		(car.FrontLeftWheelMesh, car.FrontRightWheelMesh, car.RearLeftWheelMesh, car.RearRightWheelMesh) = (m[0], m[1], m[2], m[3]);
		// Each camera gets its own listener, so switching views must also switch which listener is
		// enabled.
		car.Cameras = new[] { Part(car, "Cam0"), Part(car, "Cam1") }.Select(t => { t.gameObject.AddComponent<AudioListener>(); return t.gameObject.AddComponent<Camera>(); }).ToArray();
		car.gameObject.AddComponent<VehiclePhysics.VehicleController>();
		foreach (System.Type t in scripts) car.gameObject.AddComponent(t);
		return car;
	}

	static Speedometer Gauge()
	{
		Speedometer gauge = new GameObject("Needle", typeof(RectTransform)).AddComponent<Speedometer>();
		gauge.SpeedText = Make<Text>("Speed");
		gauge.GearText = Make<Text>("Gear");
		return gauge;
	}

	[Fact]
	public void E01_BackLightShowsOnBrakeOrReverseAndFadesOut()
	{
		VehicleController car = Make<VehicleController>("Car");
		BackLight back = Part(car, "BackLight").gameObject.AddComponent<BackLight>();
		LensFlare flare = Part(back, "Lights").gameObject.AddComponent<LensFlare>();
		// Brightness starts at 0 so the fade-in up to 0.8–1 within 0.2 s can be seen.
		flare.brightness = 0;
		Host.Step();
		Assert.False(flare.gameObject.activeSelf);
		car.brakeInput = 1;
		Host.Run(0.2f);
		Assert.True(flare.gameObject.activeSelf);
		Assert.InRange(flare.brightness, 0.8f, 1f);
		car.brakeInput = 0;
		// The light fades out rather than cutting off: it is still shown 0.1 s after release and
		// hidden by 0.5 s.
		Host.Run(0.1f);
		Assert.True(flare.gameObject.activeSelf);
		Host.Run(0.4f);
		Assert.False(flare.gameObject.activeSelf);
		Assert.InRange(flare.brightness, 0f, 0.05f);
		// Reversing turns the light on even with no brake input.
		car.throttleInput = -0.5f;
		Host.Step();
		Assert.True(flare.gameObject.activeSelf);
	}

	[Fact]
	public void E02_NitroButtonBoostsAndShowsTheFlames()
	{
		VehicleController car = Make<VehicleController>("Car");
		Nitro nitro = Part(car, "Nitro").gameObject.AddComponent<Nitro>();
		GameObject flame = Part(nitro, "Flame").gameObject;
		flame.SetActive(false);
		Host.Step();
		Press(StringTable.GetString211());
		Assert.Equal(5f, car.nitro);
		Assert.True(flame.activeSelf);
		CrossPlatformInputManager.SetButtonUp(StringTable.GetString211());
		Host.Step();
		Assert.Equal(1f, car.nitro);
		Assert.False(flame.activeSelf);
	}

	[Fact]
	public void E03_RaceCarFollowsTheWaypointNodes()
	{
		GameObject marker = Host.Prefab("Marker", typeof(MeshRenderer), typeof(SphereCollider));
		marker.GetComponent<MeshRenderer>().material = new Material(Shader.Find("Standard"));
		WaypointManager route = Make<WaypointManager>("Route");
		route.MarkerPrefab = marker;
		foreach (float[] p in new[] { new[] { 0f, 20f }, new[] { 0f, 40f }, new[] { 15f, 40f }, new[] { 30f, 40f } }) Part(route, "Node", p[0], 0, p[1]);
		Rigidbody body = Make<Rigidbody>("Racer");
		body.isKinematic = true;
		body.gameObject.AddComponent<VehicleStandardInput>();
		VehicleController car = body.gameObject.AddComponent<VehicleController>();
		body.gameObject.AddComponent<RaceCar>();
		// On start the manager turns its child nodes into the Nodes array and removes the
		// children. Markers lose their collider, and RaceCar drops the standard input and sets its
		// own drive force.
		Host.Step();
		WaypointManager.WayNode[] nodes = route.Nodes;
		Assert.Equal(4, nodes.Length);
		// Node 1 at (0, 40) is a 90° turn between (0, 20) and (15, 40).
		Assert.Equal(1f, nodes[1].CornerSpeed, 3);
		Assert.Equal(0, route.transform.childCount);
		Assert.Null(nodes[0].Marker.GetComponent<Collider>());
		Assert.Null(body.GetComponent<VehicleStandardInput>());
		Assert.Equal(4000f, car.maxDriveForce);
		Assert.Equal(Color.red, nodes[0].Marker.GetComponent<MeshRenderer>().material.color);
		Assert.NotEqual(Color.red, nodes[1].Marker.GetComponent<MeshRenderer>().material.color);
		// At 5 units from node 0, the car moves on to target node 1, whose marker turns red.
		body.transform.position = new Vector3(0, 0, 15);
		Host.Run(0.04f);
		Assert.Equal(Color.red, nodes[1].Marker.GetComponent<MeshRenderer>().material.color);
		Assert.Equal(1f, body.drag, 3);
		Assert.Equal(0f, car.steerInput, 3);
		body.transform.position = new Vector3(10, 0, 41);
		Host.Step();
		Assert.Equal(0f, body.drag);
		Assert.True(car.steerInput > 0.9f);
		foreach (Vector3 at in new[] { new Vector3(15, 0, 35), new Vector3(30, 0, 45) }) { body.transform.position = at; Host.Step(); }
		// The steer is the x of the unit offset to node 0 at (0, 20) from (30, 45). That offset is
		// (-30, -25), and its length is √1525. So the route wraps after the last node.
		Assert.Equal(-30f / Mathf.Sqrt(1525), car.steerInput, 3);
		foreach (Vector3 at in new[] { new Vector3(0, 0, 35), new Vector3(15, 0, 35), new Vector3(30, 0, 35), new Vector3(10, 0, 0) }) { body.transform.position = at; Host.Step(); }
		// From (10, 0) to node 0 the offset is (-10, 20), and its length is √500.
		Assert.Equal(-10f / Mathf.Sqrt(500), car.steerInput, 3);
		WaypointManager turn = Make<WaypointManager>("Turn");
		turn.MarkerPrefab = marker;
		foreach (float[] p in new[] { new[] { 0f, 0f }, new[] { 0f, 15f }, new[] { 0f, 30f }, new[] { 15f, 30f } }) Part(turn, "Node", p[0], 0, p[1]);
		Host.Step();
		Assert.Equal(1f, turn.Nodes[2].CornerSpeed, 3);
		Assert.Empty(Host.Logs);
	}

	[Fact]
	public void E04_VehicleManageActivatesTheTaggedCarAndCyclesViews()
	{
		FixedCam fixedCam = Vehicles(out PlayerObject walker, out CarObject car);
		VehicleManage manage = Make<VehicleManage>("Vehicles");
		AutoCam chase = Object.FindObjectOfType<AutoCam>();
		Assert.Same(car, manage.activeVehicle);
		Assert.True(car.GetComponent<VehicleStandardInput>().active);
		Assert.Same(car.transform, chase.Target);
		Assert.Equal(6f, chase.Distance);
		Assert.Equal(2f, chase.followheight);
		Assert.False(fixedCam.gameObject.activeSelf);
		// The trailing null stands for the cycle returning to the chase camera after the last
		// fixed spot.
		foreach (Transform spot in car.GetComponent<VehicleViewConfig>().fixedpositions.Append(null))
		{
			Press(StringTable.GetString171());
			Assert.Equal(spot != null, fixedCam.gameObject.activeSelf);
			Assert.Equal(spot == null, chase.gameObject.activeSelf);
			if (spot) Assert.Same(spot, fixedCam.target);
		}
		Object.Destroy(manage.gameObject);
		Object.Destroy(fixedCam.gameObject);
		// With no fixed camera present, pressing must keep the chase camera active.
		Host.Step();
		manage = Make<VehicleManage>("Vehicles");
		Press(StringTable.GetString171());
		Assert.True(chase.gameObject.activeSelf);
		Object.Destroy(manage.gameObject);
		Object.Destroy(chase.gameObject);
		// With neither a chase camera nor a view config, the final press must still pass without
		// error.
		Object.Destroy(car.GetComponent<VehicleViewConfig>());
		fixedCam = Make<FixedCam>("FixedCam");
		Host.Step();
		Make<VehicleManage>("Vehicles");
		Assert.False(fixedCam.gameObject.activeSelf);
		Press(StringTable.GetString171());
	}

	[Fact]
	public void E05_GTAManagerHandsTargetsOverAndTogglesTheCamera()
	{
		FixedCam fixedCam = Vehicles(out PlayerObject walker, out CarObject car);
		TSTrafficAI ai = car.gameObject.AddComponent<TSTrafficAI>();
		// Disabled here so the test can show that leaving the car turns its AI back on.
		ai.enabled = false;
		GTAManager manager = Make<GTAManager>("Manager");
		AutoCam chase = Object.FindObjectOfType<AutoCam>();
		Host.Step();
		Assert.Same(walker, manager.CurrentTarget);
		Assert.Same(walker.transform, chase.Target);
		// The walker is followed at 10. The car uses its view config's distance of 6.
		Assert.Equal(10f, chase.Distance);
		HObject heard = null;
		manager.AddChangedHandler(p => heard = p);
		manager.SetTarget(car);
		Assert.Same(car, heard);
		Assert.Equal("SlavesToBosses!", walker.tag);
		Assert.Equal("IttSSamePllayyer", car.tag);
		Assert.True(car.GetComponent<VehicleStandardInput>().active);
		Assert.Same(car.transform, chase.Target);
		Assert.Equal(6f, chase.Distance);
		Press("ToggleCamera");
		Assert.False(chase.gameObject.activeSelf);
		Near(car.GetComponent<VehicleViewConfig>().fixedpositions[0].position, fixedCam.transform.position);
		manager.SetTarget(walker);
		Assert.True(ai.enabled);
		Assert.False(car.GetComponent<VehicleStandardInput>().active);
		Assert.True(chase.gameObject.activeSelf);
		Assert.False(fixedCam.gameObject.activeSelf);
	}

	[Fact]
	public void E06_GTAUIControllerShowsThePanelOfTheTarget()
	{
		Vehicles(out PlayerObject walker, out CarObject car);
		GTAManager manager = Make<GTAManager>("Manager");
		GTAUIController ui = Make<GTAUIController>("HUD");
		ui.PlayerView = Part(ui, "PlayerView");
		ui.CarView = Part(ui, "CarView");
		ui.CarView.gameObject.SetActive(false);
		Host.Step();
		manager.SetTarget(car);
		Assert.True(ui.CarView.gameObject.activeSelf);
		manager.SetTarget(walker);
		Assert.False(ui.CarView.gameObject.activeSelf);
		Assert.True(ui.PlayerView.gameObject.activeSelf);
	}

	[Fact]
	public void E07_SpeedometerReadsTheActiveVehicleElseTheTarget()
	{
		FixedCam fixedCam = Vehicles(out PlayerObject walker, out CarObject car);
		// 20 m/s × 3.6 = 72 km/h, as shown on the gauge.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
		car.Tier = 2;
		walker.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -5);
		walker.BrakeForce = 1;
		walker.Weight = 2;
		Make<GTAManager>("Manager").FixedCam = fixedCam;
		VehicleManage manage = Make<VehicleManage>("Vehicles");
		Speedometer kmh = Gauge();
		Host.Run(0.1f);
		Assert.Equal("72", kmh.SpeedText.text);
		Assert.Equal("2", kmh.GearText.text);
		Assert.Equal(Color.green, kmh.GearText.color);
		Assert.Equal(0f, Mathf.DeltaAngle(0, kmh.transform.localEulerAngles.z), 1);
		// With the active vehicle gone, the gauge falls back to the manager's target: -5 m/s × 3.6
		// = -18.
		Object.Destroy(car.gameObject);
		Host.Run(0.1f);
		Assert.Equal("-18", kmh.SpeedText.text);
		Object.Destroy(manage.gameObject);
		Object.Destroy(kmh.gameObject);
		Host.Step();
		Speedometer rpm = Gauge();
		rpm.ShowRpm = true;
		Host.Run(0.1f);
		Assert.Equal("-18", rpm.SpeedText.text);
		// Moving backwards shows R in red.
		Assert.Equal("R", rpm.GearText.text);
		Assert.Equal(Color.red, rpm.GearText.color);
		Assert.Equal(-75f, Mathf.DeltaAngle(0, rpm.transform.localEulerAngles.z), 1);
	}

	[Fact]
	public void E08_DebugToggleAHoldsTheCarIdle()
	{
		CarController car = Car(typeof(DebugToggleA));
		VehiclePhysics.VehicleController control = car.GetComponent<VehiclePhysics.VehicleController>();
		// Every action and both axes are set so the test can show that DebugToggleA clears all of
		// them.
		control.accelerateAction = control.brakeAction = control.handBrakeAction = control.shiftAction = control.clutchAction = control.decelerateAction = true;
		control.horizontal = control.vertical = 1;
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0.5f);
		Host.Step();
		Assert.True(car.IsBraking);
		Assert.False(control.accelerateAction || control.brakeAction || control.handBrakeAction || control.shiftAction || control.clutchAction || control.decelerateAction);
		Assert.Equal(0f, control.horizontal);
		Assert.Equal(0f, control.vertical);
		// Braking is only held at low speed: on at 0.5 m/s, off at 10 m/s.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		Host.Step();
		Assert.False(car.IsBraking);
	}

	[Fact]
	public void E09_DebugToggleBPutsTheCarUnderAI()
	{
		CarController car = Car(typeof(DebugToggleB));
		VehiclePhysics.VehicleController control = car.GetComponent<VehiclePhysics.VehicleController>();
		car.player = true;
		car.SpeedMustiply = 40;
		control.RevSpeed = 50;
		DebugToggleB toggle = car.GetComponent<DebugToggleB>();
		(toggle.FlagB, toggle.FlagC) = (true, false);
		control.decelerateAction = true;
		Host.Step();
		Assert.True(car.AI);
		Assert.False(car.player);
		Assert.Equal(2000f, control.curRPM);
		Assert.Equal(50f, control.RevSpeed);
		Assert.True(control.accelerateAction);
		Assert.False(control.decelerateAction);
	}

	[Fact]
	public void E10_DebugToggleCPutsTheCarUnderThePlayer()
	{
		CarController car = Car(typeof(DebugToggleC));
		VehiclePhysics.VehicleController control = car.GetComponent<VehiclePhysics.VehicleController>();
		DebugToggleC toggle = car.GetComponent<DebugToggleC>();
		car.AI = true;
		(toggle.FlagE, toggle.FlagF, toggle.FlagG, toggle.FlagH, toggle.FlagI, toggle.FlagJ) = (true, false, true, false, true, true);
		Host.Step();
		Assert.False(car.AI);
		Assert.True(car.player);
		Assert.Equal(new[] { true, false, true, false, true, true },
			new[] { control.accelerateAction, control.decelerateAction, control.shiftAction, control.handBrakeAction, control.clutchAction, control.brakeAction });
		float[] steer = new float[3];
		for (int i = 0; i < 3; i++)
		{
			toggle = Car(typeof(DebugToggleC)).GetComponent<DebugToggleC>();
			(toggle.FlagK, toggle.FlagL) = (i < 2, i > 0);
			Host.Step();
			steer[i] = control.horizontal;
		}
		Assert.Equal(new[] { 1f, 0f, -1f }, steer);
	}

	[Fact]
	public void E11_DriverIKAnimatesTheDriverFromTheCar()
	{
		CarController car = Car();
		VehiclePhysics.VehicleController control = car.GetComponent<VehiclePhysics.VehicleController>();
		Animator driver = Make<Animator>("FvUnit(Clone)");
		DriverIK ik = driver.gameObject.AddComponent<DriverIK>();
		(ik.DriverAnimator, ik.SecondaryAnimator, ik.TertiaryAnimator, ik.DriverCar, ik.VehicleControl) = (driver, Make<Animator>("Pedals"), Make<Animator>("Boost"), car, control);
		(ik.BoneAnchor01, ik.BoneAnchor02, ik.BoneAnchor04, ik.BoneAnchor05) = (Part(ik, "B1"), Part(ik, "B2"), Part(ik, "B4", 0.3f, 0, 0.5f), Part(ik, "B5"));
		(ik.BoneAnchor06, ik.BoneAnchor08, ik.BoneAnchor10, ik.BoneAnchor11) = (Part(ik, "B6"), Part(ik, "B8", 0, 1, 0.4f), Part(ik, "B10"), Part(ik, "B11"));
		(control.curRPM, control.spin, control.motorTorque) = (2500, 10, 300);
		Host.Step();
		Assert.Same(ik.SecondaryAnimator, DriverIK.SharedSecondaryAnimator);
		Assert.Equal(3f, ik.SecondaryAnimator.GetFloat("gears"));
		Assert.Equal(1f, ik.SecondaryAnimator.GetFloat("turbo"));
		Assert.True(driver.GetBool("accelerate"));
		Assert.Equal(0f, driver.ikPositionWeight[(int)AvatarIKGoal.RightHand]);
		Assert.Equal(8f, car.spin, 3);
		Assert.Equal(1f, car.spin1, 3);
		Assert.Equal(300f, ik.RestPosition01.z);
		(control.brakeAction, control.forwardSpeed) = (true, 5);
		Host.Run(0.04f);
		Assert.Equal(8f, ik.BoneAnchor01.localEulerAngles.x, 2);
		Assert.Equal(1f, ik.SecondaryAnimator.GetFloat("gas"));
		Assert.True(driver.GetBool("driver_gas"));
		Assert.False(driver.GetBool("accelerate"));
		Assert.Equal(1f, driver.ikPositionWeight[(int)AvatarIKGoal.RightFoot]);
		Near(ik.BoneAnchor04.position, driver.ikPosition[(int)AvatarIKGoal.RightFoot]);
		Near(ik.BoneAnchor08.position, driver.ikPosition[(int)AvatarIKGoal.RightHand]);
		// With the shared animators cleared and the name changed, the unit's Update must run
		// without logging.
		DriverIK.SharedSecondaryAnimator = DriverIK.SharedTertiaryAnimator = null;
		driver.gameObject.name = "FvUnit";
		Host.Step(0.01f); // a frame without a physics step: the scene unit's Update alone
		Assert.Empty(Host.Logs);
	}

	[Fact]
	public void E12_CarControllerDrivesBrakesSteersAndCyclesCameras()
	{
		CarController car = Car();
		Rigidbody body = car.GetComponent<Rigidbody>();
		// The car faces +x, so (10, 0, 0) is 10 m/s forward, which is 36 km/h.
		body.transform.rotation = Quaternion.Euler(0, 90, 0);
		body.velocity = new Vector3(10, 0, 0);
		CrossPlatformInputManager.SetAxis(StringTable.GetString109(), 1);
		CrossPlatformInputManager.SetAxis(StringTable.GetString98(), 1);
		Host.Run(0.1f);
		Assert.False(car.ViewModeIndicator.activeSelf);
		// Torque drops with the square of the speed: 1000 - 0.2 × 36² = 740.8.
		Assert.Equal(1000f - 0.2f * 36 * 36, car.RearLeftWheel.motorTorque, 1);
		Assert.Equal(0f, car.RearRightWheel.brakeTorque);
		Assert.Equal(0.5f, car.BodyRenderers[0].GetComponent<Renderer>().material.GetColor(StringTable.GetString170()).a);
		// Steering narrows with speed: Lerp(32, 1, 10/45) ≈ 25.1°, and the full 32° is reached at
		// rest.
		Assert.Equal(Mathf.Lerp(32, 1, 10f / 45), car.FrontLeftWheel.steerAngle, 2);
		Assert.True(car.SmoothedSteer > 0);
		Near(Quaternion.Euler(0, car.SmoothedSteer, 0) * Vector3.forward, car.SteeringPivot.localRotation * Vector3.forward);
		CrossPlatformInputManager.SetAxis(StringTable.GetString109(), -1);
		Host.Step();
		Assert.Equal(-0.2f * 36 * 36, car.RearLeftWheel.motorTorque, 1);
		body.velocity = Vector3.zero;
		CrossPlatformInputManager.SetAxis(StringTable.GetString110(), 1);
		Host.Run(0.04f);
		Assert.Equal(1000f, car.RearLeftWheel.brakeTorque);
		Assert.Equal(1f, car.BodyRenderers[0].GetComponent<Renderer>().material.GetColor(StringTable.GetString170()).a);
		Assert.Equal(32f, car.FrontRightWheel.steerAngle, 2);
		car.FrontRightWheel.GetWorldPose(out Vector3 position, out Quaternion rotation);
		Near(position, car.FrontRightWheelMesh.transform.position);
		Near(rotation * Vector3.forward, car.FrontRightWheelMesh.transform.forward);
		Press(StringTable.GetString171());
		Assert.False(car.Cameras[0].enabled || car.Cameras[0].GetComponent<AudioListener>().enabled);
		Assert.True(car.Cameras[1].enabled && car.ViewModeIndicator.activeSelf);
		Press(StringTable.GetString171());
		Assert.True(car.Cameras[0].enabled && car.Cameras[0].GetComponent<AudioListener>().enabled);
		Assert.False(car.Cameras[1].enabled || car.ViewModeIndicator.activeSelf);
	}

	[Fact]
	public void E13_GearBoxShiftsAndDrivesNeedlesAndSound()
	{
		GameObject go = new GameObject("Car");
		// The object is kept inactive until the clips, thresholds and needles are set, so the
		// sources are created with them.
		go.SetActive(false);
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.useGravity = false;
		GearBox box = go.AddComponent<GearBox>();
		(box.LowClip, box.MidClip, box.HighClip) = (new AudioClip(), new AudioClip(), new AudioClip());
		box.GearThresholds = new float[] { 0, 30, 60, 90 };
		(box.Speedometer, box.Tachometer) = (Part(box, "SpeedNeedle").gameObject, Part(box, "RevNeedle").gameObject);
		go.SetActive(true);
		AudioSource[] sources = go.components.OfType<AudioSource>().ToArray();
		Assert.Equal(new[] { box.LowClip, box.MidClip, box.HighClip }, sources.Select(s => s.clip));
		Assert.True(sources[0].isPlaying && sources[1].isPlaying && !sources[2].isPlaying);
		Host.SetAxis(StringTable.GetString109(), 1);
		// 45 km/h / 3.6 = 12.5 m/s. The speed needle reads -0.9° per km/h (-40.5°).
		body.velocity = new Vector3(0, 0, 45 / 3.6f);
		Host.Run(1f);
		Assert.Equal(-40.5f, Mathf.DeltaAngle(0, box.Speedometer.transform.localEulerAngles.x), 1);
		Assert.InRange(Mathf.DeltaAngle(0, box.Tachometer.transform.localEulerAngles.x), -49.5f, -47f);
		Assert.Equal(1.63f, sources[0].pitch, 3);
		// Crossing the 60 threshold makes the mid source dip in volume and then recover.
		body.velocity = new Vector3(0, 0, 65 / 3.6f);
		float before = sources[1].volume;
		Host.Run(0.4f);
		Assert.True(sources[1].volume < before - 0.5f);
		Host.Run(0.3f);
		before = sources[1].volume;
		Host.Run(0.1f);
		Assert.True(sources[1].volume > before);
		Host.SetAxis(StringTable.GetString109(), 0);
		body.velocity = new Vector3(0, 0, 10 / 3.6f);
		Host.Run(0.1f);
		Assert.Equal(0.5f, sources[0].volume, 2);
	}

	[Fact]
	public void E14_SkidmarksChainMarksAndWheelsLeaveThem()
	{
		Skidmarks marks = new GameObject("Skidmarks", typeof(MeshFilter), typeof(Skidmarks)).GetComponent<Skidmarks>();
		BoxCollider ground = Make<BoxCollider>("Ground", 0, -0.5f, 0);
		ground.size = new Vector3(100, 1, 100);
		Rigidbody body = Make<Rigidbody>("Car");
		body.useGravity = false;
		WheelCollider wheel = Part(body, "Wheel", 0, 0.5f, 0).gameObject.AddComponent<WheelCollider>();
		// A negative intensity adds no mark and returns -1.
		Assert.Equal(-1, marks.AddMark(Vector3.zero, Vector3.up, -1, -1));
		int first = marks.AddMark(Vector3.zero, Vector3.up, 0.5f, -1);
		// A mark that continues the previous one gets the next index.
		Assert.Equal(first + 1, marks.AddMark(Vector3.forward, Vector3.up, 3, first));
		Host.Step();
		Mesh mesh = marks.GetComponent<MeshFilter>().mesh;
		// The second mark's intensity of 3 is stored as alpha 1.
		Assert.Equal(new[] { 0.5f, 0.5f, 1f, 1f }, mesh.colors.Select(c => c.a));
		// Vertices are offset 0.1375 to each side and raised 0.02 above the surface.
		Near(new Vector3(-0.1375f, 0.02f, 1), mesh.vertices[2]);
		Near(new Vector3(0.1375f, 0.02f, 1), mesh.vertices[3]);
		Assert.NotNull(wheel.GetComponent<WheelSkidmarks>());
		// Wheels added after start get no WheelSkidmarks.
		WheelCollider late = Part(body, "LateWheel").gameObject.AddComponent<WheelCollider>();
		// A 0.4 m/s sideways slip is too little to add a mark.
		body.velocity = new Vector3(0.4f, 0, 0);
		Host.Run(0.1f);
		Assert.Equal(4, mesh.vertices.Length);
		body.velocity = new Vector3(3, 0, 4);
		Host.Run(0.1f);
		Assert.Null(late.GetComponent<WheelSkidmarks>());
		Assert.True(mesh.vertices.Length > 4);
		Assert.Equal(1f, mesh.colors.Last().a);
		Assert.Equal(0.02f, mesh.vertices.Last().y, 3);
		// Rolling straight ahead adds no more marks, so the vertex count stays fixed.
		body.velocity = new Vector3(0, 0, 5);
		Host.Step();
		int count = mesh.vertices.Length;
		Host.Run(0.1f);
		Assert.Equal(count, mesh.vertices.Length);
	}
}
