// Stand-in for the Unity engine: colliders as world bounds (box, sphere, mesh) and the wheel collider.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
		public Bounds bounds => WorldBounds();
		internal Transform hitTransform { get { Rigidbody body = attachedRigidbody; return body ? body.transform : transform; } }

		internal virtual Bounds WorldBounds() { return Box(new Bounds(Vector3.zero, Vector3.zero)); }
		internal Bounds Box(Bounds local)
		{
			Bounds b = new Bounds(transform.TransformPoint(local.center), Vector3.zero);
			Vector3 e = local.extents;
			for (int i = 0; i < 8; i++)
				b.Encapsulate(transform.TransformPoint(local.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
			return b;
		}
		internal Bounds Sphere(Vector3 center, float radius)
		{
			Vector3 c = transform.TransformPoint(center);
			float scale = new[] { Vector3.right, Vector3.up, Vector3.forward }.Max(axis => (transform.TransformPoint(center + axis) - c).magnitude);
			return new Bounds(c, Vector3.one * (2f * radius * scale));
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			Bounds b = bounds;
			// This tests the world axis-aligned bounds, so a sphere or mesh is hit as a box. Unity
			// tests the collider's real shape.
			if (!b.IntersectRay(ray, out float distance) || distance < 0f || distance > maxDistance) return false;
			Vector3 point = ray.GetPoint(distance), d = point - b.center, e = b.extents;
			float x = Math.Abs(d.x) - e.x, y = Math.Abs(d.y) - e.y, z = Math.Abs(d.z) - e.z;
			Vector3 normal = x >= y && x >= z ? new Vector3(-Math.Sign(ray.direction.x), 0f, 0f)
				: y >= z ? new Vector3(0f, -Math.Sign(ray.direction.y), 0f) : new Vector3(0f, 0f, -Math.Sign(ray.direction.z));
			hitInfo = new RaycastHit { hitCollider = this, point = point, normal = normal, distance = distance };
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds WorldBounds() { return Box(new Bounds(center, size)); }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		internal override Bounds WorldBounds() { return Sphere(center, radius); }
	}

	public class MeshCollider : Collider
	{
		public bool convex { get; set; }
		internal override Bounds WorldBounds()
		{
			Mesh mesh = GetComponent<MeshFilter>()?.sharedMesh;
			return Box(mesh != null ? mesh.bounds : new Bounds(Vector3.zero, Vector3.one));
		}
	}

	public struct WheelHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float sidewaysSlip { get; set; }
	}

	public class WheelCollider : Collider
	{
		float slip;
		public float brakeTorque { get; set; }
		public float motorTorque { get; set; }
		public float steerAngle { get; set; }
		public float radius { get; set; } = 0.5f;
		public float suspensionDistance { get; set; } = 0.3f;
		public float rpm { get; private set; }
		Quaternion steered => transform.rotation * Quaternion.Euler(0f, steerAngle, 0f);

		internal override Bounds WorldBounds() { return Sphere(Vector3.zero, radius); }

		internal void Step()
		{
			Rigidbody body = attachedRigidbody;
			Vector3 v = body ? body.GetPointVelocity(transform.position) : Vector3.zero;
			// rpm and slip follow the body's velocity alone. In Unity, wheel spin also responds to
			// motor and brake torque.
			rpm = Vector3.Dot(v, steered * Vector3.forward) / (2f * Mathf.PI * radius) * 60f;
			slip = Vector3.Dot(v, steered * Vector3.right);
		}

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = default(WheelHit);
			Rigidbody body = attachedRigidbody;
			if (!Physics.Nearest(Physics.Colliders().Where(c => c != this && (body == null || c.attachedRigidbody != body)),
				new Ray(transform.position, -transform.up), radius + suspensionDistance, out RaycastHit ground)) return false;
			hit = new WheelHit { point = ground.point, normal = ground.normal, sidewaysSlip = slip };
			return true;
		}

		public void GetWorldPose(out Vector3 pos, out Quaternion quat)
		{
			float drop = GetGroundHit(out WheelHit hit) ? Mathf.Clamp(Vector3.Dot(transform.position - hit.point, transform.up) - radius, 0f, suspensionDistance) : suspensionDistance;
			pos = transform.position - transform.up * drop;
			quat = steered;
		}
	}
}
