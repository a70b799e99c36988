/*
 * Drives a wheel-collider car from cross-platform input axes and keeps its visuals in step with
 * the physics. FixedUpdate measures speed in km/h, sets the brake state, computes a speed-squared
 * drag value, copies each collider's pose onto its wheel mesh and writes the body colour. Update
 * cycles cameras on a button press and calls ApplyThrottle, which sets rear-wheel motor torque
 * using the drag from the last physics step and then calls ApplySteering. Braking and throttle
 * both write the rear motor torque, so whichever runs last before a physics step decides it.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using App.Text;

public class CarController: MonoBehaviour {
    public float DragCoefficient = 0.2f;
    public float MaxMotorTorque = 1000f;
    public float BrakeTorque = 1000f;
    public float SteerSpeedThreshold = 14f;
    public float SteerFullLockSpeed = 45f;
    public float MaxSteerAngle = 32f;
    public float MinSteerAngle = 1f;
    public float SteerSpeedFactor = 1f;
    public Transform CenterOfMassPoint;
    public Transform SteeringPivot;
    public float SpeedLimit;
    public Camera[] Cameras;
    public GameObject[] BodyRenderers;
    public GameObject ViewModeIndicator;
    public Color BodyColor;
    public float DragForce;
    public float MotorForce;
    public float SmoothedSteer;
    public bool IsBraking;
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;
    public GameObject FrontLeftWheelMesh;
    public GameObject FrontRightWheelMesh;
    public GameObject RearLeftWheelMesh;
    public GameObject RearRightWheelMesh;
    public bool AI;
    public bool player;
    public float SpeedMustiply = 1f;
    public float spin, spin1, spin2, spin3;
    public bool brakeAction { get { return IsBraking; } set { IsBraking = value; } }
    public float forwardSpeed { get { return currentSpeed; } }

    float currentSpeed;
    float angle;
    float stabVel;
    /// <summary>
    /// Lerp progress for the steering pivot, built up by Time.deltaTime times SteerSpeedFactor.
    /// </summary>
    float stabAmount;
    /// <summary>
    /// Countdown in seconds until turnCalc picks a new random pivot offset.
    /// </summary>
    float turnVel;
    float turnCalc;
    int currentCam;
    Quaternion origRot;

    void Start() {
        // centerOfMass is in the rigidbody's local space, so CenterOfMassPoint should sit directly
        // under the car for localPosition to match.
        GetComponent<Rigidbody>().centerOfMass = CenterOfMassPoint.localPosition;
        BodyColor = BodyRenderers[0].GetComponent<Renderer>().material.GetColor(StringTable.GetString170());
        // Kept so each frame's pivot rotation is applied on top of the rest pose rather than
        // stacking up.
        origRot = SteeringPivot.transform.localRotation;
        ViewModeIndicator.SetActive(false);
    }

    void Update() {
        IterateCameras();
        ApplyThrottle();
    }

    void FixedUpdate() {
        // Metres per second times 3.6 gives km/h; magnitude has no sign, so reversing also counts
        // as positive speed.
        currentSpeed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
        ApplyBraking();
        DragForce = DragCoefficient * Mathf.Pow(currentSpeed, 2);

        MoveWheels(FrontRightWheelMesh, FrontRightWheel);
        MoveWheels(FrontLeftWheelMesh, FrontLeftWheel);
        MoveWheels(RearRightWheelMesh, RearRightWheel);
        MoveWheels(RearLeftWheelMesh, RearLeftWheel);

        for (int i = 0; i < BodyRenderers.Length; i++) {
            BodyRenderers[i].GetComponent<Renderer>().material.SetColor(StringTable.GetString170(), BodyColor);
        }
    }

    void ApplyThrottle() {
        MotorForce = MaxMotorTorque * CrossPlatformInputManager.GetAxis(StringTable.GetString109());
        // A negative axis above 20 km/h, in either direction, cuts the motor rather than driving
        // backwards.
        if (CrossPlatformInputManager.GetAxis(StringTable.GetString109()) < 0.0f && currentSpeed > 20.0f) {
            MotorForce = 0;
        }
        // Drag grows with the square of speed and works against the motion: with 0.2 and 50 km/h
        // going forward it removes 500 from the torque, and can push it negative.
        MotorForce = MotorForce - DragForce * Mathf.Sign(Vector3.Dot(GetComponent<Rigidbody>().velocity, transform.forward));
        RearLeftWheel.motorTorque = MotorForce;
        RearRightWheel.motorTorque = MotorForce;
        ApplySteering();
    }

    void ApplySteering() {
        if (turnVel < 0.0f) {
            // The random offset grows with speed: at 100 km/h it lies within ±40. It is added only
            // to the pivot, never to the wheel steer angles.
            turnCalc = Random.Range(-0.4f, 0.4f) * currentSpeed;
            turnVel += Random.Range(0.2f, 1.0f);
        }

        // Converts back to m/s before dividing. At 81 km/h: 22.5 / 45 = 0.5, so Lerp(32, 1, 0.5)
        // gives 16.5 degrees. Lerp clamps, so from 162 km/h on the angle stays at MinSteerAngle.
        float speedFactor = currentSpeed / 3.6f / SteerFullLockSpeed;
        float currentTurnAngle = Mathf.Lerp(MaxSteerAngle, MinSteerAngle, speedFactor);

        currentTurnAngle *= CrossPlatformInputManager.GetAxis(StringTable.GetString98());
        FrontLeftWheel.steerAngle = currentTurnAngle;
        FrontRightWheel.steerAngle = currentTurnAngle;

        stabAmount += Time.deltaTime * SteerSpeedFactor;

        // The pivot turns ten times the wheel angle plus the offset. Because angle equals stabVel
        // after each call, stabAmount goes back to zero. Each frame then moves Time.deltaTime ×
        // SteerSpeedFactor of the gap: about 1/60 at 60 fps.
        stabVel = Mathf.Lerp(angle, (currentTurnAngle * 10) + turnCalc, stabAmount);

        SmoothedSteer = stabVel;

        SteeringPivot.transform.localRotation = origRot * Quaternion.Euler(new Vector3(0, SmoothedSteer, 0));

        angle = SmoothedSteer;
        if (angle == stabVel) {
            stabAmount = 0;
        }
        turnVel -= Time.deltaTime;
    }

    void MoveWheels(GameObject wheel, WheelCollider wheelColl) {
        Quaternion quat;
        Vector3 posi;
        // The pose includes suspension travel and wheel spin, so the meshes need no rotation of
        // their own.
        wheelColl.GetWorldPose(out posi, out quat);
        wheel.transform.position = posi;
        wheel.transform.rotation = quat;
    }

    void ApplyBraking() {
        // Also brakes when the axis is exactly zero and speed truncates to 0, below 1 km/h, which
        // holds a stopped car still.
        if (CrossPlatformInputManager.GetAxis(StringTable.GetString110()) > 0.0f || (CrossPlatformInputManager.GetAxis(StringTable.GetString109()) == 0.0f && (int)currentSpeed == 0)) {
            IsBraking = true;
        } else {
            IsBraking = false;
        }

        if (IsBraking) {
            RearRightWheel.brakeTorque = BrakeTorque;
            RearLeftWheel.brakeTorque = BrakeTorque;
            RearLeftWheel.motorTorque = 0.0f;
            RearRightWheel.motorTorque = 0.0f;
            // The brake state shows as alpha 1, and 0.5 otherwise; FixedUpdate writes it to every
            // body renderer.
            BodyColor.a = 1.0f;
        } else {
            RearRightWheel.brakeTorque = 0.0f;
            RearLeftWheel.brakeTorque = 0.0f;
            BodyColor.a = 0.5f;
        }
    }

    void IterateCameras() {
        if (CrossPlatformInputManager.GetButtonDown(StringTable.GetString171())) {
            Cameras[currentCam].enabled = false;
            // Every camera needs an AudioListener, since GetComponent here is not null-checked.
            Cameras[currentCam].GetComponent<AudioListener>().enabled = false;
            currentCam++;
            if (currentCam >= Cameras.Length) {
                currentCam = 0;
            }
            Cameras[currentCam].enabled = true;
            Cameras[currentCam].GetComponent<AudioListener>().enabled = true;
            // The indicator shows only while the camera at index 1 is active.
            ViewModeIndicator.SetActive(currentCam == 1);
        }
    }
}
