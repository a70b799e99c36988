// Stand-in for the Unity engine: Animator parameters, layer weights, IK goals and host-set states; legacy Animation
// states whose time runs with their speed; linear AnimationCurve. No pose is computed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum AvatarIKGoal { LeftFoot = 0, RightFoot = 1, LeftHand = 2, RightHand = 3 }

	public struct AnimatorStateInfo
	{
		public float normalizedTime { get; internal set; }
		public int shortNameHash { get; internal set; }
	}

	public class Animator : Behaviour
	{
		[System.NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		[System.NonSerialized] readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		[System.NonSerialized] internal readonly Dictionary<int, AnimatorStateInfo> states = new Dictionary<int, AnimatorStateInfo>();
		[System.NonSerialized] internal readonly Vector3[] ikPosition = new Vector3[4];
		[System.NonSerialized] internal readonly Quaternion[] ikRotation = new Quaternion[4];
		[System.NonSerialized] internal readonly float[] ikPositionWeight = new float[4], ikRotationWeight = new float[4];

		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		/// <summary>Reads bools and triggers, as in Unity.</summary>
		internal bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
		/// <summary>
		/// A trigger stays true here because nothing consumes it. Unity resets a trigger once a
		/// transition uses it.
		/// </summary>
		public void SetTrigger(string name) { parameters[name] = true; }
		public void SetLayerWeight(int layerIndex, float weight) { layerWeights[layerIndex] = weight; }
		internal float GetLayerWeight(int layerIndex) { return layerWeights.TryGetValue(layerIndex, out float w) ? w : layerIndex == 0 ? 1f : 0f; }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { ikPosition[(int)goal] = goalPosition; }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { ikRotation[(int)goal] = goalRotation; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { ikPositionWeight[(int)goal] = Mathf.Clamp01(value); }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { ikRotationWeight[(int)goal] = Mathf.Clamp01(value); }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return states.TryGetValue(layerIndex, out AnimatorStateInfo s) ? s : default(AnimatorStateInfo); }

		/// <summary>32-bit FNV-1a of the name.</summary>
		public static int StringToHash(string name)
		{
			uint h = 2166136261;
			foreach (char ch in name) h = (h ^ ch) * 16777619;
			return (int)h;
		}

		/// <summary>Once a frame after Update: legacy animations advance, then OnAnimatorIK(0) on objects with an enabled Animator.</summary>
		internal static void UpdateIK()
		{
			foreach (Animation a in Player.FindObjects(typeof(Animation)).Cast<Animation>()) if (a.enabled) a.Advance(Time.deltaTime);
			foreach (Animator animator in Player.FindObjects(typeof(Animator)).Cast<Animator>())
				if (animator.enabled && !animator.destroyed)
					foreach (MonoBehaviour b in animator.gameObject.components.OfType<MonoBehaviour>().ToList())
						if (b.enabled && !b.destroyed) Player.Call(b, "OnAnimatorIK", 0);
		}
	}

	[System.Serializable]
	public class AnimationState
	{
		internal string name;
		internal bool playing;
		public float length { get; internal set; }
		public float speed { get; set; } = 1f;
		public float time { get; set; }
	}

	public class Animation : Behaviour
	{
		internal readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }
		public bool isPlaying { get { return states.Any(s => s.playing); } }

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null) return false;
			foreach (AnimationState s in states) s.playing = s == state;
			return true;
		}

		/// <summary>WrapMode.Once: a state that runs past its end (or past 0 backward) stops and rewinds to 0.</summary>
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Where(s => s.playing))
			{
				s.time += s.speed * deltaTime;
				if (s.speed > 0f && s.time >= s.length || s.speed < 0f && s.time <= 0f) { s.playing = false; s.time = 0f; }
			}
		}
	}

	internal struct Keyframe
	{
		internal float time, value;
		internal Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		readonly Keyframe[] keys;
		internal AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }

		public float Evaluate(float time)
		{
			if (keys.Length == 0) return 0f;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
				{
					Keyframe a = keys[i - 1], b = keys[i];
					// Keys are joined by straight lines here. Unity interpolates between keys
					// using each key's tangents.
					return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
				}
			return keys[keys.Length - 1].value;
		}
	}

	public static partial class Host
	{
		/// <summary>Sets the state an Animator's controller is in on a layer, as its state machine would.</summary>
		public static void SetAnimatorState(Animator animator, int layer, string stateName, float normalizedTime)
		{
			animator.states[layer] = new AnimatorStateInfo { shortNameHash = Animator.StringToHash(stateName), normalizedTime = normalizedTime };
		}

		/// <summary>Gives a legacy Animation a clip of the given length, as the imported asset would.</summary>
		public static void AddAnimationClip(Animation animation, string name, float length)
		{
			animation.states.RemoveAll(s => s.name == name);
			animation.states.Add(new AnimationState { name = name, length = length });
		}
	}
}
