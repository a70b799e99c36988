/*
 * Drives a third-person character: each LateUpdate aims the AimIK solver along the camera's
 * forward, offsets the left hand toward the equipped weapon's SightPoint, then moves using the
 * Horizontal and Vertical axes.
 */
using UnityEngine;
using RootMotion.FinalIK;
using RootMotion.Demos;

public class PlayerController: AnimatorController3rdPerson {
	public Weapon EquippedWeapon;
	AimIK aimIK;
	FullBodyBipedIK fbbik;

	static Vector3 inputDir {
		get {
			return new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		}
	}
	
	void Start () {
		base.Start();

		aimIK = GetComponent<AimIK>();
		fbbik = GetComponent<FullBodyBipedIK> ();

		animator.SetLayerWeight (1, 1);
	}

	static Vector3 inputDirRaw {
		get {
			return new Vector3(Input.GetAxisRaw("Horizontal"), 0, Input.GetAxisRaw("Vertical"));
		}
	}

	void LateUpdate () {
		//look
		Vector3 targetDir = Camera.main.transform.forward;
		// The aim point lies 50 units along the camera's forward and 2 units above the player.
		Vector3 targetPos = transform.position + Camera.main.transform.forward * 50 + Vector3.up * 2;
		aimIK.solver.IKPosition = targetPos;
		aimIK.solver.Update ();
		fbbik.solver.leftHandEffector.positionOffset = EquippedWeapon.SightPoint.position - fbbik.references.leftHand.position;

		//move
		Move (inputDir, inputDir != Vector3.zero, targetDir, targetPos);
		aimIK.solver.Update();
	}
}
