/*
 * Drives a floating rigidbody from two input axes: FixedUpdate pushes at ThrustTransform and adds
 * a self-righting torque, while Update maps forward speed to engine pitch and hull volume.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using App.Text;

public class BasicBoat : Floatable
{

    public Transform ThrustTransform;

    public AudioSource EngineAudio;
    public AudioSource HullAudio;
    public float ThrustForce = 150.0f;
    public float UprightTorqueScale = 0.3f;
    public float UprightStiffness = 2.0f;

    // Use this for initialization
    void Start ()
    {
		base.Start ();
    }

    // Update is called once per frame
    void Update ()
    {
        // Forward speed over 5, so 6 m/s gives pitch 1.2; reversing gives a negative factor, which
        // is clamped to 1.
        float speedFactor = Vector3.Dot(Body.velocity, transform.forward) / 5.0f;
        EngineAudio.pitch = Mathf.Clamp(speedFactor, 1.0f, 1.5f);
        if (HullAudio)
        {
            HullAudio.volume = Mathf.Clamp(speedFactor, 0.5f, 1.0f);
        }
    }
    void FixedUpdate()
    {
        Vector3 force = ThrustTransform.forward * CrossPlatformInputManager.GetAxis(StringTable.GetString109());
        force -= CrossPlatformInputManager.GetAxis(StringTable.GetString98()) * ThrustTransform.right * 0.1f;
        Body.AddForceAtPosition(force * ThrustForce, ThrustTransform.position);

        // Tilts the up axis ahead along the spin, so the torque toward world up also damps
        // rotation.
        Vector3 Heading = Quaternion.AngleAxis(Body.angularVelocity.magnitude * Mathf.Rad2Deg * UprightTorqueScale / UprightStiffness, Body.angularVelocity) * transform.up;
        Vector3 torqueVector = Vector3.Cross(Heading, Vector3.up);
        Body.AddTorque(torqueVector * UprightStiffness * UprightStiffness);
    }
}
