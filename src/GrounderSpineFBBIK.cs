/*
 * Grounds a character with one or two full-body biped IKs. Update eases a tracked position toward
 * targetPosition and steps its height up or down. OnSolverUpdate runs after each assigned solver.
 * It sets the primary IK's foot effectors to the primary rig's foot bone positions, unless an
 * assigned solver's position weight is zero. Readiness accepts the secondary IK when no primary is
 * assigned.
 */
using RootMotion.FinalIK;
using UnityEngine;

public class GrounderSpineFBBIK : Grounder
{
		public FullBodyBipedIK PrimaryIK;
		public FullBodyBipedIK SecondaryIK;
		public float StepHeight;
		public float InterpolationSpeed;
		public float StepDistance;
		public float StepDuration;
		public GrounderFBBIK.SpineEffector[] LeftSpineEffectors;
		public GrounderFBBIK.SpineEffector[] RightSpineEffectors;
		public Transform[] LegTransforms;
		private Transform[] rightLegTransforms;
		public Vector3 targetPosition;
		private Vector3 smoothedPosition;
		public bool isInitiated;
		private bool wasSmoothing;
		private bool IsReadyToInitiate()
		{
				// Falls back to the secondary IK for the bone checks when no primary is set.
				FullBodyBipedIK ik = PrimaryIK != null ? PrimaryIK : SecondaryIK;
				if(ik == null)
				{
						LogWarning("FBBIK not found, disabling Grounder.");
						return false;
				}
				if(ik.references.pelvis == null)
				{
						LogWarning("FBBIK does not have a pelvis, disabling Grounder.");
						return false;
				}
				if(ik.references.rightThigh == null) return false;
				if(ik.references.leftThigh == null) return false;
				if(ik.references.leftFoot == null) return false;
				if(ik.references.rightFoot == null) return false;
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
				// The factor is deltaTime × InterpolationSpeed, clamped to 1; e.g. 4 at 0.025 s
				// covers 10% of the distance.
				smoothedPosition = Vector3.Lerp(smoothedPosition, targetPosition, Time.deltaTime * InterpolationSpeed);
				// Skips the height step for one frame after initiation and again after any frame
				// with a non-positive StepDistance.
				if(!isInitiated)
				{
						isInitiated = true;
						return;
				}
				if(StepDistance > 0f)
				{
						if(weight > 0f)
						{
								if(PrimaryIK != null)
								{
										// The added height is StepHeight × StepDistance ×
										// deltaTime, e.g. 1 × 0.5 × 0.02 = 0.01 per frame, and
										// only with a primary IK.
										smoothedPosition.y += StepHeight * StepDistance * Time.deltaTime;
								}
						}
						else
						{
								// A StepDistance of 1 or more makes the factor zero or negative,
								// which Lerp clamps to 0, so y is held.
								smoothedPosition.y = Mathf.Lerp(smoothedPosition.y, 0f, Time.deltaTime * (1f - StepDistance));
						}
				}
				else
				{
						isInitiated = false;
				}
		}
		private void Initiate()
		{
				if(PrimaryIK != null) PrimaryIK.solver.OnPostUpdate += OnSolverUpdate;
				// Each assigned solver calls the same handler after it updates, so the handler can
				// run twice per cycle.
				if(SecondaryIK != null) SecondaryIK.solver.OnPostUpdate += OnSolverUpdate;
				if(PrimaryIK != null)
				{
						LegTransforms = new Transform[]
						{
								PrimaryIK.references.leftThigh,
								PrimaryIK.references.leftCalf,
								PrimaryIK.references.leftFoot
						};
						rightLegTransforms = new Transform[]
						{
								PrimaryIK.references.rightThigh,
								PrimaryIK.references.rightCalf,
								PrimaryIK.references.rightFoot
						};
						initiated = true;
				}
				else if(SecondaryIK != null)
				{
						// With only the secondary IK, initiation completes but the leg arrays stay
						// null; SetLegIK never reads them in that case.
						initiated = true;
				}
		}
		private void OnSolverUpdate()
		{
				if(!enabled) return;
				if(PrimaryIK != null)
				{
						// A zero position weight on any assigned solver suppresses the foot write.
						if(PrimaryIK.solver.IKPositionWeight <= 0f) return;
				}
				if(SecondaryIK != null)
				{
						if(SecondaryIK.solver.IKPositionWeight <= 0f) return;
				}
				SetLegIK();
		}
		private void SetLegIK()
		{
				if(PrimaryIK != null)
				{
						// Index 2 selects the foot from the thigh, calf, foot order built in
						// Initiate.
						PrimaryIK.solver.leftFootEffector.position = LegTransforms[2].position;
						PrimaryIK.solver.rightFootEffector.position = rightLegTransforms[2].position;
				}
		}
		private void OnDestroy()
		{
				if(PrimaryIK != null) PrimaryIK.solver.OnPostUpdate -= OnSolverUpdate;
				if(SecondaryIK != null) SecondaryIK.solver.OnPostUpdate -= OnSolverUpdate;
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
