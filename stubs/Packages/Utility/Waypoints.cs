// Small working replacement for Unity Standard Assets' WaypointCircuit and WaypointProgressTracker: a closed route
// through the circuit's children in order, and a tracker of how far along it an object has come.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class WaypointCircuit : MonoBehaviour
	{
		internal Vector3[] Points()
		{
			Vector3[] points = new Vector3[transform.childCount];
			for (int i = 0; i < points.Length; i++) points[i] = transform.GetChild(i).position;
			return points;
		}

		public float Length
		{
			get
			{
				Vector3[] p = Points();
				float length = 0f;
				for (int i = 0; i < p.Length; i++) length += Vector3.Distance(p[i], p[(i + 1) % p.Length]);
				return length;
			}
		}

		// Distance along the route of the route's point closest to position.
		internal float DistanceAt(Vector3 position)
		{
			Vector3[] p = Points();
			float best = float.MaxValue, along = 0f, distance = 0f;
			for (int i = 0; i < p.Length; i++)
			{
				Vector3 a = p[i], segment = p[(i + 1) % p.Length] - a;
				float length = segment.magnitude;
				float t = length > 0f ? Mathf.Clamp(Vector3.Dot(position - a, segment) / (length * length), 0f, 1f) : 0f;
				float d = (a + segment * t - position).sqrMagnitude;
				if (d < best) { best = d; distance = along + t * length; }
				along += length;
			}
			return distance;
		}
	}

	public class WaypointProgressTracker : MonoBehaviour
	{
		public WaypointCircuit circuit;
		public float progressDistance;
		public int pos;

		void Update()
		{
			if (circuit == null) return;
			float length = circuit.Length;
			if (length <= 0f) return;
			// The closest point's distance, taken on the lap nearest to the progress so far; progress only advances.
			float lapStart = progressDistance - progressDistance % length;
			float distance = lapStart + circuit.DistanceAt(transform.position);
			if (distance < progressDistance - length / 2f) distance += length;
			else if (distance > progressDistance + length / 2f) distance -= length;
			progressDistance = Mathf.Max(progressDistance, distance);
		}
	}
}
