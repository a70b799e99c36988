// Stand-in for the Final IK package (RootMotion.FinalIK): IK components with plain solvers that keep the goals and
// weights set on them, take effector positions from their targets and raise OnPostUpdate when they update; bones are
// not moved.
using System;
using UnityEngine;

namespace RootMotion.FinalIK
{
	public class IKSolver
	{
		public delegate void UpdateDelegate();
		public UpdateDelegate OnPostUpdate;
		public Vector3 IKPosition;
		public float IKPositionWeight = 1f;

		public void Update()
		{
			OnUpdate();
			if (OnPostUpdate != null) OnPostUpdate();
		}
		protected virtual void OnUpdate() { }
		/// <summary>
		/// FixTransforms has an empty body in this stub, while in Final IK it returns the solver's
		/// bones to their default local positions and rotations before solving, so code that calls
		/// it here leaves every bone where it was.
		/// </summary>
		public void FixTransforms() { }
	}

	public class IKSolverAim : IKSolver { }

	[Serializable]
	public class IKEffector
	{
		public Transform target;
		public Vector3 position, positionOffset;
		public float positionWeight, rotationWeight;
	}

	public class IKSolverFullBodyBiped : IKSolver
	{
		public IKEffector bodyEffector = new IKEffector(), leftHandEffector = new IKEffector(), rightHandEffector = new IKEffector();
		public IKEffector leftFootEffector = new IKEffector(), rightFootEffector = new IKEffector();

		protected override void OnUpdate()
		{
			foreach (IKEffector e in new[] { bodyEffector, leftHandEffector, rightHandEffector, leftFootEffector, rightFootEffector })
				if (e.target != null) e.position = e.target.position;
		}
	}

	[Serializable]
	public class BipedReferences
	{
		public Transform pelvis, leftThigh, leftCalf, leftFoot, rightThigh, rightCalf, rightFoot, leftHand, rightHand;
	}

	public abstract class IK : MonoBehaviour
	{
		public abstract IKSolver GetIKSolver();
		void LateUpdate() { GetIKSolver().Update(); }
	}

	public class AimIK : IK
	{
		public IKSolverAim solver = new IKSolverAim();
		public override IKSolver GetIKSolver() { return solver; }
	}

	public class FullBodyBipedIK : IK
	{
		public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();
		public BipedReferences references = new BipedReferences();
		public override IKSolver GetIKSolver() { return solver; }
	}

	public abstract class Grounder : MonoBehaviour
	{
		public float weight = 1f;
		[HideInInspector] public bool initiated;
		protected void LogWarning(string message) { Debug.LogWarning(message); }
		protected abstract void OpenUserManual();
		protected abstract void OpenScriptReference();
	}

	public class GrounderFBBIK : Grounder
	{
		[Serializable] public class SpineEffector { }
		protected override void OpenUserManual() { }
		protected override void OpenScriptReference() { }
	}

	public class InteractionSystem : MonoBehaviour { }

	public class HandPoser : MonoBehaviour
	{
		public Transform poseRoot;
		public float weight;
	}
}

namespace RootMotion.Demos
{
	public class CharacterAnimationBase : MonoBehaviour { }

	public class AnimatorController3rdPerson : MonoBehaviour
	{
		protected Animator animator;

		protected virtual void Start() { animator = GetComponent<Animator>(); }

		// Moves the character along moveInput at 1 unit a second, as its root motion would, and turns it to face
		// faceDirection on the ground plane.
		public virtual void Move(Vector3 moveInput, bool isMoving, Vector3 faceDirection, Vector3 aimTarget)
		{
			if (isMoving) transform.position += moveInput * Time.deltaTime;
			Vector3 flat = new Vector3(faceDirection.x, 0f, faceDirection.z);
			if (flat != Vector3.zero) transform.rotation = Quaternion.LookRotation(flat);
		}
	}
}
