// Small working replacement for Unity Standard Assets' CrossPlatformInputManager: virtual axes and buttons by name;
// an axis nobody registered or set reads Input.GetAxis.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public class VirtualAxis
		{
			public string name { get; private set; }
			internal float value;
			public VirtualAxis(string name) { this.name = name; }
			public void Update(float value) { this.value = value; }
		}

		static readonly Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis>();
		static readonly Dictionary<string, int> pressedFrame = new Dictionary<string, int>(), releasedFrame = new Dictionary<string, int>();

		static CrossPlatformInputManager() { Host.Resetting += () => { axes.Clear(); pressedFrame.Clear(); releasedFrame.Clear(); }; }

		public static bool AxisExists(string name) { return axes.ContainsKey(name); }
		public static void RegisterVirtualAxis(VirtualAxis axis) { axes[axis.name] = axis; }
		public static VirtualAxis VirtualAxisReference(string name) { return axes.TryGetValue(name, out VirtualAxis a) ? a : null; }

		public static float GetAxis(string name) { return axes.TryGetValue(name, out VirtualAxis a) ? a.value : Input.GetAxis(name); }
		public static void SetAxis(string name, float value)
		{
			if (!axes.ContainsKey(name)) RegisterVirtualAxis(new VirtualAxis(name));
			axes[name].Update(value);
		}

		// As in Unity, a press counts as down during the frame after the one it happened in.
		public static bool GetButtonDown(string name) { return pressedFrame.TryGetValue(name, out int f) && f == Time.frameCount - 1; }
		public static bool GetButtonUp(string name) { return releasedFrame.TryGetValue(name, out int f) && f == Time.frameCount - 1; }
		public static void SetButtonDown(string name) { pressedFrame[name] = Time.frameCount; }
		public static void SetButtonUp(string name) { releasedFrame[name] = Time.frameCount; }
	}
}
