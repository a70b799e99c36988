/*
 * Plain mutable holder for two public float fields, both starting at zero; it has no logic of its
 * own.
 */
using UnityEngine;
namespace VehiclePhysics
{
    public class WheelAudioData
    {
        public float lastDownforce;
        public float lastWheelBumpTime;
    }
}
