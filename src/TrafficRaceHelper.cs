/*
 * Attached to a racing car. Each physics step it may apply a tumbling torque after game over, pull
 * the car back toward the track, and report crashes to the TrafficRacerManager found at Start.
 */
using UnityEngine;
using App.Text;
public class TrafficRaceHelper : MonoBehaviour
{
    [Header("Flip car down when crash")]
    public float TorqueMultiplier = 10.3f;

    [Header("If want make Racer stay on track")]
    public float TorqueScale = 2;
    Rigidbody cr;
    TrafficRacerManager tm;
    float width;
    RaycastHit hit;

    void Start()
    {
        cr = GetComponent<Rigidbody>();
        tm = FindObjectOfType<TrafficRacerManager>();
        // The bounds start at the origin with zero size, so the origin is always included, and the
        // mesh bounds are local and unscaled.
        Bounds combinedBounds = new Bounds();
        foreach (MeshFilter meshFilter in GetComponentsInChildren<MeshFilter>())
        {
            combinedBounds.Encapsulate(meshFilter.sharedMesh.bounds);
        }
        // A mesh 2 units wide gives a side ray length of 3.
        width = combinedBounds.size.x + 1;

    }

    void Update()
    {

    }

    void FixedUpdate()
    {
        if (tm.gameOver)
        {
            Vector3 velocity = cr.velocity;
            // Forward speed never drops below 15, so 8 becomes 15 and 20 stays 20.
            velocity.z = Mathf.Max(15f, velocity.z);
            cr.velocity = velocity;

            // Rotates forward by the spin angle times the multiplier, divided by the previous
            // step's TorqueScale. Crossing the result with world z gives the torque axis.
            Vector3 rotationDir = (Quaternion.AngleAxis(cr.angularVelocity.magnitude * Mathf.Rad2Deg * TorqueMultiplier / TorqueScale, cr.angularVelocity) * transform.forward);
            Vector3 torqueVector = Vector3.Cross(rotationDir, new Vector3(0.0f, 0.0f, 1.0f));
            // Forward speed of 30 gives 150, and anything at or below 20 gives 100. Torque is then
            // scaled by the square of this value.
            TorqueScale = Mathf.Max(Vector3.Dot(cr.velocity, transform.forward) * 5, 100);
            cr.AddTorque(torqueVector * TorqueScale * TorqueScale);
        }

        //this is a helper to stay close to player start lane, if they go off from track will be teleported to the another lane
        if (cr.velocity.magnitude > 25)
        {
            // Rays cast both left and right, each as long as the car width, and only when speed is
            // above 25.
            if (Physics.Raycast(transform.position, Vector3.right, out hit, width))
            {
                if (hit.transform.tag == StringTable.GetString220())
                {
                    tm.Teleportcar();
                }
            }
            if (Physics.Raycast(transform.position, -Vector3.right, out hit, width))
            {
                if (hit.transform.tag == StringTable.GetString220())
                {
                    tm.Teleportcar();
                }
            }
        }
    }

    void OnCollisionEnter(Collision c)
    {
        if (c.transform.tag == StringTable.GetString220() || c.transform.tag == StringTable.GetString221())
        {
            tm.Crashed();
        }
    }

}
