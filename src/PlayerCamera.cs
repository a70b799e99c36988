/*
 * Orbits this camera around Target. It reads yaw and pitch from the virtual axes named by
 * StringTable.GetString78() and GetString79(), and zoom from the Input axis named by
 * GetString80(). LateUpdate builds clamped goal angles and a goal distance, eases the actual
 * rotation and distance toward them, and then places the camera behind Target.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using App.Text;

public class PlayerCamera : MonoBehaviour
{
    float xRotation = 0.0f;
    float yRotation = 0.0f;

    public float TargetDistance = 10.0f;

    [Space(5f)]
    public float YawSpeed = 5.0f;
    public float PitchSpeed = 2.5f;
    public float ZoomSpeed = 10.0f;

    [Space(5f)]
    public float MinPitch = -20f;
    public float MaxPitch = 80f;

    public float MinDistance = 5f;
    public float MaxDistance = 50f;

    [Space(5f)]
    public float RotationSmoothing = 4f;
    public float ZoomSmoothing = 4f;

    /// <summary>
    /// Starts at 0, so the camera eases outward from Target over the first frames.
    /// </summary>
    float Distance;

    public Transform Target;

    // Use this for initialization
    void Start()
    {
        transform.position = Target.position - transform.forward * 5 + Vector3.up * 3;
        transform.LookAt(Target);
    }

    void LateUpdate()
    {
        xRotation += CrossPlatformInputManager.GetAxis(StringTable.GetString78()) * YawSpeed;
        yRotation -= CrossPlatformInputManager.GetAxis(StringTable.GetString79()) * PitchSpeed;

        TargetDistance -= Input.GetAxis(StringTable.GetString80()) * ZoomSpeed;

        yRotation = Mathf.Clamp(yRotation, MinPitch, MaxPitch);
        TargetDistance = Mathf.Clamp(TargetDistance, MinDistance, MaxDistance);

        // With ZoomSmoothing 4 and a 0.02 s frame, each frame covers 8% of the remaining gap.
        Distance = Mathf.Lerp(Distance, TargetDistance, ZoomSmoothing * Time.deltaTime);

        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(yRotation, xRotation, 0), Time.deltaTime * RotationSmoothing);

        // Uses the smoothed rotation, so the position follows the eased orientation rather than
        // the raw angles.
        transform.position = Target.position + transform.rotation * new Vector3(0, 0, -Distance);
    }
}
