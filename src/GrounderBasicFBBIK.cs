/*
 * Grounds a character with a full-body biped IK. Update smooths a position toward targetPosition
 * and raises or eases its height. A callback on the secondary IK's post-update copies the primary
 * rig's foot bone positions into the primary IK's foot effectors. Initiation waits until the
 * primary IK, its pelvis, thighs and feet are assigned, and is retried every frame until then.
 */
using RootMotion.FinalIK;
using UnityEngine;

public class GrounderBasicFBBIK : Grounder
{
		public FullBodyBipedIK PrimaryIK;
		public FullBodyBipedIK SecondaryIK;
		public float StepHeight;
		public float InterpolationSpeed;
		
		public float StepDistance;
		public float StepDuration;
		public GrounderFBBIK.SpineEffector[] LeftSpineEffectors;
		public GrounderFBBIK.SpineEffector[] RightSpineEffectors;
		private Transform[] leftLegTransforms;
		private Transform[] rightLegTransforms;
		private Vector3 targetPosition;
		private Vector3 smoothedPosition;
		/// <summary>
		/// Records whether InterpolationSpeed was positive last frame, so Update can see smoothing
		/// being switched on or off.
		/// </summary>
		private bool wasSmoothing;
		private bool isInitiated;
		private bool IsReadyToInitiate()
		{
				if(PrimaryIK == null)
				{
						LogWarning("FBBIK not found, disabling Grounder.");
						return false;
				}
				
				if(PrimaryIK.references.pelvis == null)
				{
						LogWarning("FBBIK does not have a pelvis, disabling Grounder.");
						return false;
				}
				
				if(PrimaryIK.references.rightThigh == null) return false;
				if(PrimaryIK.references.leftThigh == null) return false;
				if(PrimaryIK.references.leftFoot == null) return false;
				if(PrimaryIK.references.rightFoot == null) return false;
				
				return true;
		}
		private void Update()
		{
				if(!enabled) return;
				// initiated and weight come from the Grounder base; the frame that initiates does
				// nothing else.
				if(!initiated)
				{
						if(IsReadyToInitiate()) Initiate();
						return;
				}
				// When smoothing is turned on or off, the z component restarts from 0 instead of
				// carrying over.
				if(wasSmoothing != InterpolationSpeed > 0f)
				{
						smoothedPosition.z = 0f;
				}
				wasSmoothing = (InterpolationSpeed > 0f);
				// Lerp clamps its factor to 1; e.g. InterpolationSpeed 5 at 0.02 s per frame
				// closes 10% of the remaining gap.
				smoothedPosition = Vector3.Lerp(smoothedPosition, targetPosition, Time.deltaTime * InterpolationSpeed);
				// On the first frame after initiation, and after any frame where StepDistance was
				// not positive, only the smoothing runs.
				if(!isInitiated)
				{
						isInitiated = true;
						return;
				}
				if(StepDistance > 0f)
				{
						if(weight > 0f)
						{
								// The height climbs every frame while weight is positive:
								// StepHeight 0.5, StepDistance 2 and 0.02 s add 0.02.
								smoothedPosition.y += StepHeight * StepDistance * Time.deltaTime;
						}
						else
						{
								// With StepDistance at or above 1 the factor is zero or negative,
								// which Lerp clamps to 0, so y stays put.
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
				leftLegTransforms = new Transform[]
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
				// Only the secondary solver is hooked, so OnSolverUpdate runs after each of its
				// updates; OnDestroy removes the hook.
				if(SecondaryIK != null) SecondaryIK.solver.OnPostUpdate += OnSolverUpdate;
				initiated = true;
		}
		private void OnSolverUpdate()
		{
				if(!enabled) return;
				if(weight <= 0f) return;
				SetLegIK();
				smoothedPosition.z = Mathf.Lerp(smoothedPosition.z, targetPosition.z, Time.deltaTime * 10f);
		}
		private void SetLegIK()
		{
				for(int i = 0; i < 3; i++)
				{
						// Index 2 is the foot, the last entry of the thigh, calf, foot array.
						PrimaryIK.solver.leftFootEffector.position = leftLegTransforms[2].position;
						PrimaryIK.solver.rightFootEffector.position = rightLegTransforms[2].position;
				}
		}
		private void OnDestroy()
		{
				if(this == null) return;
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
