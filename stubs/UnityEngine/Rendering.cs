// Stand-in for the Unity engine: renderers, materials, shaders, textures and meshes keep their state; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FilterMode { Point = 0, Trilinear = 2 }
	public enum TextureWrapMode { }
	public enum RenderTextureFormat { ARGB32 = 0, ARGBHalf = 2, ARGBFloat = 11, RFloat = 14 }
	[System.Flags] public enum DepthTextureMode { Depth = 1, DepthNormals = 2 }
	public enum RenderingPath { Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

	public class Renderer : Component
	{
		Material[] shared = new Material[0];
		public bool enabled { get; set; } = true;
		public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = (Material[])value.Clone(); } }

		Material Instance(int i)
		{
			Material m = shared[i];
			if (m == null || m.owner == this) return m;
			return shared[i] = new Material(m) { name = m.name + " (Instance)", owner = this };
		}

		public Material material
		{
			get { return shared.Length == 0 ? null : Instance(0); }
			set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; }
		}

		public Material[] materials
		{
			get { for (int i = 0; i < shared.Length; i++) Instance(i); return sharedMaterials; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		internal static readonly Dictionary<string, object> globals = new Dictionary<string, object>();

		public static Shader Find(string name)
		{
			// Any name yields a shader here; Unity returns null when no shader matches.
			if (!shaders.TryGetValue(name, out Shader s)) shaders[name] = s = new Shader { name = name };
			return s;
		}
		public static void SetGlobalFloat(string name, float value) { globals[name] = value; }
		public static void SetGlobalMatrix(string name, Matrix4x4 value) { globals[name] = value; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> values;
		internal Renderer owner;

		public Shader shader { get; set; }
		public Material(Shader shader) { this.shader = shader; values = new Dictionary<string, object>(); }
		public Material(Material source) { name = source.name; shader = source.shader; values = new Dictionary<string, object>(source.values); }

		T Get<T>(string name) { return values.TryGetValue(name, out object v) ? (T)v : default(T); }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return Get<Texture>("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Color GetColor(string name) { return Get<Color>(name); }
		public void SetColor(string name, Color value) { values[name] = value; }
		public void SetFloat(string name, float value) { values[name] = value; }
		public void SetMatrix(string name, Matrix4x4 value) { values[name] = value; }
		public void SetTexture(string name, Texture value) { values[name] = value; }
		public void SetVector(string name, Vector4 value) { values[name] = value; }
	}

	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
		public FilterMode filterMode { get; set; }
	}

	public class Texture2D : Texture { }

	public class RenderTexture : Texture
	{
		static readonly List<RenderTexture> released = new List<RenderTexture>();
		internal readonly int depth;
		internal readonly RenderTextureFormat format;

		public bool generateMips { get; set; } = true;
		public bool useMipMap { get; set; }
		public bool isPowerOfTwo { get; set; }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			this.width = width; this.height = height; this.depth = depth; this.format = format;
		}

		public static RenderTexture GetTemporary(int width, int height, int depth, RenderTextureFormat format)
		{
			RenderTexture t = released.Find(r => r && r.width == width && r.height == height && r.depth == depth && r.format == format);
			if (t == null) return new RenderTexture(width, height, depth, format);
			released.Remove(t);
			return t;
		}
		public static void ReleaseTemporary(RenderTexture temp) { if (!released.Contains(temp)) released.Add(temp); }
		public void SetGlobalShaderProperty(string propertyName) { Shader.globals[propertyName] = this; }
	}

	public static class Graphics
	{
		/// <summary>The blits of the current frame, in order.</summary>
		internal static readonly List<(Texture source, RenderTexture dest, Material mat, int pass)> blits = new List<(Texture, RenderTexture, Material, int)>();
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { blits.Add((source, dest, mat, pass)); }
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Always this fixed string; Unity reports the graphics API actually in use.
		/// </summary>
		public static string graphicsDeviceVersion { get; internal set; } = "OpenGL ES 3.0";
	}

	public struct CombineInstance
	{
		public Mesh mesh { get; set; }
		public Matrix4x4 transform { get; set; }
	}

	public sealed class Mesh : Object
	{
		Vector3[] v = new Vector3[0], n = new Vector3[0];
		Vector4[] t = new Vector4[0];
		Vector2[] u = new Vector2[0];
		Color[] c = new Color[0];
		int[] tris = new int[0];
		internal MeshFilter owner;

		static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }
		public Bounds bounds { get; set; }
		public Vector3[] vertices
		{
			get { return Copy(v); }
			set
			{
				v = Copy(value);
				Bounds b = v.Length == 0 ? default(Bounds) : new Bounds(v[0], Vector3.zero);
				foreach (Vector3 p in v) b.Encapsulate(p);
				bounds = b;
			}
		}
		public Vector3[] normals { get { return Copy(n); } set { n = Copy(value); } }
		public Vector4[] tangents { get { return Copy(t); } set { t = Copy(value); } }
		public Vector2[] uv { get { return Copy(u); } set { u = Copy(value); } }
		public Color[] colors { get { return Copy(c); } set { c = Copy(value); } }
		/// <summary>
		/// Indices are not checked against the vertex count; Unity rejects out-of-range triangles
		/// with an error.
		/// </summary>
		public int[] triangles { get { return Copy(tris); } set { tris = Copy(value); } }

		public void Clear() { vertices = null; normals = null; tangents = null; uv = null; colors = null; triangles = null; }

		/// <summary>
		/// Only positions and triangles are combined, leaving normals, tangents, uvs and colors
		/// empty; Unity carries those over.
		/// </summary>
		public void CombineMeshes(CombineInstance[] combine)
		{
			List<Vector3> points = new List<Vector3>();
			List<int> indices = new List<int>();
			foreach (CombineInstance ci in combine)
			{
				if (ci.mesh == null) continue;
				foreach (int i in ci.mesh.tris) indices.Add(i + points.Count);
				foreach (Vector3 p in ci.mesh.v) points.Add(ci.transform.MultiplyPoint3x4(p));
			}
			Clear();
			vertices = points.ToArray();
			triangles = indices.ToArray();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
		public Mesh mesh
		{
			get
			{
				if (sharedMesh == null) sharedMesh = new Mesh { owner = this };
				else if (sharedMesh.owner != this)
				{
					Mesh copy = (Mesh)sharedMesh.Copy();
					copy.name = sharedMesh.name + " Instance";
					copy.owner = this;
					sharedMesh = copy;
				}
				return sharedMesh;
			}
			set { sharedMesh = value; }
		}
	}

	public class Sprite : Object { }
	public class ScriptableObject : Object { }
	public class Light : Behaviour { }
	public class LensFlare : Behaviour { public float brightness { get; set; } = 1f; }

	public class GUITexture : Behaviour
	{
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }

		/// <summary>The inset is in pixels from the object's position, which is in viewport coordinates.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			Rect r = pixelInset;
			return new Rect(p.x * Screen.width + r.x, p.y * Screen.height + r.y, r.width, r.height).Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
	}
}
