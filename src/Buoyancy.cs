using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Simulates simple buoyancy force for floating objects.
/// </summary>
public class Buoyancy : MonoBehaviour
{
    /// <summary>
    /// Divisor applied to the rigidbody mass when scaling the buoyancy force.
    /// </summary>
    public float MassToSampleRatio = 500f;

    /// <summary>
    /// Depth of voxel grid ^ 3 (e.g. 2 means 2x2x2).
    /// </summary>
    public int SamplesPerAxis = 2;

    /// <summary>
    /// Maximum number of points to use.
    /// </summary>
    public int MaxSamplePoints = 16;

    /// <summary>
    /// Current world level of the water.
    /// </summary>
    public float WaterHeight = 35f;

    private const float WaterDrag = 0.1f;
    private const float RaycastMaxDistance = 1e3f;

    // Meta-data.
    private float voxelHalfHeight;
    private Vector3 pointForce;
    private List<Vector3> points;
    private bool hasMeshCollider;

    public bool UseMeshSampling = false;
    private List<Vector3[]> debugForces;

    /// <summary>
    /// Builds the local sample points once; their count fixes the per-point force, so the points
    /// are final before that force is computed.
    /// </summary>
    void Start()
    {

        // Reset rotation and position temporarily while AABB is calculated (not local).
        Quaternion _rotation = transform.rotation;
        Vector3 _position = transform.position;
        // Collider bounds are in world space; with identity rotation and zero position they line
        // up with the local axes.
        transform.rotation = Quaternion.identity;
        transform.position = Vector3.zero;

        debugForces = new List<Vector3[]>();

        // Add mesh collider to prompt point generation.
        if (GetComponent<Collider>() == null)
        {
            gameObject.AddComponent<MeshCollider>();
        }

        // Without a MeshCollider, mesh sampling falls back to box points.
        hasMeshCollider = GetComponent<MeshCollider>() != null;

        // Compute AABB data.
        Bounds bounds = GetComponent<Collider>().bounds;

        if (bounds.size.x < bounds.size.y)
        {
            voxelHalfHeight = bounds.size.x;
        }
        else
        {
            voxelHalfHeight = bounds.size.y;
        }

        if (bounds.size.z < voxelHalfHeight)
        {
            voxelHalfHeight = bounds.size.z;
        }

        // Half a voxel edge along the shortest axis; e.g. sizes 4, 2, 8 with 2 samples per axis
        // give 0.5. SamplesPerAxis must be at least 1.
        voxelHalfHeight /= 2 * SamplesPerAxis;

        // Add rigidbody to apply forces.
        if (GetComponent<Rigidbody>() == null)
        {
            gameObject.AddComponent<Rigidbody>();
        }

        // Place the center of mass at the center of the AABB.
        GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -bounds.extents.y * 0f, 0f) + transform.InverseTransformPoint(bounds.center);

        // Generate relevant AABB points.
        points = GeneratePoints(UseMeshSampling && hasMeshCollider);

        // Restore transform values.
        transform.rotation = _rotation;
        transform.position = _position;
        // E.g. mass 1000 gives 2.
        float scaleFactor = (GetComponent<Rigidbody>().mass / MassToSampleRatio);

        // Decrease number of voxels.
        ReducePoints(points, MaxSamplePoints);

        // Buoyancy coefficient.
        float displacementForce = (1.0f * Mathf.Abs(Physics.gravity.y) * 1000.0f) * scaleFactor;

        // This is each point's full upward force, the total split evenly. E.g.
        // gravity 9.81 and mass 1000 give 19620, and over 16 points that is 1226.25 each.
        pointForce = new Vector3(0f, displacementForce, 0f) / points.Count;

        // A WaterLevel in the scene overrides the inspector value.
        if (FindObjectOfType<WaterLevel>())
        {
            WaterHeight = FindObjectOfType<WaterLevel>().Height;
        }

    }

    /// <summary>
    /// Re-reads the height after a scene load, since Start does not run again.
    /// </summary>
    void OnLevelWasLoaded()
    {
        if (FindObjectOfType<WaterLevel>())
        {
            WaterHeight = FindObjectOfType<WaterLevel>().Height;
        }
    }

    // Auto-generate point collection according to root bounds.
    private List<Vector3> GeneratePoints(bool useCollider)
    {

        List<Vector3> points = new List<Vector3>(SamplesPerAxis * SamplesPerAxis * SamplesPerAxis);

        if (useCollider)
        {
            MeshCollider meshCollider = GetComponent<MeshCollider>();
            bool convex = meshCollider.convex;
            // Sampling runs with convex cleared; the original setting is put back afterwards.
            meshCollider.convex = false;

            Bounds bounds = GetComponent<Collider>().bounds;

            // Create cube points.
            for (int i = 0; i < SamplesPerAxis; i++)
            {
                for (int j = 0; j < SamplesPerAxis; j++)
                {
                    for (int k = 0; k < SamplesPerAxis; k++)
                    {

                        // Cell centres; e.g. min 0, size 4 and 2 samples give 1 and 3.
                        float x = bounds.min.x + (bounds.size.x / SamplesPerAxis) * (0.5f + i);
                        float y = bounds.min.y + (bounds.size.y / SamplesPerAxis) * (0.5f + j);
                        float z = bounds.min.z + (bounds.size.z / SamplesPerAxis) * (0.5f + k);

                        // Stored in local space so the points move with the body.
                        Vector3 point = transform.InverseTransformPoint(new Vector3(x, y, z));

                        if (IsWithinMesh(meshCollider, new Vector3(x, y, z)))
                        {
                            points.Add(point);
                        }
                    }
                }
            }

            // Fall back to the bounds center when no point lies inside the mesh.
            if (points.Count == 0)
            {
                points.Add(transform.InverseTransformPoint(bounds.center));
            }

            meshCollider.convex = convex;
        }
        else
        {
            Bounds bounds = GetComponent<Collider>().bounds;

            // Create cube points.
            for (int i = 0; i < SamplesPerAxis; i++)
            {
                for (int j = 0; j < SamplesPerAxis; j++)
                {
                    for (int k = 0; k < SamplesPerAxis; k++)
                    {

                        float x = bounds.min.x + (bounds.size.x / SamplesPerAxis) * (0.5f + i);
                        float y = bounds.min.y + (bounds.size.y / SamplesPerAxis) * (0.5f + j);
                        float z = bounds.min.z + (bounds.size.z / SamplesPerAxis) * (0.5f + k);

                        Vector3 point = transform.InverseTransformPoint(new Vector3(x, y, z));
                        points.Add(point);
                    }
                }
            }
        }


        return points;
    }

    /// <summary>
    /// A point counts as inside only if a ray aimed at it from 1000 units away along each of the
    /// six axes hits the collider before reaching it.
    /// </summary>
    private static bool IsWithinMesh(Collider collider, Vector3 point)
    {

        Vector3[] directions =
        {
            Vector3.up,
            Vector3.down,
            Vector3.left,
            Vector3.right,
            Vector3.forward,
            Vector3.back
        };

        foreach (Vector3 direction in directions)
        {
            RaycastHit hit;
            if (!collider.Raycast(new Ray(point - direction * RaycastMaxDistance, direction), out hit, RaycastMaxDistance))
            {
                return false;
            }
        }

        return true;
    }

    // Returns indexes of the nearest points.
    private static void NearestPoints(IList<Vector3> points, out int index1, out int index2)
    {
        float nearestDistance = float.MaxValue;
        index1 = 0;
        index2 = 1;

        for (int i = 0; i < points.Count - 1; i++)
        {
            for (int j = i + 1; j < points.Count; j++)
            {
                float distance = Vector3.Distance(points[i], points[j]);

                if (distance < nearestDistance)
                {
                    nearestDistance = distance;
                    index1 = i;
                    index2 = j;
                }
            }
        }
    }


    // Reduces amount of points, implemented with O(maxPointsCount*pointsCount^2).
    private static void ReducePoints(IList<Vector3> points, int maxPointsCount)
    {
        // Only perform reduction if we are over capacity.
        if (points.Count <= 2 || maxPointsCount < 2)
        {
            return;
        }

        // Each merge replaces two points with their midpoint, dropping the count by one; e.g. 27
        // points with a maximum of 16 take 11 merges.
        while (points.Count > maxPointsCount)
        {
            // Find nearest points.
            int pointIndex1;
            int pointIndex2;
            // Removing the higher index first keeps the lower one valid.
            NearestPoints(points, out pointIndex1, out pointIndex2);

            // Merge points using average.
            Vector3 newPoint = (points[pointIndex1] + points[pointIndex2]) * 0.5f;

            // Remove previous points.
            points.RemoveAt(pointIndex2); // index2 > index1
            points.RemoveAt(pointIndex1);

            // Add new point.
            points.Add(newPoint);
        }
    }

    /// <summary>
    /// Flat water: the position is ignored.
    /// </summary>
    private float GetWaterLevel(float x, float z)
    {
        return WaterHeight;
    }

    void FixedUpdate()
    {
        // Keeps only this step's forces for the gizmos.
        debugForces.Clear();

        // Apply buoyancy force in each point.
        foreach (Vector3 point in points)
        {
            Vector3 position = transform.TransformPoint(point);
            float waterHeight = GetWaterLevel(position.x, position.z);

            // A point starts receiving force once it is within voxelHalfHeight above the water.
            if (position.y - voxelHalfHeight < waterHeight)
            {
                // InverseLerp
                float lerpFactor = (waterHeight - position.y) / (2f * voxelHalfHeight) + 0.5f;

                // 0 at voxelHalfHeight above the water, 0.5 at the surface and 1 at voxelHalfHeight
                // below; e.g. 0.25 below with 0.5 gives 0.75.
                if (lerpFactor > 1)
                {
                    lerpFactor = 1;
                }
                else if (lerpFactor < 0)
                {
                    lerpFactor = 0;
                }

                Vector3 velocity = GetComponent<Rigidbody>().GetPointVelocity(position);
                // Drag is applied at every point in water, so total drag grows with the number of
                // such points.
                Vector3 dragAdded = -velocity * WaterDrag * GetComponent<Rigidbody>().mass;
                // The square root gives partly wet points more lift than depth alone; e.g. 0.25
                // yields half the full share.
                Vector3 buoyancyApplied = dragAdded + Mathf.Sqrt(lerpFactor) * pointForce;

                GetComponent<Rigidbody>().AddForceAtPosition(buoyancyApplied, position);

                // Draw debug info.
                debugForces.Add(new[] { position, buoyancyApplied });
            }
        }
    }

    void OnDrawGizmos()
    {

        // Gizmos can be drawn in the editor before Start has run.
        if (points == null || debugForces == null)
        {
            return;
        }

        Gizmos.color = Color.yellow;

        foreach (Vector3 point in points)
        {
            Gizmos.DrawCube(transform.TransformPoint(point), new Vector3(0.05f, 0.05f, 0.05f));
        }

        Gizmos.color = Color.cyan;

        foreach (Vector3[] force in debugForces)
        {
            Gizmos.DrawCube(force[0], new Vector3(0.05f, 0.05f, 0.05f));
            // Dividing by mass draws the force as an acceleration.
            Gizmos.DrawLine(force[0], force[0] + force[1] / GetComponent<Rigidbody>().mass);
        }
    }
}
