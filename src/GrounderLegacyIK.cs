/*
 * Holds a character's legs in a fixed pose while two pairs of IK components run. On initiation it
 * turns off the two secondary IKs, records the thigh, calf and foot rotations from the two primary
 * FBBIKs, and hooks both solver groups. Each primary and secondary post-update then writes those
 * saved rotations back. Update smooths a pelvis offset, steps its height, and moves the leg bones
 * through the Map and Player layers, reapplying the saved rotations each frame. OnDestroy undoes
 * the hooks and re-enables the secondaries.
 */
using System;
using RootMotion.FinalIK;
using UnityEngine;

public class GrounderLegacyIK : Grounder
{
		public IK[] PrimaryIKs;
		public IK[] SecondaryIKs;
		public Transform PelvisTransform;
		public Transform LeftFootTransform;
		public Transform RightTargetTransform;
		public Transform LeftTargetTransform;
		public float HeightOffset;
		public float InterpolationSpeed;
		public float StepSpeed;
		public float RaiseSpeed;
		public float TiltSpeed;
		public float IKIndex;
		/// <summary>
		/// Left bones come from PrimaryIKs[0] and right bones from PrimaryIKs[1], three per leg:
		/// thigh, calf, foot.
		/// </summary>
		private Transform[] leftLegBones;
		private Transform[] rightLegBones;
		/// <summary>
		/// Rotations captured once in Initiate, index-matched to the bone arrays; every restore
		/// writes these back.
		/// </summary>
		private Quaternion[] leftLegRotations;
		private Quaternion[] rightLegRotations;
		private Vector3 initialPelvisPosition;
		private Vector3 pelvisOffset;
		private Vector3 smoothedPelvisOffset;
		private Vector3 leftFootPosition;
		private int playerLayer;
		private int mapLayer;
		private bool isBipedIK;
		private bool isQuadrupedIK;
		private float startPelvisHeight;
		private float raisedHeight;
		/// <summary>
		/// PrimaryIKs needs at least two entries, and [0] and [1] must both be FullBodyBipedIK. Initiate
		/// also indexes SecondaryIKs [0] and [1], so both must be non-null too.
		/// </summary>
		private bool IsReadyToInitiate()
		{
				if(PrimaryIKs == null || PrimaryIKs.Length < 2)
				{
						LogWarning("Other FBBIK reference not provided.");
						return false;
				}
				for(int i = 0; i < 2; i++)
				{
						if(!(PrimaryIKs[i] is FullBodyBipedIK))
						{
								LogWarning("OtherFBBIK reference [" + i + "] not provided.");
								return false;
						}
				}
				if(SecondaryIKs == null || SecondaryIKs.Length < 2 || SecondaryIKs[0] == null || SecondaryIKs[1] == null)
				{
						LogWarning("Secondary IK references not provided.");
						return false;
				}
				return true;
		}
		private void Update()
		{
				if(!enabled) return;
				if(!initiated)
				{
						if(IsReadyToInitiate()) Initiate();
						return;
				}
				// Lerp clamps its factor to 1, so a large InterpolationSpeed jumps straight to
				// pelvisOffset.
				smoothedPelvisOffset = Vector3.Lerp(smoothedPelvisOffset, pelvisOffset, Time.deltaTime * InterpolationSpeed);
				// Layer indices are looked up by name every frame; NameToLayer gives -1 when no
				// such layer exists.
				playerLayer = LayerMask.NameToLayer("Player");
				mapLayer = LayerMask.NameToLayer("Map");
				// The leg bones sit on the Map layer during the height step and are moved to the
				// Player layer at the end of Update.
				foreach(var a in leftLegBones)
				{
						a.gameObject.layer = mapLayer;
				}
				foreach(var a in rightLegBones)
				{
						a.gameObject.layer = mapLayer;
				}
				if(RaiseSpeed > 0f)
				{
						if(weight > 0f)
						{
								if(isQuadrupedIK)
								{
										// raisedHeight grows every frame while weight is positive:
										// HeightOffset 0.2, RaiseSpeed 1 and 0.02 s add 0.004.
										raisedHeight += (HeightOffset + 0.5f) * RaiseSpeed * Time.deltaTime;
								}
								else
								{
										raisedHeight += HeightOffset * RaiseSpeed * Time.deltaTime;
								}
								// Here weight is the Lerp factor, so weight 1 sets y exactly to
								// raisedHeight and 0.5 moves it halfway.
								smoothedPelvisOffset.y = Mathf.Lerp(smoothedPelvisOffset.y, raisedHeight, weight);
						}
						else
						{
								// The factor is deltaTime × (1 − RaiseSpeed), so a RaiseSpeed of 1
								// or more leaves y unchanged.
								smoothedPelvisOffset.y = Mathf.Lerp(smoothedPelvisOffset.y, 0f, Time.deltaTime * (1f - RaiseSpeed));
						}
				}
				else
				{
						// Turning the raise off discards the accumulated height, so it starts from
						// 0 when turned back on.
						raisedHeight = 0f;
				}
				foreach(var a in leftLegBones)
				{
						// Array.IndexOf finds the bone's slot to pair it with its saved rotation;
						// a bone listed twice would get its first rotation.
						a.rotation = leftLegRotations[Array.IndexOf(leftLegBones, a)];
						a.gameObject.layer = playerLayer;
				}
				foreach(var a in rightLegBones)
				{
						a.rotation = rightLegRotations[Array.IndexOf(rightLegBones, a)];
						a.gameObject.layer = playerLayer;
				}
		}
		private void Initiate()
		{
				// The two secondary IK components are switched off here; OnDestroy switches every
				// FBBIK among them back on.
				SecondaryIKs[0].enabled = false;
				SecondaryIKs[1].enabled = false;
				// Secondary FBBIKs restore the pose through OnSolverUpdate, and primary FBBIKs
				// through OnPostSolverUpdate.
				foreach(var b in SecondaryIKs) if(b is FullBodyBipedIK full) full.solver.OnPostUpdate += OnSolverUpdate;
				foreach(var a in PrimaryIKs) if(a is FullBodyBipedIK full) full.solver.OnPostUpdate += OnPostSolverUpdate;
				leftLegBones = new Transform[]
				{
						((FullBodyBipedIK)PrimaryIKs[0]).references.leftThigh,
						((FullBodyBipedIK)PrimaryIKs[0]).references.leftCalf,
						((FullBodyBipedIK)PrimaryIKs[0]).references.leftFoot
				};
				rightLegBones = new Transform[]
				{
						((FullBodyBipedIK)PrimaryIKs[1]).references.rightThigh,
						((FullBodyBipedIK)PrimaryIKs[1]).references.rightCalf,
						((FullBodyBipedIK)PrimaryIKs[1]).references.rightFoot
				};
				// The rotations are sampled at initiation time, so whatever pose the bones have
				// then is the one held afterwards.
				leftLegRotations = new Quaternion[]
				{
						((FullBodyBipedIK)PrimaryIKs[0]).references.leftThigh.rotation,
						((FullBodyBipedIK)PrimaryIKs[0]).references.leftCalf.rotation,
						((FullBodyBipedIK)PrimaryIKs[0]).references.leftFoot.rotation
				};
				rightLegRotations = new Quaternion[]
				{
						((FullBodyBipedIK)PrimaryIKs[1]).references.rightThigh.rotation,
						((FullBodyBipedIK)PrimaryIKs[1]).references.rightCalf.rotation,
						((FullBodyBipedIK)PrimaryIKs[1]).references.rightFoot.rotation
				};
				pelvisOffset = new Vector3(
						initialPelvisPosition.x,
						initialPelvisPosition.y,
						initialPelvisPosition.z);
				smoothedPelvisOffset = new Vector3(initialPelvisPosition.x, initialPelvisPosition.y, initialPelvisPosition.z);
				initiated = true;
				// IsReadyToInitiate already required PrimaryIKs[0] to be a FullBodyBipedIK before
				// this runs.
				if(PrimaryIKs[0] is FullBodyBipedIK)
				{
						isBipedIK = true;
				}
				else
				{
						isQuadrupedIK = true;
				}
				startPelvisHeight = initialPelvisPosition.y;
				raisedHeight = 0f;
		}
		private void OnSolverUpdate()
		{
				if(!enabled) return;
				// Both loops pair bone i with rotation i, so each bone array must match its
				// rotation array in length.
				for(int i = 0; i < leftLegBones.Length; i++)
				{
						leftLegBones[i].rotation = leftLegRotations[i];
				}
				for(int i = 0; i < rightLegBones.Length; i++)
				{
						rightLegBones[i].rotation = rightLegRotations[i];
				}
		}
		private void OnPostSolverUpdate()
		{
				if(!enabled) return;
				for(int i = 0; i < leftLegBones.Length; i++)
				{
						leftLegBones[i].rotation = leftLegRotations[i];
				}
				for(int i = 0; i < rightLegBones.Length; i++)
				{
						rightLegBones[i].rotation = rightLegRotations[i];
				}
		}
		private void OnDestroy()
		{
				// Nothing was hooked or disabled before initiation, so there is nothing to undo.
				if(this == null || !initiated) return;
				// Warns when either of the two layers did not resolve to a positive index.
				if(playerLayer <= 0 || mapLayer <= 0)
				{
						LogWarning("Did you forget to add the required Layers? Please see the 'Mixamo Setup' link below.");
				}
				// Null entries are skipped, since the arrays may change after initiation.
				foreach(var b in SecondaryIKs)
				{
						if(b != null)
						{
								FullBodyBipedIK full = b as FullBodyBipedIK;
								if(full != null)
								{
										full.solver.OnPostUpdate -= OnSolverUpdate;
										full.enabled = true;
								}
						}
				}
				foreach(var a in PrimaryIKs)
				{
						if(a != null)
						{
								if(a is FullBodyBipedIK full) full.solver.OnPostUpdate -= OnPostSolverUpdate;
								// Every non-null primary IK, biped or not, gets its solver's
								// FixTransforms call.
								a.GetIKSolver().FixTransforms();
						}
				}
		}
		protected override void OpenUserManual()
		{
				Debug.Log("Opening User Manual in default browser...");
				Application.OpenURL("http://www.root-motion.com/finalikdox/html/page9.html");
		}
		protected override void OpenScriptReference()
		{
				Debug.Log("Opening Script Reference in default browser...");
				Application.OpenURL("http://www.root-motion.com/finalikdox/html/page10.html");
		}
}
