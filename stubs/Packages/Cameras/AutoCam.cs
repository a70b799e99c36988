// Small working replacement for Unity Standard Assets' AutoCam: follows Target from Distance behind it and
// followheight above it, looking at it.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
	public class AutoCam : MonoBehaviour
	{
		public Transform Target;
		public float Distance = 10f;
		public float followheight = 3.5f;

		public void Start() { LateUpdate(); }

		void LateUpdate()
		{
			if (Target == null) return;
			Vector3 flat = new Vector3(Target.forward.x, 0f, Target.forward.z);
			flat = flat.sqrMagnitude > 0f ? flat.normalized : Vector3.forward;
			transform.position = Target.position - flat * Distance + Vector3.up * followheight;
			transform.LookAt(Target);
		}
	}
}
