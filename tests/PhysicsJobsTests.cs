using System.Linq;
using App.Text;
using UnityEngine;
using VehiclePhysics;
using Xunit;

public class PhysicsJobsTests : PlayerTest
{
	static Rigidbody Body(string name = "Body", float x = 0, float y = 0, float z = 0)
	{
		// Gravity is off so that only forces from the component under test change the velocity.
		Rigidbody body = Make<Rigidbody>(name, x, y, z);
		body.useGravity = false;
		return body;
	}

	/// <summary>
	/// The position is local to the parent, so it moves and rotates with the body.
	/// </summary>
	static Transform Child(Component parent, string name, float x, float y, float z)
	{
		Transform t = new GameObject(name).transform;
		t.parent = parent.transform;
		t.localPosition = new Vector3(x, y, z);
		return t;
	}

	static BoxCollider Box(string name, float x, float y, float z, Vector3 size)
	{
		BoxCollider box = Make<BoxCollider>(name, x, y, z);
		box.size = size;
		return box;
	}

	[Fact]
	public void D01_BoatEnginePushesTheParentBodyAtItsPosition()
	{
		Rigidbody body = Body();
		Child(body, "Engine", 1, 0, 0).gameObject.AddComponent<BoatEngine>();
		Host.Step();
		// The engine sits at x = 1, off the centre line. Its push gives 2 m/s forward in one step
		// and a negative yaw spin.
		Near(new Vector3(0, 0, 2), body.velocity);
		Assert.True(body.angularVelocity.y < -1f);
	}

	[Fact]
	public void D02_BoatStartSetsCentreOfMassFromAnchor()
	{
		Rigidbody body = Body();
		Boat boat = body.gameObject.AddComponent<Boat>();
		boat.CenterOfMassAnchor = Child(body, "Anchor", 0, -0.5f, 0.3f);
		Host.Step();
		Assert.Same(body, boat.Body);
		// The centre of mass equals the anchor's local position.
		Near(new Vector3(0, -0.5f, 0.3f), body.centerOfMass);
	}

	[Fact]
	public void D03_BasicBoatThrustsUprightsAndSetsAudio()
	{
		Rigidbody body = Body();
		// The 30 degree roll lets the test see the uprighting torque as negative angular z.
		body.transform.rotation = Quaternion.Euler(0, 0, 30);
		BasicBoat boat = body.gameObject.AddComponent<BasicBoat>();
		boat.CenterOfMassAnchor = Child(body, "Anchor", 0, 0, 0);
		boat.ThrustTransform = Child(body, "Thrust", 0, 0, -2);
		boat.EngineAudio = body.gameObject.AddComponent<AudioSource>();
		boat.HullAudio = body.gameObject.AddComponent<AudioSource>();
		// Both input axes are held at full so thrust, steering and audio all react in the first
		// step.
		Host.SetAxis(StringTable.GetString109(), 1);
		Host.SetAxis(StringTable.GetString98(), 1);
		Host.Step();
		Assert.Equal(3f, Vector3.Dot(body.velocity, body.transform.forward), 2);
		Assert.True(Vector3.Dot(body.velocity, body.transform.right) < 0);
		Assert.True(body.angularVelocity.z < 0);
		// Engine pitch starts at 1 and rises to 1.2 on the next step. Hull volume goes from 0.6 to
		// 1.
		Assert.Equal(1f, boat.EngineAudio.pitch, 3);
		Assert.Equal(0.6f, boat.HullAudio.volume, 2);
		Host.Step();
		Assert.Equal(1.2f, boat.EngineAudio.pitch, 1);
		Assert.Equal(1f, boat.HullAudio.volume, 3);
	}

	[Fact]
	public void D04_BuoyancyLiftsSubmergedPointsAndReadsWaterLevel()
	{
		WaterLevel water = Make<WaterLevel>("Water");
		water.Height = 10;
		// With water at height 10, the 4 x 2 x 8 hull at the origin is fully submerged at every
		// sample.
		Buoyancy b = Box("Hull", 0, 0, 0, new Vector3(4, 2, 8)).gameObject.AddComponent<Buoyancy>();
		b.SamplesPerAxis = 3;
		Rigidbody body = b.gameObject.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.mass = 1000;
		Host.Step();
		Assert.Equal(0.3924f, body.velocity.y, 3);
		b.SendMessage("OnDrawGizmos");
		Assert.Equal(16, Gizmos.drawn.Count(d => d.StartsWith("line")));
		Host.Step();
		Assert.Equal(0.7722f, body.velocity.y, 3);
		water.Height = -100;
		// Both objects survive the level load, so the buoyancy must read the changed water height
		// afterwards.
		Object.DontDestroyOnLoad(water.gameObject);
		Object.DontDestroyOnLoad(b.gameObject);
		Application.LoadLevel(1);
		Host.Step();
		Assert.Equal(-100f, b.WaterHeight);
		// With water at -100 no point is submerged, so the velocity keeps its earlier value.
		Assert.Equal(0.7722f, body.velocity.y, 3);
		water.Height = 10;
		Buoyancy buoy = Make<Buoyancy>("Buoy");
		(buoy.UseMeshSampling, buoy.SamplesPerAxis, buoy.transform.localScale) = (true, 3, Vector3.one * 0.5f);
		Host.Step();
		Gizmos.drawn.Clear();
		buoy.SendMessage("OnDrawGizmos");
		Assert.Equal(16, Gizmos.drawn.Count(d => d.StartsWith("line")));
	}

	[Fact]
	public void D05_BotHoverPointsLiftByHitDistance()
	{
		// The ground top is at y 9, so the probe under the bot at y 10 hits at distance 1, within
		// rayLength 4.
		Box("Ground", 0, 8.5f, 0, new Vector3(10, 1, 10));
		Rigidbody body = Body("Bot", 0, 10, 0);
		body.drag = 2;
		Bot bot = body.gameObject.AddComponent<Bot>();
		bot.forwardForce = 100; bot.rayLength = 4; bot.massBonus = 1; bot.minimumHeight = 5;
		// The point at x = 20 is past the 10-wide ground and gets no hit. The one-sided lift makes
		// the body roll.
		bot.hoverPoints = new[] { Child(body, "Over", -1, 0, 0), Child(body, "Off", 20, 0, 0) };
		Host.Step();
		Assert.Equal(0.06f, body.velocity.y, 4);
		Assert.True(body.angularVelocity.z != 0);
		Assert.Equal(0f, body.drag);
		// Raising minimumHeight to 20 restores the drag of 2 that was cleared at minimumHeight 5.
		bot.minimumHeight = 20;
		Host.Step();
		Assert.Equal(2f, body.drag);
	}

	[Fact]
	public void D06_VehicleNitroHoldAndTapPushBelowMaxSpeed()
	{
		Rigidbody body = Body();
		// Yawed 90 degrees, the body's forward points along +x.
		body.transform.rotation = Quaternion.Euler(0, 90, 0);
		VehicleNitro nitro = body.gameObject.AddComponent<VehicleNitro>();
		Host.SetKey(KeyCode.N, true);
		Host.Step();
		Near(new Vector3(0.2f, 0, 0), body.velocity);
		// At 60 m/s no nitro push is added, so the push only works below the maximum speed.
		body.velocity = new Vector3(60, 0, 0);
		Host.Step();
		Near(new Vector3(60, 0, 0), body.velocity);
		body.velocity = Vector3.zero;
		nitro.CurrentMode = VehicleNitro.Mode.Tap;
		// In Tap mode the key is released and pressed again to make a fresh press.
		Host.SetKey(KeyCode.N, false);
		Host.SetKey(KeyCode.N, true);
		Host.Step();
		Host.Step();
		Near(new Vector3(10, 0, 0), body.velocity);
	}

	[Fact]
	public void D07_RigidbodyImpulseAddsVelocityAlongNormalisedDirection()
	{
		RigidbodyImpulse impulse = Make<RigidbodyImpulse>();
		impulse.GetComponent<Rigidbody>().useGravity = false;
		// Direction (3, 4, 0) normalises to (0.6, 0.8, 0). The result, 6 times that, is (3.6, 4.8,
		// 0).
		impulse.direction = new Vector3(3, 4, 0);
		// The first step runs before the key is pressed, so setup is done before any impulse.
		Host.Step();
		Host.SetKey(KeyCode.E, true);
		Host.Step();
		Host.Step();
		Near(new Vector3(3.6f, 4.8f, 0), impulse.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void D08_ExplosiveDetonatesByTimerAndCollision()
	{
		BoxCollider nearBox = Box("Near", 3, 0, 0, Vector3.one);
		Health near = nearBox.gameObject.AddComponent<Health>();
		Rigidbody pushed = nearBox.gameObject.AddComponent<Rigidbody>();
		BoxCollider blast = Box("Blast", -3, 0, 0, Vector3.one);
		blast.tag = "Blast";
		Rigidbody kept = blast.gameObject.AddComponent<Rigidbody>();
		pushed.useGravity = kept.useGravity = false;
		pushed.mass = 1000;
		Health far = Box("Far", 50, 0, 0, Vector3.one).gameObject.AddComponent<Health>();
		Shake shake = Make<Camera>("Cam", 0, 5, 0).gameObject.AddComponent<Shake>();
		Make<Camera>("FarCam", 100, 0, 0);
		Rigidbody body = Body("Bomb");
		body.velocity = new Vector3(0, 0, 10);
		body.isKinematic = true;
		Explosive bomb = body.gameObject.AddComponent<Explosive>();
		bomb.Radius = 10; bomb.Damage = 30; bomb.ForceMultiplier = 5; bomb.DetonateDelay = 1;
		bomb.ExplosionEffect = Host.Prefab("Fx", typeof(Explode));
		// With a delay of 1 s nothing happens at 0.9 s. By 1.1 s the bomb is gone.
		Host.Run(0.9f);
		Assert.Equal(100, near.Hitpoints);
		Host.Run(0.2f);
		Assert.False(bomb);
		// Near, 3 away, is inside radius 10 and loses 30. Far, 50 away, is outside and is
		// untouched.
		Assert.Equal(70, near.Hitpoints);
		Assert.Equal(100, far.Hitpoints);
		Assert.True(pushed.velocity.x > 0);
		// The body tagged Blast is never pushed.
		Assert.Equal(Vector3.zero, kept.velocity);
		Explode fx = Object.FindObjectOfType<Explode>();
		// The effect inherits the bomb's velocity even though the bomb is kinematic, and also
		// copies its damage.
		Near(new Vector3(0, 0, 10), fx.initialVelocity);
		Assert.Equal(30, fx.damage);
		Assert.NotEqual(new Vector3(0, 5, 0), shake.transform.localPosition);

		Explosive mine = Make<Explosive>("Mine");
		mine.Mode = Explosive.Detonation.OnCollision; mine.DetonateOnStart = false;
		mine.Radius = 10; mine.Damage = 30; mine.ForceMultiplier = 5;
		float speed = pushed.velocity.magnitude;
		// A hit on the Blast-tagged collider does not set off a collision mine. The hit on nearBox
		// does, taking 70 down to 40.
		mine.SendMessage("OnCollisionEnter", new Collision { collider = blast });
		Host.Step();
		Assert.True(mine);
		mine.SendMessage("OnCollisionEnter", new Collision { collider = nearBox });
		Host.Step();
		Assert.False(mine);
		Assert.Equal(40, near.Hitpoints);
		Assert.True(pushed.velocity.magnitude > speed);
		Assert.Equal(Vector3.zero, kept.velocity);
	}

	[Fact]
	public void D09_ExplodeScattersFragmentsThenCleansUp()
	{
		GameObject bit = Host.Prefab("Bit", typeof(Rigidbody), typeof(Explosive));
		bit.GetComponent<Rigidbody>().useGravity = false;
		bit.GetComponent<Explosive>().DetonateOnStart = false;
		Explode e = Make<Explode>("Blast", 10, 0, 0);
		e.fragmentPrefab = bit; e.fragmentCount = 4; e.maxFragmentSize = 3; e.explosionForce = 50; e.destroyDelay = 2;
		e.initialVelocity = new Vector3(0, 10, 0); e.damage = 7;
		Host.Step();
		Explosive[] bits = Object.FindObjectsOfType<Explosive>();
		Assert.Equal(4, bits.Length);
		foreach (Explosive b in bits)
		{
			// Removing the shared (0, 5, 0) leaves the outward push. The position is backed off by
			// one 0.02 s step of travel.
			Vector3 v = b.GetComponent<Rigidbody>().velocity, push = v - new Vector3(0, 5, 0);
			Vector3 from = b.transform.position - v * 0.02f - e.transform.position;
			Assert.InRange(b.transform.localScale.x, 1f, 3f);
			Assert.Equal(b.transform.localScale.x, b.transform.localScale.y);
			Assert.Equal(7, b.Damage);
			// The push must be parallel to, and point the same way as, the offset from the blast
			// centre.
			Assert.True(Vector3.Cross(push, from).magnitude < 0.01f * push.magnitude * from.magnitude + 0.001f);
			Assert.True(Vector3.Dot(push, from) >= 0);
		}
		Assert.Contains(bits, b => b.GetComponent<Rigidbody>().velocity.magnitude > 6);
		// The blast object lives for destroyDelay, 2 s. Its fragments outlive it and are gone by 5
		// s.
		Host.Run(1.9f);
		Assert.True(e);
		Host.Run(0.2f);
		Assert.False(e);
		Assert.Equal(4, Object.FindObjectsOfType<Explosive>().Length);
		Host.Run(3f);
		Assert.Empty(Object.FindObjectsOfType<Explosive>());
	}

	[Fact]
	public void D10_GenericBulletMarksTheHitAndExpires()
	{
		BoxCollider wall = Box("Wall", 0, 0, 5, Vector3.one);
		Assert.True(Physics.Raycast(Vector3.zero, Vector3.forward, out RaycastHit hit));
		GenericBullet bullet = Make<GenericBullet>("Bullet");
		bullet.Hit = hit; bullet.Lifetime = 1;
		bullet.ImpactEffect = Host.Prefab("Mark");
		Host.Step();
		Transform mark = wall.transform.GetChild(0);
		// The wall's near face is at z 4.5. The mark sits 0.1 in front of it, facing back along
		// the hit normal.
		Near(new Vector3(0, 0, 4.4f), mark.position);
		Near(Vector3.back, mark.forward);
		Host.Run(0.9f);
		Assert.True(bullet);
		Host.Run(0.2f);
		Assert.False(bullet);
	}

	[Fact]
	public void D11_MissileGuidanceFliesToTargetSplitsAndDrawsIcon()
	{
		Camera cam = Make<Camera>("Cam");
		cam.tag = "MainCamera";
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(0, 0, 50);
		Rigidbody body = Body("Missile");
		body.transform.rotation = Quaternion.Euler(0, 90, 0);
		MissileGuidance m = body.gameObject.AddComponent<MissileGuidance>();
		Explosive ex = body.gameObject.AddComponent<Explosive>();
		ex.DetonateOnStart = ex.ShakeCamera = false;
		m.Target = target; m.Seeker = cam.transform; m.IconRange = 100;
		m.TargetIcon = new Texture2D { width = 64, height = 64 };
		Host.Step();
		// On the first step the missile has no velocity yet. It speeds past 50 within 0.3 s.
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.Equal(20.8f, GUI.textures.Single().position.width, 2);
		Host.Run(0.3f);
		Assert.True(body.velocity.magnitude > 50);
		Assert.True(Vector3.Angle(body.transform.forward, target.transform.position - body.position) < 45);
		Host.Run(2f);
		Assert.False(m);

		GameObject bomb = Host.Prefab("Bomb", typeof(Rigidbody), typeof(MissileGuidance), typeof(Explosive));
		bomb.GetComponent<Explosive>().DetonateOnStart = false;
		Rigidbody carrier = Body("Carrier", 0, 100, 0);
		MissileGuidance c = carrier.gameObject.AddComponent<MissileGuidance>();
		carrier.gameObject.AddComponent<Explosive>().Damage = 40;
		// The carrier spawns one missile per spawn point. With MaxTargetCount 1, both chase the
		// first enemy.
		c.SpawnOnStart = true; c.SpawnPrefab = bomb; c.MaxTargetCount = 1; c.TargetTags = new[] { "Enemy" }; c.Seeker = cam.transform;
		c.SpawnPoints = new[] { Child(carrier, "L", -1, 0, 0), Child(carrier, "R", 1, 0, 0) };
		GameObject[] enemies = { new GameObject("E1") { tag = "Enemy" }, new GameObject("E2") { tag = "Enemy" } };
		foreach (GameObject enemy in enemies) enemy.transform.position = new Vector3(0, 100, 900);
		Host.Run(0.6f);
		Assert.False(c);
		MissileGuidance[] subs = Object.FindObjectsOfType<MissileGuidance>();
		Assert.Equal(2, subs.Length);
		Assert.All(subs, s => Assert.Same(enemies[0], s.Target));
		// Spawned missiles inherit the carrier's damage and seeker.
		Assert.All(subs, s => Assert.Equal(40, s.GetComponent<Explosive>().Damage));
		Assert.All(subs, s => Assert.Same(cam.transform, s.Seeker));
		MissileGuidance fast = Body("Fast").gameObject.AddComponent<MissileGuidance>();
		// Over 0.2 s of 0.01 s steps, InitialSpeed grows by 150.
		Host.Run(0.2f, 0.01f);
		float speed = fast.InitialSpeed;
		Host.Run(0.2f, 0.01f);
		Assert.Equal(speed + 150, fast.InitialSpeed, 1);
	}

	static Collision Crash(float speed, Collider own, params Collider[] others)
	{
		// The last collider is reported as the hit collider, and every collider gets a contact
		// against own.
		return new Collision { collider = others[^1], relativeVelocity = new Vector3(0, 0, speed),
			contacts = others.Select(o => new ContactPoint { thisCollider = own, otherCollider = o }).ToArray() };
	}

	[Fact]
	public void D12_CollisionSoundPlaysByImpactSpeedInTheNextWindow()
	{
		Rigidbody body = Body("Car");
		BoxCollider own = body.gameObject.AddComponent<BoxCollider>();
		collisionSound sound = body.gameObject.AddComponent<collisionSound>();
		AudioClip crash = new AudioClip(), heavy = new AudioClip();
		sound.CrashSounds = new[] { crash };
		sound.HeavyCrashSounds = new[] { heavy };
		Collider wall = Box("Wall", 0, 0, 5, Vector3.one), wheel = Make<WheelCollider>("Wheel");
		Host.Step();
		AudioSource audio = sound.GetComponent<AudioSource>();
		// The first contact is a wheel collider. The sound plays only in the next window, not on
		// the following step.
		sound.SendMessage("OnCollisionEnter", Crash(30, own, wheel, wall));
		Host.Step();
		Assert.False(audio.isPlaying);
		Host.Run(0.2f);
		Assert.True(audio.isPlaying);
		Assert.Same(crash, audio.clip);
		Assert.Equal(0.525f, audio.volume, 3);
		sound.SendMessage("OnCollisionEnter", Crash(20, own, wall, wall));
		Host.Run(0.2f);
		Assert.Equal(0.65f, audio.volume, 3);
		sound.SendMessage("OnCollisionEnter", Crash(60, own, wall, wall));
		Host.Run(0.2f);
		// At 60 the heavy crash clip is chosen, at full volume.
		Assert.Same(heavy, audio.clip);
		Assert.Equal(1f, audio.volume);
	}

	[Fact]
	public void D13_CarCameraFollowsFlatVelocityAndStopsAtObstacles()
	{
		Rigidbody car = Body("Car");
		// Only the flat part (24, 0, 0) steers the camera, so it faces +x from (-7, 1, 0).
		car.velocity = new Vector3(24, 18, 0);
		car.isKinematic = true;
		carCamera follow = Make<Camera>("Cam").gameObject.AddComponent<carCamera>();
		follow.CarTransform = car.transform;
		Host.Step();
		Assert.Equal(52.5f, follow.GetComponent<Camera>().fieldOfView, 2);
		Near(new Vector3(-7, 1, 0), follow.transform.position);
		Near(Vector3.right, follow.transform.forward);
		// The wall's back face is at x -3.5, so the camera stops there instead of at -7.
		Box("Wall", -4, 1, 0, new Vector3(1, 4, 4));
		Host.Step();
		Near(new Vector3(-3.5f, 1, 0), follow.transform.position);
	}

	[Fact]
	public void D14_OrbitCameraOrbitsZoomsBoostsAndPullsIn()
	{
		Transform target = new GameObject("Target").transform;
		OrbitCamera orbit = Make<OrbitCamera>("Cam", 0, 0, -1.5f);
		orbit.TargetTransform = target;
		orbit.HorizontalSpeed = 100;
		// The wall's near face is at z -0.75, so the camera at -1.5 is pulled in to distance 0.75.
		BoxCollider wall = Box("Wall", 0, 0, -1, new Vector3(10, 10, 0.5f));
		Host.SetMouseButton(0, true);
		Host.SetAxis(StringTable.GetString78(), 1);
		Host.SetAxis(StringTable.GetString80(), -1);
		Host.Step();
		Assert.Equal(3f, orbit.transform.eulerAngles.y, 2);
		Near(Quaternion.Euler(0, 3, 0) * new Vector3(0, 0, -0.75f), orbit.transform.position);
		wall.enabled = false;
		Host.SetMouseButton(0, false);
		Host.SetAxis(StringTable.GetString78(), 0);
		Host.SetAxis(StringTable.GetString80(), 0);
		Host.Run(5f);
		float yaw = orbit.transform.eulerAngles.y;
		// Holding LeftShift makes the camera auto-rotate and sets ZoomSpeed to BoostSpeed.
		// Releasing it resets ZoomSpeed to 1.
		Host.SetKey(KeyCode.LeftShift, true);
		Host.Run(0.5f);
		Assert.True(orbit.IsAutoRotating);
		Assert.Equal(orbit.BoostSpeed, orbit.ZoomSpeed);
		Assert.True(Mathf.DeltaAngle(yaw, orbit.transform.eulerAngles.y) > 10);
		Host.SetKey(KeyCode.LeftShift, false);
		Host.Step();
		Assert.False(orbit.IsAutoRotating);
		Assert.Equal(1f, orbit.ZoomSpeed);
		// One press and release of this key turns auto-rotation back on.
		Host.SetKey(StringTable.GetString77(), true);
		Host.Step();
		Host.SetKey(StringTable.GetString77(), false);
		Host.Step();
		Assert.True(orbit.IsAutoRotating);
	}
}
