/*
 * Makes a rigidbody car chase a looping list of waypoint nodes. Start disables the standard input
 * component, caches the controller, waypoint manager and rigidbody, and doubles the drive force.
 * Each frame Update marks the target node red and may skip it once if it lies well off the nose.
 * It then sets drag, throttle and steering, pushes and turns the car toward the target, and
 * advances the index once the car is within 10 units.
 */
using UnityEngine;

/// <summary>
/// Drives toward waypointManager.Nodes[nextPointIndex] round the circuit: after the last node the
/// next one is node 0.
/// </summary>
public class RaceCar : MonoBehaviour
{
    public float topSpeedLimit = 10000.3f;
    public float throttleScale = 100f;

    private int nextPointIndex = 0;
    private EVP.VehicleController carController;
    private WaypointManager waypointManager;
    private Rigidbody rigidbody;
    private bool skippedNode = false;

    void Start()
    {
        // Removing the standard input component leaves this script as the only writer of the
        // controller's throttle and steer inputs.
        if (GetComponent<EVP.VehicleStandardInput>())
        {
            Destroy(GetComponent<EVP.VehicleStandardInput>());
        }
        carController = GetComponent<EVP.VehicleController>();
        waypointManager = FindObjectOfType<WaypointManager>();
        rigidbody = GetComponent<Rigidbody>();
        // This runs once per Start, so a drive force of 2000 becomes 4000.
        carController.maxDriveForce = carController.maxDriveForce *2f; 
    }

    void Update()
    {
        WaypointManager.WayNode currentNode = waypointManager.Nodes[nextPointIndex];

        currentNode.Marker.GetComponent<MeshRenderer>().material.color = Color.red;

        Vector3 driveVector = waypointManager.Nodes[nextPointIndex].Position - transform.position;

        float angle = Vector3.Angle(transform.forward, driveVector);

        // A target more than 70 degrees off the nose counts as overshot and is skipped once;
        // skippedNode blocks a second skip until a node is reached.
        if ((!skippedNode) && (angle > 70f))
        {
            skippedNode = true;
            // The modulo wraps the index, so with 8 nodes index 7 advances to 0.
            nextPointIndex = (nextPointIndex + 1) % waypointManager.Nodes.Length;
            driveVector = waypointManager.Nodes[nextPointIndex].Position - transform.position;
            angle = Vector3.Angle(transform.forward, driveVector);
        }

        Vector3 localPoint = transform.InverseTransformPoint(waypointManager.Nodes[nextPointIndex].Position);
        // The ratio of lateral offset to distance lies in [-1, 1]: a target at local (5, 0, 5)
        // gives about 0.71 (steer right), and a negative x steers left.
        float angleToTurn = localPoint.x / localPoint.magnitude;

        rigidbody.drag = waypointManager.Nodes[nextPointIndex].CornerSpeed;
        // Full braking (1) gives zero throttle.
        carController.throttleInput = 1 - carController.brakeInput;
        carController.steerInput = angleToTurn;

        Vector3 cross = Vector3.Cross(transform.forward, driveVector);
        // The cross product is the axis that turns the nose toward the target, and torque grows
        // with the angle in degrees.
        rigidbody.AddTorque(cross * angle * 10f);
        // The impulse scales with distance, so a target 20 units away pushes with 40.
        rigidbody.AddForce(driveVector*2f, ForceMode.Impulse);

        if (Vector3.Distance(currentNode.Position, transform.position) < 10f)
        {
            skippedNode = false;
            nextPointIndex = (nextPointIndex + 1) % waypointManager.Nodes.Length;

        }
    }
}
