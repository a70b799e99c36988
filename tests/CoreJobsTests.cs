using System.Linq;
using App.Text;
using EvveNix;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the scene through Host.Step and Host.Run, so timed behaviour is checked against
/// simulated time and no real clock is involved.
/// </summary>
public class CoreJobsTests : PlayerTest
{
	[Fact]
	public void A01_GamePlayerIsTheTaggedObjectUntilItIsDestroyed()
	{
		// Game.player resolves by the tag from StringTable.GetString100(). The second identical
		// assert checks that repeated reads return the same object.
		GameObject first = new GameObject("Player") { tag = StringTable.GetString100() };
		Assert.Same(first, Game.player);
		Assert.Same(first, Game.player);
		Object.Destroy(first);
		// The step lets the deferred Destroy take effect, so Game.player has to resolve again to
		// the newly tagged object.
		Host.Step();
		GameObject second = new GameObject("Player2") { tag = StringTable.GetString100() };
		Assert.Same(second, Game.player);
	}

	[Fact]
	public void A02_GameSettingsStoreValuesUnderAPersistentRoot()
	{
		// Clearing Initialized makes GameSettings set itself up again. The second Set on "car"
		// overwrites the first, and an unknown key reads as null.
		GameSettings.Initialized = false;
		GameSettings.Set("car", 1);
		GameSettings.Set("car", 2);
		Assert.Equal(2, GameSettings.Get("car"));
		Assert.Null(GameSettings.Get("missing"));
		GameObject root = GameSettings.PersistentRoot;
		GameSettings.Remove("car");
		Assert.Null(GameSettings.Get("car"));
		Assert.Same(root, GameSettings.PersistentRoot);
		// Assert.True(root) relies on Unity's bool conversion, which is false for destroyed
		// objects. The root has to survive a level load.
		Application.LoadLevel(1);
		Assert.True(root);
	}

	[Fact]
	public void A03_DieTimerDestroysAfterLifetime()
	{
		DieTimer timer = Make<DieTimer>();
		timer.lifetime = 1f;
		// 0.9 s is under the 1 s lifetime, so the object is still alive. 0.9 + 0.2 = 1.1 s is past
		// it.
		Host.Run(0.9f);
		Assert.True(timer.gameObject);
		Host.Run(0.2f);
		Assert.False(timer.gameObject);
	}

	[Fact]
	public void A04_DestroyAfterSumsUpdateTime()
	{
		destroyAfter d = Make<destroyAfter>();
		d.Lifetime = 0.5f;
		// 0.4 s is under 0.5. 0.4 + 0.2 = 0.6 s is past it.
		Host.Run(0.4f);
		Assert.True(d.gameObject);
		Host.Run(0.2f);
		Assert.False(d.gameObject);
	}

	[Fact]
	public void A05_AutoDisableSwitchesOffAfterDelayAndDeactivationCancels()
	{
		GameObject go = new GameObject("Panel");
		go.SetActive(false);
		go.AddComponent<AutoDisable>().DelaySeconds = 0.5f;
		go.SetActive(true);
		// Deactivating after 0.2 s cancels the countdown and re-enabling restarts it. 0.4 s after
		// the restart it is still on. Had the first countdown survived, 0.2 + 0.4 = 0.6 s would
		// already have switched it off.
		Host.Run(0.2f);
		go.SetActive(false);
		go.SetActive(true);
		Host.Run(0.4f);
		Assert.True(go.activeSelf);
		Host.Run(0.2f);
		Assert.False(go.activeSelf);
	}

	[Fact]
	public void A06_ObjectSpinnerTurnsAboutForward()
	{
		ObjectSpinner spinner = Make<ObjectSpinner>();
		Host.Run(1f);
		// 50 degrees after 1 s means a spin of 50 degrees per second about z.
		Assert.Equal(50f, spinner.transform.eulerAngles.z, 1);
	}

	[Fact]
	public void A07_RotateAroundOrbitsTheOrigin()
	{
		RotateAround orbit = Make<RotateAround>("Moon", 10);
		Host.Run(1f);
		// The moon starts at x = 10. After turning 10 degrees about up in 1 s it sits at
		// (10·cos10°, 0, −10·sin10°) = (9.848, 0, −1.736).
		Near(new Vector3(9.848f, 0, -1.736f), orbit.transform.position);
	}

	[Fact]
	public void A08_BillboardFacesTheMainCamera()
	{
		Make<Camera>("Camera", 0, 5, -10).tag = "MainCamera";
		BillboardParticle particle = Make<BillboardParticle>("Particle", 2);
		Host.Step();
		// The camera is at (0,5,−10) and the particle at (2,0,0), so the particle's forward must
		// point along (−2,5,−10).
		Near(new Vector3(-2, 5, -10).normalized, particle.transform.forward);
	}

	[Fact]
	public void A09_RearLookAtPointsAwayFromTarget()
	{
		Transform car = new GameObject("Car").transform;
		// The check is in the car's local space, so the 90° yaw cancels out. Mirror to target is
		// (0,0,3). Facing away gives (0,0,−3), and adding the (1,0,0) offset gives (1,0,−3).
		car.rotation = Quaternion.Euler(0, 90, 0);
		RearLookAt mirror = Make<RearLookAt>("Mirror");
		mirror.transform.parent = car;
		mirror.transform.localPosition = new Vector3(0, 1, 0);
		mirror.LookTarget = new GameObject("Target").transform;
		mirror.LookTarget.parent = car;
		mirror.LookTarget.localPosition = new Vector3(0, 1, 3);
		mirror.LookOffset = new Vector3(1, 0, 0);
		Host.Step();
		Near(new Vector3(1, 0, -3).normalized, mirror.transform.localRotation * Vector3.forward);
	}

	[Fact]
	public void A10_SmoothCameraEasesTowardTarget()
	{
		SmoothCamera cam = Make<SmoothCamera>("Camera");
		// With no target the camera stays at the origin, and the step must not throw.
		Host.Step();
		Near(Vector3.zero, cam.transform.position);
		cam.Target = new GameObject("Target").transform;
		cam.Target.position = new Vector3(10, 0, 0);
		cam.Target.rotation = Quaternion.Euler(0, 90, 0);
		Host.Step();
		// One step covers only part of the way: 0.1 to 1 of the 10 units, and 1 to 10 of the 90
		// degrees.
		Assert.InRange(cam.transform.position.x, 0.1f, 1f);
		Assert.InRange(cam.transform.eulerAngles.y, 1f, 10f);
		Host.Run(10f);
		Near(cam.Target.position, cam.transform.position, 0.1f);
	}

	[Fact]
	public void A11_RestoreQualityAppliesTheSavedLevel()
	{
		// Without a saved "quality_level" the level is left as it was. After saving 1, a new
		// RestoreQuality applies it on its first step.
		int start = QualitySettings.GetQualityLevel();
		Make<RestoreQuality>();
		Host.Step();
		Assert.Equal(start, QualitySettings.GetQualityLevel());
		PlayerPrefs.SetInt("quality_level", 1);
		Make<RestoreQuality>();
		Host.Step();
		Assert.Equal(1, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void A12_LevelHelperFollowsLevelsAndGoesOnLevelZero()
	{
		LevelHelper helper = Make<LevelHelper>("Helper");
		// Helper and Levels survive the load and Other does not. The helper copies the Levels
		// position (5,0,7), and loading level 0 removes the helper one step later.
		Object.DontDestroyOnLoad(helper.gameObject);
		GameObject levels = new GameObject("Levels");
		levels.transform.position = new Vector3(5, 0, 7);
		Object.DontDestroyOnLoad(levels);
		GameObject other = new GameObject("Other");
		Application.LoadLevel(2);
		Assert.False(other);
		Near(new Vector3(5, 0, 7), helper.transform.position);
		Application.LoadLevel(0);
		Host.Step();
		Assert.False(helper);
	}

	[Fact]
	public void A13_HealthDiesOnceWithItsEffect()
	{
		Health health = Make<Health>("Tank", 3, 0, 4);
		health.DeathEffect = Host.Prefab("Boom");
		// 60 damage leaves 40, so health starts at 100. Going to −10 and then −20 must still spawn
		// exactly one effect, placed at the tank's (3,0,4).
		health.TakeDamage(60);
		Assert.Equal(40, health.Hitpoints);
		health.TakeDamage(50);
		health.TakeDamage(10);
		GameObject[] effects = Object.FindObjectsOfType<GameObject>().Where(g => g.name == "Boom(Clone)").ToArray();
		Assert.Single(effects);
		Near(new Vector3(3, 0, 4), effects[0].transform.position);
		Host.Step();
		Assert.False(health.gameObject);
	}

	[Fact]
	public void A14_ShakeMovesForDurationAndRestarts()
	{
		Shake shake = Make<Shake>("Camera");
		shake.Duration = 0.5f;
		Host.Step();
		// The shake runs 0.3 s of its 0.5 s. Restarting resets the clock, so 0.4 s later it is
		// still moving. After another 0.3 s it has ended and rests at zero.
		shake.StartShaking();
		Host.Run(0.3f);
		Assert.NotEqual(Vector3.zero, shake.transform.localPosition);
		shake.StartShaking();
		Host.Run(0.4f);
		Vector3 before = shake.transform.localPosition;
		Host.Step();
		Assert.NotEqual(before, shake.transform.localPosition);
		Host.Run(0.3f);
		before = shake.transform.localPosition;
		Host.Run(0.2f);
		Assert.Equal(before, shake.transform.localPosition);
		Assert.Equal(Vector3.zero, before);
	}

	[Fact]
	public void A15_WiggleUIJumpsWithinItsRanges()
	{
		// The label starts at local (100,50). No jump happens in the first 0.1 s, and every 0.16 s
		// it jumps to a new spot within ±15 units and ±20 degrees.
		WiggleUI wiggle = Make<WiggleUI>("Label", 100, 50);
		Host.Run(0.1f);
		Near(new Vector3(100, 50, 0), wiggle.transform.localPosition);
		for (int i = 0; i < 5; i++)
		{
			Vector3 before = wiggle.transform.localPosition;
			Host.Run(0.16f);
			Vector3 offset = wiggle.transform.localPosition - new Vector3(100, 50, 0);
			Assert.NotEqual(before, wiggle.transform.localPosition);
			Assert.InRange(offset.x, -15f, 15f);
			Assert.InRange(offset.y, -15f, 15f);
			float angle = wiggle.transform.localEulerAngles.z;
			// eulerAngles.z reads 0..360, so values above 180 are mapped to negative angles first.
			Assert.InRange(angle > 180 ? angle - 360 : angle, -20f, 20f);
		}
	}

	[Fact]
	public void A16_SpawnerFillsUpToMaxAmount()
	{
		GameObject prefab = Host.Prefab("Rock");
		prefab.tag = "Rock";
		// The spawner sits at (50,0,50). With radius 5 every rock lands within 45..55 on x and z.
		Spawner spawner = Make<Spawner>("Spawner", 50, 0, 50);
		spawner.prefab = prefab;
		spawner.maxAmount = 3;
		spawner.maxInterval = 1;
		spawner.maxRadius = 5;
		spawner.maxScale = 3;
		Host.Run(5f);
		GameObject[] rocks = GameObject.FindGameObjectsWithTag("Rock");
		Assert.Equal(3, rocks.Length);
		foreach (GameObject rock in rocks)
		{
			Assert.Same(spawner.transform, rock.transform.parent);
			Assert.InRange(rock.transform.position.x, 45f, 55f);
			Assert.InRange(rock.transform.position.z, 45f, 55f);
			// With maxScale 3 only scales 1 and 2 appear, so the upper bound is never produced.
			Assert.Contains(rock.transform.localScale.x, new[] { 1f, 2f });
		}
	}

	[Fact]
	public void A17_PlayerSpawnerSpawnsAndLocksCursor()
	{
		PlayerSpawner spawner = Make<PlayerSpawner>();
		spawner.prefab = Host.Prefab("Mech");
		Host.Step();
		Assert.NotNull(GameObject.Find("Mech(Clone)"));
		// Spawning locks the cursor. A mouse button 0 press locks it again after it was released.
		Assert.True(Screen.lockCursor);
		Screen.lockCursor = false;
		Host.SetMouseButton(0, true);
		Host.Step();
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void A18_RemoveFarObjectGoesWhenPlayerIsFar()
	{
		Transform player = new GameObject("Player") { tag = StringTable.GetString100() }.transform;
		RemoveFarObject tile = Make<RemoveFarObject>("Tile", 0, 0, 100);
		Host.Step();
		Assert.True(tile);
		// At 100 units away the tile stays. At 200 units, from z = −100 to z = 100, it is removed.
		player.position = new Vector3(0, 0, -100);
		Host.Step();
		Assert.False(tile);
	}

	[Fact]
	public void A19_TrafficRacerCameraKeepsFollowDistance()
	{
		Transform player = new GameObject("Player") { tag = StringTable.GetString100() }.transform;
		player.position = new Vector3(3, 0, 50);
		TrafficRacerCamera cam = Make<TrafficRacerCamera>("Camera", 0, 4, 0);
		Host.Step();
		// The player is at (3,0,50). The camera keeps x = 0 and its height of 4 and sits 5 units
		// behind: (0,4,45).
		Near(new Vector3(0, 4, 45), cam.transform.position);
	}

	[Fact]
	public void A20_WaypointStoreFillsRoutesAtStart()
	{
		WaypointStore store = Make<WaypointStore>();
		// Routes stay null until Start runs on the first step.
		Assert.Null(store.LaneRoutes);
		Host.Step();
		Assert.Equal(31, store.LaneRoutes[0].Count);
		Assert.Equal(7, store.AltRoutes[0].Count);
		// The lane route climbs from first to last point and the alt route descends.
		Assert.True(store.LaneRoutes[0][30].y > store.LaneRoutes[0][0].y);
		Assert.True(store.AltRoutes[0][6].y < store.AltRoutes[0][0].y);
	}

	[Fact]
	public void A21_WeaponControllerCyclesWithWrap()
	{
		Camera cam = Make<Camera>("Camera");
		cam.tag = "MainCamera";
		WeaponController controller = Make<WeaponController>();
		controller.Weapons = new[] { new GameObject("Gun"), new GameObject("Rifle"), new GameObject("Rocket") };
		Host.Step();
		cam.fieldOfView = 30;
		// From index 0 with three weapons, a positive scroll wraps back to 2 and a negative scroll
		// wraps forward to 0. A switch also resets the field of view to 60.
		Host.SetAxis("Mouse ScrollWheel", 1);
		Host.Step();
		Assert.Equal(2, controller.GetCurrentIndex());
		Assert.Equal(60f, cam.fieldOfView);
		Host.SetAxis("Mouse ScrollWheel", -1);
		Host.Step();
		Assert.Equal(0, controller.GetCurrentIndex());
		Assert.Equal(new[] { true, false, false }, controller.Weapons.Select(w => w.activeSelf));
	}

	[Fact]
	public void A22_TheStartRunsTheSceneAndPrintsWhatTheScriptsComputed()
	{
		var output = new System.IO.StringWriter();
		System.IO.TextWriter console = System.Console.Out;
		System.Console.SetOut(output);
		// The console is restored in finally, so a throwing entry point cannot leave later output
		// captured.
		try { System.Reflection.Assembly.Load("Example").EntryPoint.Invoke(null, null); }
		finally { System.Console.SetOut(console); }
		string[] lines = output.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(4, lines.Length);
		// lines[1] is not checked. The hitpoint values follow the 100 − 60 = 40 style damage rules
		// tested in A13.
		Assert.EndsWith("rocks 2 tank hitpoints 60", lines[0].Trim());
		Assert.EndsWith("rocks 4 tank hitpoints -20", lines[2].Trim());
		Assert.Equal("explosions: 1", lines[3].Trim());
	}
}
