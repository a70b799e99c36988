/*
 * Keeps skidmark points in a fixed ring of SectionCapacity sections and draws them as one mesh.
 * Each wheel calls AddMark once per physics step and passes the returned index back as lastIndex,
 * which chains consecutive points into a strip. LateUpdate gives every WheelCollider a
 * WheelSkidmarks on its first run. After that, it rebuilds the whole mesh only in frames where
 * marks were added, one quad per linked section. Start moves the object to the origin so the world
 * positions passed to AddMark can serve directly as mesh vertices.
 */
using UnityEngine;

public class Skidmarks : MonoBehaviour {

	public int SectionCapacity = 1024;
	public float SectionWidth = 0.275f;
	public float LiftOffset = 0.02f;
	public float SpawnSpacing = 0.1f;

	private int indexCounter = 0;
	private int posCounter = 0;
	
	private class markSection
	{	
		public Vector3 pos = Vector3.zero;
		public Vector3 normal = Vector3.zero;
		public Vector4 tangent = Vector4.zero;
		public Vector3 posl = Vector3.zero;
		public Vector3 posr = Vector3.zero;
		public float intensity;
		public int lastIndex;
	}

	private markSection[] vertChunks;
	private bool marksAdded = false;
	public bool WheelsAttached = false;

	void Start()
	{
		if (transform.position != new Vector3(0,0,0)){
			transform.position = new Vector3(0,0,0);
		}
	}

	void Awake()
	{	
		// Sections are allocated once and reused. A mark lands in slot posCounter %
		// SectionCapacity, so mark 1024 overwrites slot 0 at the default size.
		vertChunks = new markSection[SectionCapacity];
		
		for (int i=0; i<SectionCapacity; i++)
		{
			vertChunks[i] = new markSection();
		}
		
		if (GetComponent<MeshFilter>().mesh == null)
		{
			GetComponent<MeshFilter>().mesh = new Mesh();
		}
	}
	
	public int AddMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
	{
		// Intensity above 1 is capped. A negative value stores nothing and returns -1, which
		// breaks the caller's chain.
		if (intensity > 1)
			intensity = 1;
		
		if (intensity < 0)
			return -1;
		
		markSection vert = vertChunks[posCounter % SectionCapacity];
		vert.pos = pos + normal * LiftOffset;
		vert.normal = normal;
		vert.intensity = intensity;
		vert.lastIndex = lastIndex;
		
		if (lastIndex != -1)
		{
			// tbn is perpendicular to both the travel direction and the surface normal, so the
			// edges sit half of SectionWidth to each side.
			markSection lastVert = vertChunks[lastIndex % SectionCapacity];
			Vector3 dir = vert.pos - lastVert.pos;
			Vector3 tbn = Vector3.Cross(dir, normal).normalized;
			
			vert.posl = vert.pos + tbn * SectionWidth * 0.5f;
			vert.posr = vert.pos - tbn * SectionWidth * 0.5f;
			vert.tangent = new Vector4(tbn.x, tbn.y, tbn.z, 1);
			
			// A strip's first point had no direction when it was added, so it takes its edges and
			// tangent from this second point.
			if (lastVert.lastIndex == -1)
			{
				lastVert.tangent = vert.tangent;
				lastVert.posl = lastVert.pos + tbn * SectionWidth * 0.5f;
				lastVert.posr = lastVert.pos - tbn * SectionWidth * 0.5f;
			}
		}
		
		posCounter++;
		marksAdded = true;
		
		// Returns the running count, not the slot, so callers can compare indices across wraps of
		// the ring.
		return posCounter-1;
	}

	void LateUpdate(){
		WheelCollider[] wheels = FindObjectsOfType(typeof(WheelCollider)) as WheelCollider[];
		foreach(WheelCollider wheel in wheels){
			// WheelsAttached becomes true after the first pass, so only WheelColliders present in
			// that first LateUpdate receive WheelSkidmarks.
			if (!WheelsAttached){
				wheel.gameObject.AddComponent<WheelSkidmarks>();
			}
		}
		WheelsAttached = true;

		if (!marksAdded)
			return;
		
		marksAdded = false;

		Mesh mesh = GetComponent<MeshFilter>().mesh;
		mesh.Clear();
		
		int nrVisMarks = 0;
		
		// This counting pass sizes the arrays. Its test must match the filling pass below.
		// Example: with capacity 1024 and posCounter 1100, lastIndex must exceed 76.
		for (int i=0; i < posCounter && i<SectionCapacity; i++)
		{
			if (vertChunks[i].lastIndex != -1)
				if (vertChunks[i].lastIndex > posCounter - SectionCapacity)
					nrVisMarks++;
		}
		
		Vector3[] vertices = new Vector3[nrVisMarks*4];
		Vector3[] normals = new Vector3[nrVisMarks*4];
		Vector4[] tangents = new Vector4[nrVisMarks*4];
		Color[] colors = new Color[nrVisMarks*4];
		Vector2[] uvs = new Vector2[nrVisMarks*4];
		int[] tris = new int[nrVisMarks*6];
		
		nrVisMarks = 0;
		
		for (int i=0; i < posCounter && i<SectionCapacity; i++)
		{
			if (vertChunks[i].lastIndex != -1)
			{
				if (vertChunks[i].lastIndex > posCounter - SectionCapacity)
				{
					markSection vert = vertChunks[i];
					markSection lastVert = vertChunks[vert.lastIndex % SectionCapacity];

					// Each quad joins the previous section's left and right edges to this
					// section's edges.
					vertices[nrVisMarks*4] = lastVert.posl;
					vertices[nrVisMarks*4+1] = lastVert.posr;
					vertices[nrVisMarks*4+2] = vert.posl;
					vertices[nrVisMarks*4+3] = vert.posr;

					normals[nrVisMarks*4] = lastVert.normal;
					normals[nrVisMarks*4+1] = lastVert.normal;
					normals[nrVisMarks*4+2] = vert.normal;
					normals[nrVisMarks*4+3] = vert.normal;
					
					tangents[nrVisMarks*4] = lastVert.tangent;
					tangents[nrVisMarks*4+1] = lastVert.tangent;
					tangents[nrVisMarks*4+2] = vert.tangent;
					tangents[nrVisMarks*4+3] = vert.tangent;
					
					// Vertex colors are black, and alpha carries intensity, so faint slips draw
					// faint marks.
					colors[nrVisMarks*4] = new Color(0,0,0,lastVert.intensity);
					colors[nrVisMarks*4+1] = new Color(0,0,0,lastVert.intensity);
					colors[nrVisMarks*4+2] = new Color(0,0,0,vert.intensity);
					colors[nrVisMarks*4+3] = new Color(0,0,0,vert.intensity);
					
					uvs[nrVisMarks*4] = new Vector2(0,0);
					uvs[nrVisMarks*4+1] = new Vector2(1,0);
					uvs[nrVisMarks*4+2] = new Vector2(0,1);
					uvs[nrVisMarks*4+3] = new Vector2(1,1);
					
					// The writes land as triangles (0,2,1) and (2,3,1), which fixes the winding of
					// each quad.
					tris[nrVisMarks*6+0] = nrVisMarks*4+0;
					tris[nrVisMarks*6+2] = nrVisMarks*4+1;
					tris[nrVisMarks*6+1] = nrVisMarks*4+2;
					tris[nrVisMarks*6+3] = nrVisMarks*4+2;
					tris[nrVisMarks*6+5] = nrVisMarks*4+1;
					tris[nrVisMarks*6+4] = nrVisMarks*4+3;
					
					nrVisMarks++;
				}
			}
		}
		
		mesh.vertices = vertices;
		mesh.normals = normals;
		mesh.tangents = tangents;
		mesh.triangles = tris;	
		mesh.colors = colors;
		mesh.uv = uvs;
	}
}
