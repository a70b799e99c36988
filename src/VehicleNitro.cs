/*
 * Pushes the attached Rigidbody along its local forward axis while the nitro key is used and speed
 * is under MaxSpeed. Hold mode accelerates it every physics step while the key is down, and Tap
 * mode adds one instant velocity change per press.
 */
using UnityEngine;
using VehiclePhysics;

public class VehicleNitro : MonoBehaviour {
    public enum Mode { Hold, Tap }
    public Mode CurrentMode;
    public float NitroForce = 10.0f;
    public float MaxSpeed = 50.0f;
    public KeyCode NitroKey = KeyCode.N;

    Rigidbody m_rigidbody;

    void OnEnable() {
        m_rigidbody = GetComponent<Rigidbody>();

        return;
    }

    void Update () {
        // Tap is read in Update because GetKeyDown is true only on the frame of the press, which a
        // FixedUpdate step could miss.
        if(CurrentMode == Mode.Tap && Input.GetKeyDown(NitroKey)) {
            if(m_rigidbody.velocity.magnitude < MaxSpeed){
                m_rigidbody.AddRelativeForce(Vector3.forward * NitroForce,ForceMode.VelocityChange);
            }
        }                
    }

    void FixedUpdate () {
        if(CurrentMode == Mode.Hold && Input.GetKey(NitroKey)) {
            // The cap is checked before the push, so speed can pass it. With a tap of 10 at speed
            // 45, the body reaches 55.
            if(m_rigidbody.velocity.magnitude < MaxSpeed){
                m_rigidbody.AddRelativeForce(Vector3.forward * NitroForce,ForceMode.Acceleration);
            }            
        }                
    }
}
