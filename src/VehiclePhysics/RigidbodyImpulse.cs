using UnityEngine;

namespace VehiclePhysics {
    /// <summary>
    /// This class allows a Rigidbody to receive an impulse simply through
    /// scripting. It will do so when the key it listens for is pressed.
    /// </summary>
    [RequireComponent(typeof(Rigidbody))]
    public class RigidbodyImpulse: MonoBehaviour {
        public float velocity = 6.0f;
        public Vector3 direction = Vector3.up;
        public KeyCode key = KeyCode.E;

        private Rigidbody m_rigidbody;

        void OnEnable() {
            m_rigidbody = GetComponent<Rigidbody>();

            return;
        }

        void Update() {
            if(Input.GetKeyDown(key)) {
                // Normalizing leaves velocity as the whole speed change, and VelocityChange
                // ignores mass, so 6 adds 6 m/s. A zero direction gives no push.
                m_rigidbody.AddForce(direction.normalized * velocity,
                                     ForceMode.VelocityChange);
            }

            return;
        }
    }
}
