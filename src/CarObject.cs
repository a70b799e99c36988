/*
 * A car version of HObject. At start it measures the car's combined collider bounds. When settings
 * refresh, it pushes the car's mass, top speed and drive force into every CarSettingsGUI. Through
 * dotrigger it frees the character at spawnPosition under parentAnchor, places RagdollObject
 * beside the car and makes it the GTAManager target.
 */
using System.Reflection;
using UnityEngine;
using RootMotion.FinalIK;
using RootMotion.Demos;
using UnityEngine.SceneManagement;

[System.Serializable]
public class CarObject : HObject
{
	public GameObject RagdollObject;

	[HideInInspector]
	public Transform characterRoot;

	[HideInInspector]
	public Transform parentAnchor;

	[HideInInspector]
	public Vector3 spawnPosition;

	private Bounds bounds;

	void Start()
	{
		
		// HObject's setup runs first; it caches the Rigidbody and calls RefreshSettings.
		base.Start ();

		// Precalculate bounds
		Collider[] colliders = GetComponentsInChildren<Collider>();
		// The box starts at zero size on the car's origin, so the bounds always include the pivot
		// even if no collider covers it.
		bounds = new Bounds(transform.position, Vector3.zero);
		foreach (Collider item in colliders)
			bounds.Encapsulate(item.bounds);

	}

	public override void RefreshSettings()
	{
		
		CarSettingsGUI[] carSettings = GameObject.FindObjectsOfType<CarSettingsGUI>();

		foreach (CarSettingsGUI script in carSettings)
		{

			script.SetSliders(this.GetComponent<Rigidbody>().mass, this.GetComponent<EVP.VehicleController>().maxSpeedForward, this.GetComponent<EVP.VehicleController>().maxDriveForce);

		}

	}

	[Obfuscation(Exclude = true)]
	public void dotrigger()
	{
		
		if (RagdollObject)
		{

			//initialize player
			FullBodyBipedIK fbbik = characterRoot.GetComponent<FullBodyBipedIK>();

			// Clearing every effector target and weight, plus both hand poses, releases the IK's
			// hold on the body so that normal animation drives it again.
			fbbik.transform.position = spawnPosition;
			fbbik.solver.bodyEffector.target = null;
			fbbik.solver.bodyEffector.positionWeight = 0;
			fbbik.solver.leftFootEffector.target = null;
			fbbik.solver.leftFootEffector.positionWeight = 0;
			fbbik.solver.rightFootEffector.target = null;
			fbbik.solver.rightFootEffector.positionWeight = 0;
			fbbik.solver.rightHandEffector.target = null;
			fbbik.solver.rightHandEffector.positionWeight = 0;
			fbbik.solver.rightHandEffector.rotationWeight = 0;
			fbbik.solver.leftHandEffector.target = null;
			fbbik.solver.leftHandEffector.positionWeight = 0;
			fbbik.solver.leftHandEffector.rotationWeight = 0;
			fbbik.references.leftHand.GetComponent<HandPoser>().poseRoot = null;
			fbbik.references.leftHand.GetComponent<HandPoser>().weight = 0;
			fbbik.references.rightHand.GetComponent<HandPoser>().poseRoot = null;
			fbbik.references.rightHand.GetComponent<HandPoser>().weight = 0;
			characterRoot.parent = parentAnchor;
			if (fbbik.GetComponent<CharacterAnimationBase>())
				fbbik.GetComponent<CharacterAnimationBase>().enabled = true;

			//initialize ragdoll object
			RagdollObject.transform.position = transform.position - transform.right * bounds.extents.x * .5f;
			RagdollObject.SetActive(true);
			RagdollObject.GetComponent<Rigidbody>().isKinematic = false;
			foreach (Transform child in RagdollObject.transform)
				child.forward = RagdollObject.transform.forward;

			GTAManager.Instance.SetTarget(RagdollObject.GetComponent<HObject>());

		}
	}

}
