// Stand-in for the Unity engine: rigid bodies, the fixed physics step and ray and overlap queries against collider bounds.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public class Rigidbody : Component
	{
		const float AngularDrag = 0.05f;
		Vector3 acceleration, velocityChange, angularAcceleration, angularVelocityChange;
		Vector3? movePosition;
		Quaternion? moveRotation;

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public Vector3 centerOfMass { get; set; }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		internal bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public bool freezeRotation { get; set; }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		Vector3 worldCenterOfMass => transform.position + transform.rotation * centerOfMass;

		void Add(ref Vector3 perSecond, ref Vector3 now, Vector3 amount, ForceMode mode)
		{
			if (mode == ForceMode.Force || mode == ForceMode.Impulse) amount /= mass;
			if (mode == ForceMode.Force || mode == ForceMode.Acceleration) perSecond += amount; else now += amount;
		}
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { Add(ref acceleration, ref velocityChange, force, mode); }
		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) { AddForce(transform.TransformDirection(force), mode); }
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { Add(ref angularAcceleration, ref angularVelocityChange, torque, mode); }
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
		{
			AddForce(force, mode);
			AddTorque(Vector3.Cross(position - worldCenterOfMass, force), mode);
		}
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
		{
			Vector3 at = worldCenterOfMass;
			float falloff = explosionRadius > 0f ? 1f - Vector3.Distance(at, explosionPosition) / explosionRadius : 1f;
			if (falloff > 0f) AddForce((at - (explosionPosition - Vector3.up * upwardsModifier)).normalized * explosionForce * falloff, mode);
		}
		public Vector3 GetPointVelocity(Vector3 worldPoint) { return velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenterOfMass); }
		public void MovePosition(Vector3 position) { movePosition = position; }
		public void MoveRotation(Quaternion rot) { moveRotation = rot; }

		internal void Step(float dt)
		{
			if (movePosition.HasValue) transform.position = movePosition.Value;
			if (moveRotation.HasValue) transform.rotation = moveRotation.Value;
			movePosition = null; moveRotation = null;
			if (!isKinematic)
			{
				velocity = (velocity + acceleration * dt + velocityChange + (useGravity ? Physics.gravity * dt : Vector3.zero)) / (1f + drag * dt);
				angularVelocity = freezeRotation ? Vector3.zero : (angularVelocity + angularAcceleration * dt + angularVelocityChange) / (1f + AngularDrag * dt);
				transform.position += velocity * dt;
				if (angularVelocity.sqrMagnitude > 0f) transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
			}
			acceleration = velocityChange = angularAcceleration = angularVelocityChange = Vector3.zero;
		}
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider => hitCollider;
		public Rigidbody rigidbody => hitCollider != null ? hitCollider.attachedRigidbody : null;
		public Transform transform => hitCollider != null ? hitCollider.hitTransform : null;
	}

	public class Collision
	{
		public Collider collider { get; set; }
		public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
		public Vector3 relativeVelocity { get; set; }
		public Transform transform => collider != null ? collider.hitTransform : null;
	}

	public struct ContactPoint
	{
		public Collider thisCollider { get; set; }
		public Collider otherCollider { get; set; }
	}

	public struct LayerMask
	{
		public int value { get; set; }
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
		/// <summary>
		/// Only built-in layer names are known, so any project-defined layer gives -1 here; Unity
		/// looks it up in the project's layer settings.
		/// </summary>
		public static int NameToLayer(string layerName) => layerName switch { "Default" => 0, "TransparentFX" => 1, "Ignore Raycast" => 2, "Water" => 4, "UI" => 5, _ => -1 };
	}

	public static class Physics
	{
		const int DefaultRaycastLayers = ~(1 << 2), AllLayers = -1;
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(origin, direction, out RaycastHit _, maxDistance, layerMask);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Nearest(Colliders(layerMask), new Ray(origin, direction), maxDistance, out hitInfo);
		}
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
		{
			return Colliders(layerMask).Where(c =>
			{
				Bounds b = c.bounds;
				Vector3 mn = b.min, mx = b.max;
				// The sphere is tested against the axis-aligned bounds, not the collider's shape
				// as in Unity, so more colliders can match.
				Vector3 closest = new Vector3(Mathf.Clamp(position.x, mn.x, mx.x), Mathf.Clamp(position.y, mn.y, mx.y), Mathf.Clamp(position.z, mn.z, mx.z));
				return (closest - position).sqrMagnitude <= radius * radius;
			}).ToArray();
		}

		internal static IEnumerable<Collider> Colliders(int layerMask = DefaultRaycastLayers)
		{
			return Player.FindObjects(typeof(Collider)).Cast<Collider>().Where(c => c.enabled && (layerMask & 1 << c.gameObject.layer) != 0);
		}
		internal static bool Nearest(IEnumerable<Collider> colliders, Ray ray, float maxDistance, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			foreach (Collider c in colliders)
				if (c.Raycast(ray, out RaycastHit hit, maxDistance) && (!found || hit.distance < hitInfo.distance)) { hitInfo = hit; found = true; }
			return found;
		}

		internal static void Simulate(float deltaTime)
		{
			// Bodies move without contact between them, unlike Unity's solver.
			foreach (Rigidbody body in Player.FindObjects(typeof(Rigidbody))) body.Step(deltaTime);
			foreach (WheelCollider wheel in Player.FindObjects(typeof(WheelCollider))) if (wheel.enabled) wheel.Step();
		}
	}
}
