using App.Text;
using UnityEngine;
using Xunit;

public class TrafficTests : PlayerTest
{
	/// <summary>
	/// Builds a car with four wheel colliders parented to it. Index 0 and 1 are the front pair at z
	/// = +1.5, and even indices sit on the left at x - 1.
	/// </summary>
	static TSSimpleCar SimpleCar(float x, bool visual, out TSTrafficAI ai)
	{
		GameObject car = new GameObject("Car", typeof(Rigidbody), typeof(TSTrafficAI));
		car.transform.position = new Vector3(x, 0, 0);
		car.GetComponent<Rigidbody>().useGravity = false;
		ai = car.GetComponent<TSTrafficAI>();
		TSSimpleCar simple = car.AddComponent<TSSimpleCar>();
		WheelCollider[] wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			wheels[i] = Make<WheelCollider>("Wheel", x + (i % 2 == 0 ? -1 : 1), 0.5f, i < 2 ? 1.5f : -1.5f);
			wheels[i].transform.parent = car.transform;
		}
		simple.FrontWheelColliders = new[] { wheels[0], wheels[1] };
		simple.RearWheelColliders = new[] { wheels[2], wheels[3] };
		simple.HasVisualWheels = visual;
		return simple;
	}

	[Fact]
	public void H01_TSSimpleCarDrivesItsWheelsFromTheAi()
	{
		Make<BoxCollider>("Ground", 0, -0.6f, 0).size = new Vector3(100, 1, 1000);
		TSSimpleCar car = SimpleCar(0, false, out TSTrafficAI ai);
		Rigidbody body = car.GetComponent<Rigidbody>();
		MeshRenderer brake = Make<MeshRenderer>("Brake");
		car.HasBrakeLights = true;
		car.BrakeLightRenderers = new Renderer[] { brake };
		car.LeftIndicator = new GameObject("Left");
		car.ExhaustParticles = new[] { Make<ParticleSystem>("Exhaust") };
		GameObject tyre = new GameObject("Tyre", typeof(MeshRenderer));
		// The tyre is kept inactive until its collider and prefab are set, so it starts up with
		// both already assigned.
		tyre.SetActive(false);
		tyre.transform.parent = car.RearWheelColliders[0].transform;
		tyre.transform.localPosition = Vector3.zero;
		tyre.AddComponent<TSSimpleCar_Wheel>().SuspensionCollider = car.RearWheelColliders[0];
		tyre.GetComponent<TSSimpleCar_Wheel>().SkidMarkPrefab = Host.Prefab("Skid");
		tyre.SetActive(true);
		Host.Step();
		// With no AI input yet, both the brake light and the indicator must start off.
		Assert.False(brake.enabled || car.LeftIndicator.activeSelf);
		ai.OnUpdateAI(0.5f, 0, 1, true);
		Assert.Equal(27.5f, car.FrontWheelColliders[1].steerAngle);
		Assert.Equal(600f, car.RearWheelColliders[0].motorTorque);
		ai.OnUpdateAI(0, 1, 0, true);
		Assert.Equal(400f, car.RearWheelColliders[1].brakeTorque);
		ai.OnTurnLeft(true);
		Host.Step();
		Assert.True(brake.enabled && car.LeftIndicator.activeSelf);
		Near(new Vector3(0, -0.1f, 0), tyre.transform.localPosition);
		// The indicator blinks, so 0.2 s later it is off even though the left turn is still
		// signalled.
		Host.Run(0.2f);
		Assert.False(car.LeftIndicator.activeSelf);
		ai.OnTurnLeft(false);
		// 1000π/60 ≈ 52.36 m/s. Drag is expected to scale with the speed that UpdateCarSpeed
		// reports (speed / 125).
		body.velocity = new Vector3(0, 0, 1000 * Mathf.PI / 60);
		ai.UpdateCarSpeed(out float speed);
		Host.Step();
		Assert.Equal(1, car.GearIndex);
		Assert.Equal(speed / 125, body.drag, 3);
		Host.Step();
		Assert.InRange(Vector3.Angle(Vector3.forward, tyre.transform.forward), 100f, 140f);
		// While kinematic, the gear must hold at 1 and no skid may spawn until there is sideways
		// velocity.
		body.isKinematic = true;
		Host.Run(0.5f);
		Assert.Equal(1, car.GearIndex);
		Assert.Null(GameObject.Find("Skid(Clone)"));
		// This is 3 m/s along x, sideways to the car's +z heading, which is enough to leave a skid
		// mark.
		body.velocity = new Vector3(3, 0, 0);
		Host.Step();
		Assert.NotNull(GameObject.Find("Skid(Clone)"));
		car.PlayExhaust();
		Assert.True(car.ExhaustParticles[0].isPlaying);
		// Lifted clear of the ground, the tyre must hang at a different offset than when resting.
		// This shows the offset comes from the suspension.
		car.transform.position += Vector3.up * 10;
		Host.Step();
		Near(new Vector3(0, -0.3f, 0), tyre.transform.localPosition);
		// A car with no wheels or settings assigned must still update, and its engine sound idles
		// at pitch 0.75.
		AudioSource bare = new GameObject("Bare", typeof(Rigidbody), typeof(AudioSource), typeof(TSSimpleCar)).GetComponent<AudioSource>();
		Host.Step();
		Assert.Equal(0.75f, bare.pitch);
		TSSimpleCar visual = SimpleCar(20, true, out TSTrafficAI driver);
		visual.GetComponent<Rigidbody>().freezeRotation = true;
		Host.Step();
		for (int i = 0; i < 10; i++)
		{
			driver.OnUpdateAI(1, 0, 1, false);
			Host.Step();
		}
		// With visual wheels on, the front colliders are disabled, while the car still moves
		// forward at over 5 m/s.
		Assert.False(visual.FrontWheelColliders[0].enabled);
		Near(Quaternion.Euler(0, 55, 0) * Vector3.right, visual.FrontWheelColliders[0].transform.localRotation * Vector3.right);
		Assert.InRange(visual.transform.eulerAngles.y, 10f, 30f);
		Assert.True(Vector3.Dot(visual.GetComponent<Rigidbody>().velocity, visual.transform.forward) > 5f);
	}

	[Fact]
	public void H02_TrafficLightCyclesPhasesAndWritesReservations()
	{
		TSPoints lanePoint = new TSPoints(), connectorPoint = new TSPoints { carwhoReserved = Make<TSTrafficAI>("Car") };
		// Both start values are set so the test can show the light overwrites them: the reserved
		// car is cleared and the green time goes to -1.
		TSLaneConnector connector = new TSLaneConnector { points = new[] { connectorPoint }, remainingGreenLightTime = 3 };
		Make<TSMainManager>("Manager").lanes = new[] { new TSLaneInfo { points = new[] { new TSPoints(), lanePoint }, connectors = new[] { connector } } };
		TSTrafficLight light = Make<TSTrafficLight>("Light");
		// ConnectorIndex -1 addresses the lane's own points, so this targets lanePoint. Index 0
		// addresses connectors[0], which holds connectorPoint.
		light.PointReferences.Add(new TSTrafficLight.TSPointReference { LaneIndex = 0, ConnectorIndex = -1, PointIndex = 1 });
		light.PointReferences.Add(new TSTrafficLight.TSPointReference { LaneIndex = 0, ConnectorIndex = 0, PointIndex = 0 });
		MeshRenderer red = Make<MeshRenderer>("Red"), amber = Make<MeshRenderer>("Amber");
		amber.material = new Material(Shader.Find("Standard"));
		GameObject green = new GameObject("Green");
		Texture2D lit = new Texture2D();
		// The phases last 1 s, 2 s and 1 s, giving a 4 s cycle. So 0.9 s stays in phase 0, 1.1 s
		// is phase 1, 3.1 s is phase 2, and 4.1 s wraps back to 0.
		light.Lights.Add(new TSTrafficLight.TSLight { Mode = TSTrafficLight.LightType.Reserve, Renderer = red, HideRenderer = true, DurationSeconds = 1 });
		light.Lights.Add(new TSTrafficLight.TSLight { Mode = TSTrafficLight.LightType.Release, LightObject = green, DurationSeconds = 2 });
		light.Lights.Add(new TSTrafficLight.TSLight { Mode = TSTrafficLight.LightType.ReserveIfEnabled, Renderer = amber, Texture = lit, DurationSeconds = 1 });
		// With this off, the Release phase must zero every reservation ID instead of leaving them
		// set.
		light.UseReservationsOnGreen = false;
		Host.Step();
		// The reservation ID written into the points is the light's instance ID.
		int id = light.GetInstanceID();
		Assert.True(red.enabled && !green.activeSelf);
		Assert.Equal(id, lanePoint.reservationID);
		Assert.Equal(id, connectorPoint.reservationID);
		Assert.True(connector.connectorReservedByTrafficLight);
		Assert.Equal(-1f, connector.remainingGreenLightTime);
		Assert.Null(connectorPoint.carwhoReserved);
		Host.Run(0.9f);
		Assert.Equal(0, light.currentLightIndex);
		Host.Run(0.2f);
		Assert.Equal(1, light.currentLightIndex);
		Assert.True(!red.enabled && green.activeSelf);
		Assert.Equal(0, lanePoint.reservationID + connectorPoint.reservationID);
		Assert.False(connector.connectorReservedByTrafficLight);
		Host.Run(2f);
		Assert.Equal(2, light.currentLightIndex);
		Assert.False(green.activeSelf);
		Assert.Same(lit, amber.material.mainTexture);
		// In this setup the ReserveIfEnabled phase leaves the lane point unreserved.
		Assert.Equal(0, lanePoint.reservationID);
		Host.Run(1f);
		Assert.Equal(0, light.currentLightIndex);
		Assert.Equal(id, lanePoint.reservationID);
	}

	[Fact]
	public void H03_GUIOptionsEditTheSpawnerSettings()
	{
		TSTrafficSpawner spawner = Make<TSTrafficSpawner>("Spawner");
		spawner.TrafficCars = new GameObject[4];
		spawner.amount = 1;
		Make<GUIOptions>("Options");
		Host.SetGUISlider(2.6f);
		Host.ClickGUI(StringTable.GetString283());
		Host.Step();
		Assert.Equal(3, spawner.amount);
		Assert.Equal(2.6f, spawner.respawnUpSideDownTime);
		Assert.True(spawner.respawnIfUpSideDown);
		spawner.TrafficCars = new GameObject[10];
		// The upside-down respawn time is capped at 20 s, so slider 30 gives 20.
		Host.SetGUISlider(30);
		Host.Step();
		Assert.Equal(4, spawner.amount);
		Assert.Equal(20f, spawner.respawnUpSideDownTime);
		Assert.True(spawner.respawnIfUpSideDown);
	}
}
