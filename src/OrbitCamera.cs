/*
 * Orbits this object around TargetTransform. Update toggles auto-rotation with a key and boosts
 * spin while LeftShift is held. LateUpdate turns mouse drag into yaw and pitch velocities, clamps
 * pitch and distance, and pulls the camera in front of any collider between it and the target. The
 * two methods share velocityX, ZoomSpeed and IsAutoRotating, and autoDragBool records whether the
 * toggle key enabled rotation.
 */
using UnityEngine;
using App.Text;


[AddComponentMenu("Camera-Control/Mouse drag Orbit with zoom")]

public class OrbitCamera : MonoBehaviour
{
    public Transform TargetTransform;
    public bool IsAutoRotating;
    public bool InvertDirection;

    /// <summary>
    /// Copy of ZoomSpeed taken in Start, restored when LeftShift is released.
    /// </summary>
    private float savedZoomSpeed;

    /// <summary>
    /// Yaw (x) and pitch (y) in degrees, seeded from the starting Euler angles.
    /// </summary>
    private float x = 0.0f;
    private float y = 0.0f;

    private float velocityX = 0.0f;
    private float velocityY = 0.0f;

    private bool sprintBool;
    private bool autoDragBool;

    public float ZoomSpeed = 1f;
    public float BoostSpeed = 5f;
    private float autoDrag = 1f;
    public float Distance = 1.5f;
    public float HorizontalSpeed = 1f;
    public float VerticalSpeed = 1f;

    public float MinPitch = -20f;
    public float MaxPitch = 80f;

    public float MinDistance = 1f;
    public float MaxDistance = 3f;

    public float RotationDamping = 2.0f;

    public float InitialSpeed = 5f;

    void Start()
    {
        autoDragBool = IsAutoRotating;
        autoDrag = 1.0f;
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
        savedZoomSpeed = ZoomSpeed;

        // Make the rigid body not change rotation
        if (GetComponent<Rigidbody>())
        {
            GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

	void Update() {
		if (IsAutoRotating) {
			// ZoomSpeed, signed by autoDrag, is added to yaw velocity per second; e.g. 1 × -1 ×
			// 0.02 s adds -0.02.
			velocityX += ZoomSpeed * autoDrag * Time.deltaTime;
		}
		if (Input.GetKeyUp (StringTable.GetString77()) && IsAutoRotating == false) {
			IsAutoRotating = true;
			autoDragBool = true;
		} else if (Input.GetKeyUp (StringTable.GetString77()) && IsAutoRotating == true) {
			IsAutoRotating = false;
			autoDragBool = false;
		}


		// Holding LeftShift forces auto-rotation at BoostSpeed.
		if (Input.GetKeyDown (KeyCode.LeftShift) && sprintBool == false) {
			sprintBool = true;
			ZoomSpeed = BoostSpeed;			
			IsAutoRotating = true;
		}

		if (Input.GetKeyUp (KeyCode.LeftShift) && sprintBool == true) {
			sprintBool = false;
			ZoomSpeed = savedZoomSpeed;
			// Stops rotation only if the toggle key had not turned it on.
			if (autoDragBool == false) {
				IsAutoRotating = false;
			}
		}

		// The sign is set after the velocity step, so changing InvertDirection takes effect next
		// frame.
		if (InvertDirection) {
			autoDrag = -1f;
		} else {
			autoDrag = 1f;
		}


	}

	void LateUpdate()
	{
		if (TargetTransform != null) {
			if (Input.GetMouseButton (0)) {
				// Horizontal drag scales with Distance, so farther cameras turn faster.
				velocityX += HorizontalSpeed * Input.GetAxis (StringTable.GetString78()) * Distance * 0.02f;
				velocityY += VerticalSpeed * Input.GetAxis (StringTable.GetString79()) * 0.02f;
			}

			x += velocityX;
			y -= velocityY;

			y = ClampAngle (y, MinPitch, MaxPitch);

			Quaternion rotation = Quaternion.Euler (y, x, 0);

			// Scroll times 5 zooms; e.g. Distance 2 with scroll 0.1 gives 1.5, then clamped.
			Distance = Mathf.Clamp (Distance - Input.GetAxis (StringTable.GetString80()) * 5, MinDistance, MaxDistance);

			RaycastHit hit;
			// A collider between target and camera sets Distance to the hit distance, skipping the
			// clamp.
			if (Physics.Linecast (TargetTransform.position, transform.position, out hit)) {
				Distance = hit.distance;
			}
			Vector3 negDistance = new Vector3 (0.0f, 0.0f, -Distance);
			Vector3 position = rotation * negDistance + TargetTransform.position;
		
			transform.rotation = rotation;
			transform.position = position;

			// Velocity decays each frame, giving momentum; at damping 2 and 0.02 s it keeps 96%.
			velocityX = Mathf.Lerp (velocityX, 0.0f, Time.deltaTime * RotationDamping);
			velocityY = Mathf.Lerp (velocityY, 0.0f, Time.deltaTime * RotationDamping);

		} else {
			Debug.LogWarning (StringTable.GetString81());
		}
	}

	/// <summary>
	/// Clamps all rotation angles.
	/// </summary>
	/// <returns>The angle.</returns>
	/// <param name="angle">Angle.</param>
	/// <param name="min">Minimum.</param>
	/// <param name="max">Max.</param>
	public static float ClampAngle(float angle, float min, float max)
    {
        // Wraps only one turn; e.g. -380 becomes -20.
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
