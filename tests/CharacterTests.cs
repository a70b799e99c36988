using App.Text;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using Xunit;

public class CharacterTests : PlayerTest
{
	/// <summary>
	/// Parent is set before localPosition because the parent setter keeps the world pose, so the
	/// given coordinates end up relative to the parent.
	/// </summary>
	static Transform Child(Transform parent, string name, float x, float y, float z = 0)
	{
		Transform t = new GameObject(name).transform;
		t.parent = parent;
		t.localPosition = new Vector3(x, y, z);
		return t;
	}

	/// <summary>A Final IK biped with its bones; the hands carry HandPosers.</summary>
	static FullBodyBipedIK Rig(string name, float x = 0)
	{
		// Bones form a standing pose: feet at y=0, calves at 0.5, thighs at 0.9, pelvis at 1, and
		// hands at 1.4 and 0.5 to each side.
		FullBodyBipedIK ik = Make<FullBodyBipedIK>(name, x);
		BipedReferences r = ik.references;
		Transform t = ik.transform;
		r.pelvis = Child(t, "Pelvis", 0, 1);
		r.leftThigh = Child(t, "LThigh", -0.2f, 0.9f); r.leftCalf = Child(t, "LCalf", -0.2f, 0.5f); r.leftFoot = Child(t, "LFoot", -0.2f, 0);
		r.rightThigh = Child(t, "RThigh", 0.2f, 0.9f); r.rightCalf = Child(t, "RCalf", 0.2f, 0.5f); r.rightFoot = Child(t, "RFoot", 0.2f, 0);
		r.leftHand = Child(t, "LHand", -0.5f, 1.4f); r.leftHand.gameObject.AddComponent<HandPoser>();
		r.rightHand = Child(t, "RHand", 0.5f, 1.4f); r.rightHand.gameObject.AddComponent<HandPoser>();
		return ik;
	}

	static PlayerPoser Poser(Transform parent)
	{
		// The seat sits 0.5 above its parent. Foot targets are 1 ahead of the seat, and hand
		// targets are 0.6 ahead at height 0.8.
		PlayerPoser p = Child(parent, "Seat", 0, 0.5f).gameObject.AddComponent<PlayerPoser>();
		p.BodyTarget = Child(p.transform, "Body", 0, 0.3f); p.LeftFootTarget = Child(p.transform, "LF", -0.2f, 0, 1);
		p.RightFootTarget = Child(p.transform, "RF", 0.2f, 0, 1); p.LeftHandTarget = Child(p.transform, "LH", -0.3f, 0.8f, 0.6f);
		p.RightHandTarget = Child(p.transform, "RH", 0.3f, 0.8f, 0.6f);
		return p;
	}

	/// <summary>The on-foot player with the enter button (Activable 111), the manager and its cameras, and a car at x=5.</summary>
	static GTAController Scene(out FullBodyBipedIK ik, out CarObject car, out Button button)
	{
		button = Make<Button>("Enter");
		button.gameObject.AddComponent<Activable>().ActivationId = 111;
		button.transform.parent = Make<Canvas>("Canvas").transform;
		Make<AutoCam>("AutoCam"); Make<FixedCam>("FixedCam"); Make<GTAManager>("Manager");
		GTAController c = Make<GTAController>("Player");
		c.gameObject.AddComponent<PlayerObject>();
		c.gameObject.AddComponent<Rigidbody>().useGravity = false;
		ik = Rig("Character");
		ik.transform.parent = c.transform;
		ik.gameObject.AddComponent<Animator>(); ik.gameObject.AddComponent<AimIK>();
		car = Make<CarObject>("Car", 5);
		car.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 1, 4);
		Poser(car.transform);
		// One frame runs before returning, so each test starts from the state after the first
		// update.
		Host.Step();
		return c;
	}

	static GTAPedesterian Pedestrian(float x)
	{
		GTAPedesterian p = Make<GTAPedesterian>("Pedestrian", x);
		p.gameObject.AddComponent<Animator>(); p.gameObject.AddComponent<SphereCollider>();
		p.BodyTransform = Child(p.transform, "Spine", 0, 1.2f);
		return p;
	}

	[Fact]
	public void F01_GTAControllerTracksTriggersPunchesEntersCarsAndReachesForPedestrians()
	{
		GTAController c = Scene(out FullBodyBipedIK ik, out CarObject car, out Button button);
		c.blendCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
		// The near pedestrian stands 1 from the player and the far one 3; only the near one should
		// be hit by the punch.
		GTAPedesterian near = Pedestrian(1), far = Pedestrian(3);
		Assert.False(button.gameObject.activeSelf);
		c.SendMessage("OnTriggerEnter", far.GetComponent<Collider>());
		c.SendMessage("OnTriggerEnter", near.GetComponent<Collider>());
		Assert.False(button.gameObject.activeSelf);
		c.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		Assert.True(button.gameObject.activeSelf);
		Host.SetKey(KeyCode.P, true); Host.Step(); Host.SetKey(KeyCode.P, false);
		Animator anim = ik.GetComponent<Animator>();
		Assert.Equal(1f, anim.GetLayerWeight(1));
		Assert.True(anim.GetBool(StringTable.GetString214()));
		Assert.True(near.GetComponent<Animator>().GetBool("getHit"));
		Assert.False(far.GetComponent<Animator>().GetBool("getHit"));
		// With the linear 0-to-1 blend curve, a state at normalized time 2.25 gives the expected
		// reach weight of 0.25.
		Host.SetAnimatorState(anim, 1, StringTable.GetString212(), 2.25f);
		Host.Step();
		Near(near.BodyTransform.position, ik.solver.leftHandEffector.position);
		Assert.Equal(0.25f, ik.solver.leftHandEffector.positionWeight, 3);
		Near(near.transform.position, ik.GetComponent<AimIK>().solver.IKPosition);
		// The car trigger is never exited, so the button stays shown after the pedestrians leave.
		c.SendMessage("OnTriggerExit", near.GetComponent<Collider>());
		c.SendMessage("OnTriggerExit", far.GetComponent<Collider>());
		Assert.True(button.gameObject.activeSelf);
		// Entering the car hides and freezes the player and hands the character and the camera
		// target to the car.
		c.SendMessage("dotrigger");
		Assert.False(c.gameObject.activeSelf);
		Assert.Same(car.transform, ik.transform.parent);
		Assert.Same(car, GTAManager.Instance.CurrentTarget);
		Assert.True(c.GetComponent<Rigidbody>().isKinematic);
		Assert.False(button.gameObject.activeSelf);
	}

	[Fact]
	public void F02_GTAPedesterianGetHitFiresTheTrigger()
	{
		GTAPedesterian p = Pedestrian(0);
		Host.Step();
		Assert.False(p.GetComponent<Animator>().GetBool("getHit"));
		p.SendMessage("gethit");
		Assert.True(p.GetComponent<Animator>().GetBool("getHit"));
	}

	[Fact]
	public void F03_CarObjectDotriggerReleasesTheCharacterBesideTheCar()
	{
		GTAController c = Scene(out FullBodyBipedIK ik, out CarObject car, out Button button);
		c.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		c.SendMessage("dotrigger");
		Host.Step();
		car.dotrigger();
		IKSolverFullBodyBiped s = ik.solver;
		foreach (IKEffector e in new[] { s.bodyEffector, s.leftFootEffector, s.rightFootEffector, s.leftHandEffector, s.rightHandEffector })
		{
			Assert.Null(e.target);
			Assert.Equal(0f, e.positionWeight + e.rotationWeight);
		}
		foreach (Transform hand in new[] { ik.references.leftHand, ik.references.rightHand })
		{
			Assert.Null(hand.GetComponent<HandPoser>().poseRoot);
			Assert.Equal(0f, hand.GetComponent<HandPoser>().weight);
		}
		Assert.Same(c.transform, ik.transform.parent);
		// The car is at x=5, so the expected player position of 4.5 puts the player 0.5 to the
		// car's left.
		Near(Vector3.zero, ik.transform.localPosition);
		Assert.True(c.gameObject.activeSelf);
		Near(new Vector3(4.5f, 0, 0), c.transform.position);
		Assert.False(c.GetComponent<Rigidbody>().isKinematic);
		Assert.Same(c.GetComponent<PlayerObject>(), GTAManager.Instance.CurrentTarget);
	}

	[Fact]
	public void F04_PlayerPoserPinsBodyFeetAndHandsToTheTargets()
	{
		FullBodyBipedIK ik = Rig("Character");
		Transform car = new GameObject("Car").transform;
		// The car is off the origin and the body target is yawed 90 degrees, so copying the pose
		// shows in world space.
		car.position = new Vector3(3, 0, 2);
		PlayerPoser p = Poser(car);
		p.BodyTarget.rotation = Quaternion.Euler(0, 90, 0);
		p.ApplyPose(ik);
		Near(p.BodyTarget.position, ik.transform.position);
		Near(p.BodyTarget.rotation, ik.transform.rotation);
		IKSolverFullBodyBiped s = ik.solver;
		Assert.Same(p.BodyTarget, s.bodyEffector.target);
		Assert.Same(p.LeftFootTarget, s.leftFootEffector.target);
		Assert.Same(p.RightFootTarget, s.rightFootEffector.target);
		Assert.Same(p.LeftHandTarget, s.leftHandEffector.target);
		Assert.Same(p.RightHandTarget, s.rightHandEffector.target);
		// Each of the five effectors gets position weight 1, and only the hands also get rotation
		// weight 1.
		Assert.Equal(5f, s.bodyEffector.positionWeight + s.leftFootEffector.positionWeight + s.rightFootEffector.positionWeight + s.leftHandEffector.positionWeight + s.rightHandEffector.positionWeight);
		Assert.Equal(2f, s.leftHandEffector.rotationWeight + s.rightHandEffector.rotationWeight);
		Assert.Same(p.LeftHandTarget, ik.references.leftHand.GetComponent<HandPoser>().poseRoot);
		Assert.Same(p.RightHandTarget, ik.references.rightHand.GetComponent<HandPoser>().poseRoot);
		Assert.Equal(1f, ik.references.rightHand.GetComponent<HandPoser>().weight);
		Host.Step();
		Near(p.LeftFootTarget.position, s.leftFootEffector.position);
		Near(p.RightHandTarget.position, s.rightHandEffector.position);
	}

	[Fact]
	public void F05_PlayerControllerAimsAheadOffsetsTheHandAndMoves()
	{
		Camera cam = Make<Camera>("Camera", 0, 5, -10);
		cam.tag = "MainCamera";
		cam.transform.rotation = Quaternion.Euler(0, 90, 0);
		FullBodyBipedIK ik = Rig("Character");
		ik.transform.rotation = cam.transform.rotation;
		ik.gameObject.AddComponent<Animator>();
		AimIK aim = ik.gameObject.AddComponent<AimIK>();
		PlayerController pc = ik.gameObject.AddComponent<PlayerController>();
		pc.EquippedWeapon = Child(ik.references.rightHand, "Gun", 0, 0, 0.3f).gameObject.AddComponent<Weapon>();
		pc.EquippedWeapon.SightPoint = Child(pc.EquippedWeapon.transform, "Sight", 0, 0.1f, 0.4f);
		Host.Step();
		// This is the expected aim point with the camera yawed 90 degrees; after moving, the same
		// offset from the player must hold within 0.05.
		Near(new Vector3(50, 2, 0), aim.solver.IKPosition);
		Near(pc.EquippedWeapon.SightPoint.position - ik.references.leftHand.position, ik.solver.leftHandEffector.positionOffset);
		Assert.Equal(0f, pc.transform.position.z);
		Host.SetAxis("Vertical", 1);
		Host.Run(1);
		Assert.True(pc.transform.position.z > 0.9f, "moved " + pc.transform.position);
		Near(pc.transform.position + new Vector3(50, 2, 0), aim.solver.IKPosition, 0.05f);
	}

	/// <summary>Moves the feet and runs a frame; returns whether the foot effectors took the feet's positions.</summary>
	static bool FeetFollow(FullBodyBipedIK ik)
	{
		// The feet move in opposite directions, so followed and stale effector positions cannot
		// match by chance.
		ik.references.leftFoot.position += Vector3.forward;
		ik.references.rightFoot.position += Vector3.back;
		Host.Step();
		return ik.solver.leftFootEffector.position == ik.references.leftFoot.position && ik.solver.rightFootEffector.position == ik.references.rightFoot.position;
	}

	[Fact]
	public void F06_GrounderBasicFBBIKSetsTheFeetOnTheSecondarySolversUpdate()
	{
		GrounderBasicFBBIK g = Make<GrounderBasicFBBIK>("Grounder");
		Host.Step();
		Assert.Contains("Warning: FBBIK not found, disabling Grounder.", Host.Logs);
		FullBodyBipedIK ik = Rig("Character");
		Transform pelvis = ik.references.pelvis;
		ik.references.pelvis = null;
		g.PrimaryIK = ik;
		g.SecondaryIK = Make<FullBodyBipedIK>("Secondary");
		Host.Step();
		Assert.Contains("Warning: FBBIK does not have a pelvis, disabling Grounder.", Host.Logs);
		Assert.False(FeetFollow(ik));
		// A missing pelvis leaves the grounder uninitiated; restoring it lets the next step
		// initiate it.
		Assert.False(g.initiated);
		ik.references.pelvis = pelvis;
		Host.Step();
		Assert.True(g.initiated);
		Assert.True(FeetFollow(ik));
		// Weight 0 alone is enough to stop the feet following.
		g.weight = 0;
		Assert.False(FeetFollow(ik));
		g.weight = 1;
		Object.Destroy(g);
		Host.Step();
		Assert.False(FeetFollow(ik));
	}

	[Fact]
	public void F07_GrounderFullFBBIKSetsTheFeetOnThePrimarySolversUpdate()
	{
		GrounderFullFBBIK g = Make<GrounderFullFBBIK>("Grounder");
		Host.Step();
		Assert.Contains("Warning: FBBIK not found, disabling Grounder.", Host.Logs);
		FullBodyBipedIK ik = Rig("Character");
		g.PrimaryIK = ik;
		g.StepDistance = 1;
		Host.Step();
		Assert.True(g.initiated);
		Assert.True(FeetFollow(ik));
		// Zero solver weight stops the feet following while the grounder stays initiated.
		ik.solver.IKPositionWeight = 0;
		Assert.False(FeetFollow(ik));
		Assert.True(g.isInitiated);
		ik.solver.IKPositionWeight = 1;
		Object.Destroy(g);
		Host.Step();
		Assert.False(FeetFollow(ik));
	}

	[Fact]
	public void F08_GrounderSpineFBBIKSetsTheFeetOnBothSolversUpdates()
	{
		GrounderSpineFBBIK g = Make<GrounderSpineFBBIK>("Grounder");
		FullBodyBipedIK ik = Rig("Character"), secondary = Make<FullBodyBipedIK>("Secondary");
		Transform pelvis = ik.references.pelvis;
		ik.references.pelvis = null;
		g.PrimaryIK = ik;
		g.SecondaryIK = secondary;
		Host.Step();
		Assert.Contains("Warning: FBBIK does not have a pelvis, disabling Grounder.", Host.Logs);
		ik.references.pelvis = pelvis;
		Host.Step();
		Assert.True(g.initiated);
		Assert.True(FeetFollow(ik));
		// The feet depend on the secondary solver too; zeroing its weight alone stops them
		// following.
		secondary.solver.IKPositionWeight = 0;
		Assert.False(FeetFollow(ik));
		secondary.solver.IKPositionWeight = 1;
		Object.Destroy(g);
		Host.Step();
		Assert.False(FeetFollow(ik));
	}

	[Fact]
	public void F09_GrounderLegacyIKRestoresTheLegsOnTheSolversUpdate()
	{
		GrounderLegacyIK g = Make<GrounderLegacyIK>("Grounder");
		g.PrimaryIKs = new IK[2];
		Host.Step();
		Assert.Contains("Warning: OtherFBBIK reference [0] not provided.", Host.Logs);
		FullBodyBipedIK left = Rig("Left"), right = Rig("Right");
		left.references.leftThigh.rotation = Quaternion.Euler(20, 0, 0);
		IK[] secondaries = { Make<FullBodyBipedIK>("S0"), Make<FullBodyBipedIK>("S1") };
		// An AimIK in slot 1 is reported as a missing reference at index 1.
		g.PrimaryIKs = new IK[] { left, Make<AimIK>("Aim") };
		g.SecondaryIKs = secondaries;
		Host.Step();
		Assert.Contains("Warning: OtherFBBIK reference [1] not provided.", Host.Logs);
		g.PrimaryIKs = new IK[] { left, right };
		// A secondary array shorter than the primaries is refused.
		g.SecondaryIKs = new IK[1];
		Host.Step();
		Assert.Contains("Warning: Secondary IK references not provided.", Host.Logs);
		Assert.False(g.initiated);
		// Destroying a grounder that never got references must not throw.
		Object.Destroy(Make<GrounderLegacyIK>("Unset"));
		g.SecondaryIKs = secondaries;
		Host.Step();
		Assert.True(g.initiated);
		// Once initiated, the grounder disables the secondary solvers; destroying it enables them
		// again.
		Assert.False(secondaries[0].enabled || secondaries[1].enabled);
		left.references.leftThigh.rotation = Quaternion.Euler(0, 90, 0);
		right.references.rightFoot.rotation = Quaternion.Euler(0, 0, 45);
		// A solver update puts the legs back to the rotations held at initiation: 20 degrees on
		// the left thigh and identity on the right foot.
		left.solver.Update();
		Near(Quaternion.Euler(20, 0, 0), left.references.leftThigh.rotation);
		Near(Quaternion.identity, right.references.rightFoot.rotation);
		Object.Destroy(g);
		Host.Step();
		Assert.True(secondaries[0].enabled && secondaries[1].enabled);
	}
}
