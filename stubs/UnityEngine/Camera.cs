// Stand-in for the Unity engine: Camera keeps its settings and projects points; Gizmos records what is drawn.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		internal float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public Color backgroundColor;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public DepthTextureMode depthTextureMode;
		public RenderingPath renderingPath;
		public RenderTexture targetTexture;
		/// <summary>This frame's RenderWithShader calls.</summary>
		internal static readonly List<(Camera camera, Shader shader, string tag, RenderTexture target)> replacementRenders = new List<(Camera, Shader, string, RenderTexture)>();

		/// <summary>Camera space looks down -z.</summary>
		public Matrix4x4 worldToCameraMatrix { get { return Matrix4x4.TRS(transform.position, transform.rotation, new Vector3(1f, 1f, -1f)).inverse; } }
		public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }
		public Matrix4x4 projectionMatrix
		{
			get
			{
				float f = 1f / (float)System.Math.Tan(fieldOfView * System.Math.PI / 360), n = nearClipPlane, d = farClipPlane;
				Matrix4x4 m = new Matrix4x4();
				m[0, 0] = f * Screen.height / Screen.width; m[1, 1] = f;
				m[2, 2] = -(d + n) / (d - n); m[2, 3] = -2f * d * n / (d - n); m[3, 2] = -1f;
				return m;
			}
		}

		public void CopyFrom(Camera other)
		{
			fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
			backgroundColor = other.backgroundColor; clearFlags = other.clearFlags; depthTextureMode = other.depthTextureMode;
			renderingPath = other.renderingPath; targetTexture = other.targetTexture;
			transform.position = other.transform.position; transform.rotation = other.transform.rotation;
			gameObject.layer = other.gameObject.layer;
		}

		/// <summary>
		/// This only records the call. Unity renders the camera with the replacement shader.
		/// </summary>
		public void RenderWithShader(Shader shader, string replacementTag) { replacementRenders.Add((this, shader, replacementTag, targetTexture)); }

		public static Camera main { get { return allCameras.FirstOrDefault(c => c.tag == "MainCamera"); } }
		public static Camera[] allCameras { get { return Player.FindObjects(typeof(Camera)).Cast<Camera>().Where(c => c.enabled).ToArray(); } }

		/// <summary>Each enabled camera in turn: OnPreRender, then OnRenderImage(source, destination) on its GameObject's scripts.</summary>
		internal static void Render()
		{
			Graphics.blits.Clear();
			replacementRenders.Clear();
			foreach (Camera camera in allCameras)
			{
				List<MonoBehaviour> scripts = camera.gameObject.components.OfType<MonoBehaviour>().ToList();
				foreach (MonoBehaviour b in scripts) if (b.enabled && !b.destroyed) Player.Call(b, "OnPreRender", null);
				RenderTexture target = camera.targetTexture, source = null;
				foreach (MonoBehaviour b in scripts)
				{
					MethodInfo m = null;
					for (System.Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
						m = t.GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
							null, new[] { typeof(RenderTexture), typeof(RenderTexture) }, null);
					if (m == null || !b.enabled || b.destroyed) continue;
					source = source ?? new RenderTexture(target ? target.width : Screen.width, target ? target.height : Screen.height, 24, RenderTextureFormat.ARGB32);
					// Every effect gets the same source and the camera's target here. Unity chains
					// the effects, so each one's output is the next one's source.
					try { m.Invoke(b, new object[] { source, target }); }
					catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace); }
				}
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.InverseTransformPoint(position);
			float scale = Screen.height / 2f / (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
			return new Vector3(Screen.width / 2f + p.x / p.z * scale, Screen.height / 2f + p.y / p.z * scale, p.z);
		}
	}

	public static class Gizmos
	{
		internal static readonly List<string> drawn = new List<string>();
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void DrawCube(Vector3 center, Vector3 size) { drawn.Add("cube " + center + " " + size); }
		public static void DrawLine(Vector3 from, Vector3 to) { drawn.Add("line " + from + " " + to); }
	}
}
