// Stand-in for the Unity engine: the host's part. Tests and example/ start a fresh player, build what a scene would
// hold, step frames, set input and read what the player recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class Host
	{
		/// <summary>The scenes of the build settings, by index, for Application.LoadLevel(string).</summary>
		public static readonly List<string> Levels = new List<string>();
		public static IReadOnlyList<string> Logs { get { return Debug.logs; } }
		public static IReadOnlyList<string> OpenedURLs { get { return Application.openedURLs; } }

		/// <summary>Raised by Reset, so that the packages' static state starts fresh with the player.</summary>
		internal static event System.Action Resetting;

		public static void Reset()
		{
			Resetting?.Invoke();
			Player.Reset();
			Time.timeAsDouble = 0; Time.frameCount = 0; Time.deltaTime = 0f; Time.fixedDeltaTime = 0.02f;
			Input.axes.Clear(); Input.held.Clear(); Input.EndFrame(); Input.mousePosition = Vector3.zero;
			PlayerPrefs.values.Clear();
			QualitySettings.level = 3; QualitySettings.antiAliasing = 0;
			Screen.width = 1280; Screen.height = 720; Screen.lockCursor = false;
			Application.loadedLevel = 0; Application.openedURLs.Clear(); Levels.Clear();
			Debug.logs.Clear();
			Random.InitState(0);
			Physics.gravity = new Vector3(0, -9.81f, 0);
			AndroidJavaObject.calls.Clear(); GUI.EndPass(); Gizmos.drawn.Clear();
		}

		/// <summary>An object outside the scene, as a prefab asset is: not updated, not found, only copied.</summary>
		public static GameObject Prefab(string name, params System.Type[] components)
		{
			Player.buildingPrefab = true;
			try { return new GameObject(name, components); }
			finally { Player.buildingPrefab = false; }
		}

		public static void Step(float deltaTime = 0.02f) { Player.Step(deltaTime); }
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (int i = 0, n = Mathf.RoundToInt(seconds / deltaTime); i < n; i++) Player.Step(deltaTime);
		}

		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		public static void SetKey(KeyCode key, bool held) { Input.Set(Input.KeyName(key), held); }
		public static void SetKey(string name, bool held) { Input.Set(name, held); }
		public static void SetMouseButton(int button, bool held) { Input.Set("mouse " + button, held); }
		public static void SetMousePosition(Vector3 position) { Input.mousePosition = position; }
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
	}
}
