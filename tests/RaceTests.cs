using System.Linq;
using App.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class RaceTests : PlayerTest
{
	static GameObject Player(float x = 0, float z = 0)
	{
		// The player is found by the tag from StringTable.
		GameObject player = new GameObject("Player") { tag = StringTable.GetString100() };
		player.transform.position = new Vector3(x, 0, z);
		return player;
	}

	static Transform Point(string name, float x, float y = 0, float z = 0)
	{
		Transform t = new GameObject(name).transform;
		t.position = new Vector3(x, y, z);
		return t;
	}

	static WaypointProgressTracker Racer(GameObject go, float progress)
	{
		WaypointProgressTracker tracker = go.AddComponent<WaypointProgressTracker>();
		tracker.progressDistance = progress;
		return tracker;
	}

	[Fact]
	public void G01_RaceManagerCountsLapsAndRanksEverySecond()
	{
		WaypointCircuit circuit = Make<WaypointCircuit>("Circuit");
		// A square of side 25 gives a circuit length of 100.
		foreach (float[] p in new[] { new[] { 0f, 0 }, new[] { 25f, 0 }, new[] { 25f, 25 }, new[] { 0f, 25 } })
			Point("Point", p[0], 0, p[1]).parent = circuit.transform;
		WaypointProgressTracker me = Racer(Player(), 250);
		Racer(new GameObject("Rival1"), 300);
		Racer(new GameObject("Rival2"), 100);
		RaceManager race = Make<RaceManager>("Race");
		Host.Step();
		Assert.Equal(3, race.RacerCount);
		// Progress 250 over a length of 100 puts the player on lap 3. Rival1 at 300 ranks them
		// second.
		Assert.Equal(3, race.LapNumber);
		Assert.Equal(2, race.Position);
		me.progressDistance = 350;
		// Progress 350 gives lap 4 at once, but the position only updates after the one-second
		// ranking pass.
		Host.Run(0.5f);
		Assert.Equal(4, race.LapNumber);
		Assert.Equal(2, race.Position);
		Host.Run(0.6f);
		Assert.Equal(1, race.Position);
	}

	[Fact]
	public void G02_RaceGuiPlacesRadarAndEnemyMarkers()
	{
		Transform canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
		RaceGUI gui = Make<RaceGUI>("RaceGUI");
		gui.radarRect = (RectTransform)new GameObject("Radar", typeof(RectTransform)).transform;
		gui.radarRect.parent = canvas;
		gui.enemyPrefab = Host.Prefab("Marker", typeof(RectTransform));
		gui.radarOffset = new Vector2(2, 3);
		Player(100, 50);
		foreach (Vector3 p in new[] { new Vector3(120, 0, 40), new Vector3(80, 0, 90) })
			new GameObject("Enemy") { tag = StringTable.GetString220() }.transform.position = p;
		Host.Step();
		Near(new Vector3(8, 2, 0), gui.radarRect.localPosition);
		Transform[] markers = canvas.Cast<Transform>().Where(t => t.name == "Marker(Clone)").ToArray();
		Assert.Equal(2, markers.Length);
		// Markers sit at minus a tenth of the enemy's x/z offset from the player. An offset of
		// (+20, -10) gives (-2, 1), and (-20, +40) gives (2, -4).
		Near(new Vector3(-2, 1, 0), markers[0].localPosition);
		Near(new Vector3(2, -4, 0), markers[1].localPosition);
	}

	[Fact]
	public void G03_TrafficRaceKeepsTrafficAheadAndEndsOnACrash()
	{
		TrafficRacerManager manager = Make<TrafficRacerManager>("Manager");
		manager.TrafficCars = new[] { Host.Prefab("Traffic", typeof(BoxCollider), typeof(TrafficRacerCar)) };
		manager.Lanes = new[] { -3f, 0f, 3f }.Select(x => Point("Lane", x)).ToArray();
		manager.MaxCars = 3;
		GameObject player = Player(1.2f);
		player.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.one } };
		Rigidbody body = player.AddComponent<Rigidbody>();
		body.useGravity = false;
		player.AddComponent<TrafficRaceHelper>();
		Host.Run(0.2f);
		// carCount is static, so it reflects every live traffic car.
		Assert.Equal(3, TrafficRacerManager.carCount);
		Assert.All(Object.FindObjectsOfType<TrafficRacerCar>(), c =>
		{
			// Traffic spawns 100 to 210 ahead of the player, in a lane, at 20 to 35.
			Assert.InRange(c.transform.position.z, 100f, 210f);
			Assert.Contains(c.transform.position.x, new[] { -3f, 0f, 3f });
			Assert.InRange(c.CurrentSpeed, 20f, 35f);
		});
		// With a tagged barrier at x 2.7, the player at x 1.2 ends up in the centre lane at x 0.
		GameObject barrier = Make<BoxCollider>("Barrier", 2.7f).gameObject;
		barrier.tag = StringTable.GetString220();
		body.velocity = new Vector3(0, 0, 30);
		Host.Step();
		Assert.Equal(0f, player.transform.position.x);
		body.velocity = Vector3.zero;
		// Once the player jumps to z 400, the cars left behind are replaced more than 80 ahead.
		player.transform.position = new Vector3(0, 0, 400);
		Host.Run(0.2f);
		Assert.Equal(3, TrafficRacerManager.carCount);
		Assert.All(Object.FindObjectsOfType<TrafficRacerCar>(), c => Assert.True(c.transform.position.z > 480));
		TrafficRacerCar leader = Object.Instantiate(manager.TrafficCars[0], new Vector3(20, 0, 460), Quaternion.identity).GetComponent<TrafficRacerCar>();
		// The follower starts 8 behind the leader. It slows once the leader stops, and a collision
		// zeroes its speed.
		TrafficRacerCar follower = Object.Instantiate(manager.TrafficCars[0], new Vector3(20, 0, 452), Quaternion.identity).GetComponent<TrafficRacerCar>();
		Host.Step();
		leader.CurrentSpeed = 0;
		float speed = follower.CurrentSpeed;
		Host.Step();
		Assert.True(follower.CurrentSpeed < speed);
		follower.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal(0f, follower.CurrentSpeed);
		BoxCollider wreck = Make<BoxCollider>("Wreck", -50);
		wreck.gameObject.tag = StringTable.GetString221();
		// Hitting a collider with this tag ends the game. The player's body is then thrown forward
		// and spun.
		player.SendMessage("OnCollisionEnter", new Collision { collider = wreck });
		Assert.True(manager.gameOver);
		body.angularVelocity = Vector3.right;
		Host.Step();
		Assert.True(body.velocity.z >= 15f);
		Assert.True(body.angularVelocity.magnitude > 10f);
		int count = TrafficRacerManager.carCount;
		// The leader, moved to 100 behind the player, is removed and the count drops by one.
		leader.transform.position = new Vector3(20, 0, 300);
		Host.Step(0.1f);
		Assert.Equal(count - 1, TrafficRacerManager.carCount);
	}

	[Fact]
	public void G04_RoadTilesRecycleAndTrafficSpawnsInLanes()
	{
		AICar slow = Make<AICar>("Slow", 0, 0, 100), fast = Make<AICar>("Fast", 0, 0, 97.5f);
		slow.gameObject.AddComponent<BoxCollider>().size = new Vector3(1, 4, 1);
		slow.MinSpeed = slow.MaxSpeed = 10;
		fast.MinSpeed = fast.MaxSpeed = 60;
		GameObject player = Player();
		GameObject tile = Host.Prefab("Tile", typeof(BoxCollider), typeof(isiklar));
		tile.GetComponent<BoxCollider>().size = new Vector3(10, 1, 10);
		Host.Prefab("Lamp", typeof(Light)).transform.parent = tile.transform;
		objeileri road = Make<objeileri>("Road");
		road.TilePrefab = tile;
		road.TileCount = 5;
		road.PlayerTarget = player.transform;
		road.ObstaclePrefabs = new[] { Host.Prefab("Car", typeof(AICar)) };
		road.Direction = objeileri.TurnDirection.Mirrored;
		road.SpawnThreshold = 10000;
		road.ThresholdDecayPerSecond = 0;
		Host.Step();
		// At 10 m/s for one 0.02 s step, the slow car moves 0.2.
		Near(new Vector3(0, 0, 100.2f), slow.transform.position);
		// The fast car starts 2.5 behind the slow one, so its desired speed drops below 60.
		Assert.InRange(fast.desiredSpeed, 9f, 59f);
		Transform[] tiles = road.transform.Cast<Transform>().ToArray();
		int[] Lit() => Enumerable.Range(0, 5).Where(i => tiles[i].GetComponentInChildren<Light>().enabled).ToArray();
		Assert.Equal(new[] { 1 }, Lit());
		// Tiles are 10 wide. Moving past x 21 moves tile 0 to x 50 and the light to the next tile.
		player.transform.position = new Vector3(21, 0, 0);
		Host.Step();
		Assert.Equal(50f, tiles[0].position.x, 3);
		Assert.Equal(new[] { 2 }, Lit());
		Assert.Equal(2, Object.FindObjectsOfType<AICar>().Length);
		// A huge decay drives the threshold to -10000 in one step, so the next move spawns a car.
		road.ThresholdDecayPerSecond = 1e6f;
		Host.Step();
		Assert.Equal(-10000f, road.SpawnThreshold, 0);
		player.transform.position = new Vector3(31, 0, 0);
		Host.Step();
		AICar car = Object.FindObjectsOfType<AICar>().Single(c => c.prevCar == road);
		Vector3 at = car.transform.position;
		Assert.Equal(60f, at.x, 3);
		Assert.Contains(Mathf.Abs(at.z), new[] { 1.5f, 4.5f, 7.5f });
		// Cars in positive lanes face 270 and cars in negative lanes face 90.
		Assert.Equal(at.z > 0 ? 270f : 90f, car.transform.eulerAngles.y, 1);
		Assert.Same(player.transform, car.GetComponent<RemoveFarObject>().PlayerTransform);
		// Moving back to x -15 moves tile 1 to x 10, sets TileIndex to 1 and leaves the lights as
		// they were.
		player.transform.position = new Vector3(-15, 0, 0);
		Host.Step();
		Assert.Equal(10f, tiles[1].position.x, 3);
		Assert.Equal(1, road.TileIndex);
		Assert.Equal(new[] { 2 }, Lit());
	}

	static DragCar DragCarAt(string name, float x, bool isPlayer)
	{
		GameObject car = new GameObject(name, typeof(AudioSource));
		car.transform.position = new Vector3(x, 0, 0);
		Transform model = new GameObject("X").transform;
		model.parent = car.transform;
		model.localPosition = Vector3.zero;
		string[] parts = { StringTable.GetString200(), StringTable.GetString201(), StringTable.GetString202(), StringTable.GetString203(), StringTable.GetString204() };
		Vector3[] at = { Vector3.up, Vector3.forward, Vector3.back, Vector3.right * 1.5f, Vector3.left * 1.5f };
		for (int i = 0; i < parts.Length; i++)
		{
			Transform part = Make<ParticleSystem>(parts[i]).transform;
			part.parent = model;
			part.localPosition = at[i];
		}
		DragCar drag = car.AddComponent<DragCar>();
		drag.IsPlayer = isPlayer;
		drag.TopSpeed = 300;
		drag.GearCount = 5;
		drag.Acceleration = 50;
		// FindParts maps the child names from StringTable to parts: index 3 is the front wheel and
		// index 0 is the body.
		car.SendMessage("FindParts");
		Assert.Equal(parts[3], drag.FrontWheel.name);
		Assert.Equal(parts[0], drag.Body.name);
		return drag;
	}

	[Fact]
	public void G05_DragCarRevsWaitingThenShiftsAndLeansRacing()
	{
		// IsFrozen is static, so it is reset before the cars are made.
		DragCar.IsFrozen = false;
		DragCar rival = DragCarAt("Rival", 10, false), player = DragCarAt("Drag", 0, true);
		Host.Run(1.5f);
		Assert.Equal(300f, player.GearSpeeds[4], 2);
		Assert.Equal(25.714f, player.GearSpeeds[0], 2);
		// Only the player's front-wheel particles play while revving before the race.
		Assert.True(player.WheelieAngle > 30 && player.WheelieAngle < 300 && player.FrontWheel.GetComponent<ParticleSystem>().isPlaying);
		Assert.False(rival.FrontWheel.GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Vector3.Angle(player.transform.right, Vector3.right) > 0.5f);
		DragCar.IsFrozen = true;
		float before = 0;
		// At most 100 steps are taken, to reach the first gear change and record the speed just
		// before it.
		for (int i = 0; i < 100 && player.CurrentGear == 0; i++) { before = player.Speed; Host.Step(); }
		DragCar.IsFrozen = false;
		Assert.Equal(1, player.CurrentGear);
		// The shift adds between 2 and 3 to the speed and stops the front-wheel particles.
		Assert.InRange(player.Speed - before, 2f, 3.01f);
		Assert.False(player.FrontWheel.GetComponent<ParticleSystem>().isPlaying);
		DragCar.IsFrozen = true;
		Host.Run(4f);
		DragCar.IsFrozen = false;
		Assert.True(player.CurrentGear >= 2 && player.transform.position.x > 20);
		Assert.True(!player.IsLeaning && player.IsSettling);
		Assert.InRange(player.transform.eulerAngles.z, 1f, 20f);
	}

	[Fact]
	public void G06_BikeHudCameraAndMotorObjectFollowTheBike()
	{
		CarSettingsGUI settings = Make<CarSettingsGUI>("Settings");
		settings.WeightSlider = Make<Slider>();
		settings.SpeedSlider = Make<Slider>();
		settings.RpmSlider = Make<Slider>();
		GameObject bike = new GameObject("Bike", typeof(BikeControl));
		Rigidbody body = bike.AddComponent<Rigidbody>();
		body.mass = 250;
		body.useGravity = false;
		body.velocity = new Vector3(0, 0, 25);
		BikeControl control = bike.GetComponent<BikeControl>();
		// Gear 3 is shown as 2.
		control.meta = 2; control.rpm = 3000; control.aceite = 50; control.Rpm = 4000; control.CurrentThrottle = 1; control.Drive.Gear = 3;
		control.Drive.MaxSpeed = 200; control.Drive.IdleRpm = 10;
		MotorObject motor = bike.AddComponent<MotorObject>();
		BikeGUI hud = bike.AddComponent<BikeGUI>();
		hud.NeedleImage = new GameObject("Needle", typeof(RectTransform)).AddComponent<Image>();
		hud.ThrottleBar = new GameObject("Bar", typeof(RectTransform)).AddComponent<Image>();
		hud.SpeedText = Make<Text>();
		hud.GearText = Make<Text>();
		BikeCamera cam = Make<BikeCamera>("Camera");
		cam.gameObject.AddComponent<Camera>();
		cam.FollowTarget = bike.transform;
		cam.LookAtTarget = Point("Look", 10, 0, 0);
		cam.CameraSpots = new[] { Point("Spot", 0, 5, 5) };
		Host.Step();
		// 25 m/s times 3.6 is 90.
		Assert.Equal("90", hud.SpeedText.text);
		Assert.Equal("2", hud.GearText.text);
		Assert.Equal(25f, hud.NeedleImage.rectTransform.eulerAngles.z, 1);
		Assert.Equal(0.5f, hud.ThrottleBar.rectTransform.localScale.x, 3);
		Assert.Equal(69f, cam.GetComponent<Camera>().fieldOfView, 1);
		Vector3 back = Quaternion.Euler(20, 0, 0) * Vector3.back;
		// The camera sits 1 up and 5 back along a 20 degree downward tilt from the bike.
		Near(bike.transform.position + Vector3.up + back * 5, cam.transform.position);
		Assert.Equal(1, motor.Tier);
		Assert.Equal(4000f, motor.BrakeForce);
		Assert.Equal(3f, motor.Weight);
		// Slider values are 250 of 3000 for mass, 100 of 120 for speed and 3000 of 13000 for rpm.
		Assert.Equal(250f / 3000, settings.WeightSlider.value, 3);
		Assert.Equal(100f / 120, settings.SpeedSlider.value, 3);
		Assert.Equal(3000f / 13000, settings.RpmSlider.value, 3);
		control.meta = 0;
		// Pressing c moves the camera to the first camera spot. With meta 0 the gear text becomes
		// the StringTable string.
		Host.SetKey("c", true);
		Host.Step();
		Host.SetKey("c", false);
		Assert.Equal(StringTable.GetString102(), hud.GearText.text);
		Near(cam.CameraSpots[0].position, cam.transform.position);
		// With LooK set, the camera faces the look target.
		control.LooK = true;
		Host.Step();
		Near((cam.LookAtTarget.position - cam.transform.position).normalized, cam.transform.forward);
	}

	[Fact]
	public void G07_BikeRiderFallsOffOnACrashAndRemounts()
	{
		GameObject bike = new GameObject("Bike", typeof(BikeControl), typeof(AudioSource));
		Rigidbody body = bike.AddComponent<Rigidbody>();
		body.isKinematic = true;
		body.velocity = new Vector3(0, 0, 20);
		BikeControl control = bike.GetComponent<BikeControl>();
		control.m_bRiderCenter = true;
		control.m_fAccel = 0.5f;
		control.m_cRider.m_cBody = Point("Seat", 0).gameObject;
		control.m_cRider.m_cBody.transform.parent = bike.transform;
		GameObject rider = new GameObject("Rider");
		rider.transform.parent = control.m_cRider.m_cBody.transform;
		rider.transform.localPosition = new Vector3(0, 1, 0);
		Rigidbody bone = Make<Rigidbody>("Bone", 0, 1, 0);
		bone.transform.parent = rider.transform;
		// The rider is inactive while BikeAnimation is added and set up, so it only wakes up after
		// SetActive(true).
		rider.SetActive(false);
		BikeAnimation anim = rider.AddComponent<BikeAnimation>();
		anim.BikeRoot = bike.transform;
		anim.RiderRoot = rider.transform;
		anim.GroundProbe = Point("Probe", 0, 0.5f, 1);
		anim.GroundProbe.parent = bike.transform;
		anim.DetachSound = bike.GetComponent<AudioSource>();
		anim.IkEnabled = true;
		anim.IkPoints = new BikeAnimation.IKPointsClass { LeftHand = Point("Grip", -0.3f, 1.2f, 0.8f) };
		rider.SetActive(true);
		Animator animator = rider.GetComponent<Animator>();
		Host.Step();
		// 20 m/s times 3.6 is 72. Direction takes m_fAccel as it is.
		Assert.Equal(72f, animator.GetFloat("Speed"), 1);
		Assert.Equal(0.5f, animator.GetFloat("Direction"));
		Assert.True(animator.GetBool("HandUp") && bone.isKinematic);
		Assert.Equal(anim.IkPoints.LeftHand.position, animator.ikPosition[(int)AvatarIKGoal.LeftHand]);
		// The wall ahead of the ground probe sets off the crash. The rider is unparented, the
		// ragdoll bone goes non-kinematic and the detach sound plays.
		GameObject wall = Make<BoxCollider>("Wall", 0, 0.5f, 1.6f).gameObject;
		Host.Step();
		Object.Destroy(wall);
		Assert.Null(rider.transform.parent);
		Assert.True(!animator.enabled && !bone.isKinematic && control.m_bDrop && anim.DetachSound.isPlaying);
		// Remounting comes between 4.8 s and 5.2 s after the crash, restoring the seat parent, the
		// local position and the kinematic bone.
		Host.Run(4.8f);
		Assert.Null(rider.transform.parent);
		Host.Run(0.4f);
		Assert.Same(control.m_cRider.m_cBody.transform, rider.transform.parent);
		Near(new Vector3(0, 1, 0), rider.transform.localPosition);
		Assert.True(animator.enabled && bone.isKinematic && !control.m_bDrop);
		// Dismount and Remount take effect at once, without waiting a step.
		anim.Dismount();
		Assert.Null(rider.transform.parent);
		anim.Remount();
		Assert.Same(control.m_cRider.m_cBody.transform, rider.transform.parent);
		// HandUp follows m_bRiderCenter.
		control.m_bRiderCenter = false;
		Host.Run(0.3f);
		Assert.False(animator.GetBool("HandUp"));
	}
}
