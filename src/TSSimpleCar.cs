/*
 * Drives a Rigidbody car in one of two modes. With HasVisualWheels, the wheel colliders are
 * switched off and their transforms become tyre visuals; CalculateForces computes drive and
 * anti-slide forces, FixedUpdate applies them, and RotateWheels spins the meshes. Otherwise the
 * WheelColliders get steer, motor and brake torque directly, and Update derives engine rpm, gear
 * and sound pitch from the rear wheels. Input comes from TSTrafficAI events subscribed in Start,
 * or from input axes for collider cars with UseSteerInput. brakeLevel is shared by both paths: it
 * jumps to 1 on any brake torque and decays by 0.05 per call, and it drives the brake lights and
 * force-based braking.
 */
using UnityEngine;
using System.Collections;
using App.Text;

public class TSSimpleCar : MonoBehaviour
{
    public bool UseSteerInput;
    public int GearIndex = 0;
    public Renderer[] BrakeLightRenderers;
    public bool HasBrakeLights;
    public Shader BrakeLightShader;
    public bool HasVisualWheels = false;
    public bool IsAiControlled = false;
    [HideInInspector]
    public bool IsDisabled = false;
    public ParticleSystem[] ExhaustParticles;
    public GameObject RightIndicator;
    public GameObject LeftIndicator;
    public Transform CenterOfMassAnchor;
    private float engineRpm;
    private float brakeLevel;
    private float sigmaRPM;
    private float originSteerAngle;
    private float localEulerAngleX;
    private Vector3 add_LocalEulerAngle;
    public WheelCollider[] FrontWheelColliders = new WheelCollider[0];
    public WheelCollider[] RearWheelColliders = new WheelCollider[0];
    public WheelCollider[] AuxiliaryWheelColliders = new WheelCollider[0];
    public bool HasEngineSound = true;
    public float[] GearRatios = new float[] { 3.5f, 2.5f, 2.0f, 1.5f, 1.0f };
    public float MaxMotorTorque = 600;
    public float UpshiftRpm = 3000;
    public float DownshiftRpm = 1000;
    public float AccelerationLimit = 5;
    public float BrakeForce = 400;
    public float SlipThreshold = 0.2f;
    /// <summary>
    /// The key comes from the string table at field initialisation, before Awake runs.
    /// </summary>
    public string SettingsKey = StringTable.GetString130();
    public float SteerRotationSpeed = 3;
    public float TopSpeed = 70;
    public float MaxDriveSpeed = 50;
    public float MinTurnSpeed = 0.2f;
    private Vector3 currentVelocity = Vector3.zero;
    private Vector3 velocityVector;
    private Vector3 carForward;
    private float lateralSpeed;
    private Rigidbody thisRigidbody;
    private Rigidbody[] allRigidbodies;
    private Transform CarTransform;
    private TSTrafficAI _TSTrafficAI;
    private float previousCarSpeed;
    private float tempCarSpeed;
    private float acceleration;
    private bool isBlinking;
    private Transform[] frontTyreTransforms;
    private Transform[] rearTyreTransforms;
    private float oldSpeed;
    private Vector3 driveForce = Vector3.zero;
    private Vector3 flatVelocity;
    private Vector3 sideForce = Vector3.zero;
    private Vector3 forwardDirection;
    private float sideGrip;
    private AudioSource CarMotorAudio;
    private Vector3 localVelocity;

    void Awake()
    {
        CarTransform = transform;
        // No null check follows, and thisRigidbody is used in nearly every method, so the object
        // must carry a Rigidbody.
        thisRigidbody = GetComponent<Rigidbody>();
        allRigidbodies = GetComponentsInChildren<Rigidbody>();
        _TSTrafficAI = GetComponent<TSTrafficAI>();
        CarMotorAudio = GetComponent<AudioSource>();
        // Without an AudioSource the pitch code in Update is skipped, so CarMotorAudio is never
        // read while null.
        if (CarMotorAudio == null)
        {
            HasEngineSound = false;
        }
    }

    void Start()
    {
        if (_TSTrafficAI != null)
        {
            // Within this class, HandleAiUpdate is the only caller of RotateWheels and
            // CalculateForces. Without these subscriptions, a visual-wheel car keeps zero
            // driveForce and sideForce unless something else calls it.
            _TSTrafficAI.OnUpdateAI += HandleAiUpdate;
            _TSTrafficAI.UpdateCarSpeed += GetCarSpeed;
            _TSTrafficAI.OnTurnLeft += HandleTurnLeft;
            _TSTrafficAI.OnTurnRight += HandleTurnRight;
        }
        if (LeftIndicator != null)
        {
            LeftIndicator.SetActive(false);
        }
        if (RightIndicator != null)
        {
            RightIndicator.SetActive(false);
        }
        if (BrakeLightShader == null)
        {
            BrakeLightShader = Shader.Find(StringTable.GetString279());
        }
        // In visual-wheel mode the colliders only mark tyre positions. They are disabled so the
        // body moves on forces alone.
        if (HasVisualWheels)
        {
            frontTyreTransforms = new Transform[FrontWheelColliders.Length];
            rearTyreTransforms = new Transform[RearWheelColliders.Length];

            for (int i = 0; i < FrontWheelColliders.Length; i++)
            {
                frontTyreTransforms[i] = FrontWheelColliders[i].transform;
                FrontWheelColliders[i].enabled = false;
            }
            for (int j = 0; j < RearWheelColliders.Length; j++)
            {
                rearTyreTransforms[j] = RearWheelColliders[j].transform;
                RearWheelColliders[j].enabled = false;
            }

            for (int k = 0; k < allRigidbodies.Length; k++)
            {
                // Only the first body takes the anchor's x and z. Every body gets a fixed y of -2,
                // which puts its mass centre well below its origin.
                if (CenterOfMassAnchor != null && k == 0)
                {
                    allRigidbodies[k].centerOfMass = new Vector3(CenterOfMassAnchor.localPosition.x, -2f, CenterOfMassAnchor.localPosition.z);
                }
                else
                {
                    allRigidbodies[k].centerOfMass = new Vector3(allRigidbodies[k].centerOfMass.x, -2f, allRigidbodies[k].centerOfMass.z);
                }
            }
        }
        else if (CenterOfMassAnchor != null)
        {
            for (int k = 0; k < allRigidbodies.Length; k++)
            {
                if (k == 0)
                {
                    // The anchor's local position is multiplied per axis by this object's scale.
                    // With anchor (0, 0.5, 1) and scale 2, the centre becomes (0, 1, 2). The loop
                    // writes index 0 only.
                    allRigidbodies[k].centerOfMass = new Vector3(CenterOfMassAnchor.localPosition.x * transform.localScale.x, CenterOfMassAnchor.localPosition.y * transform.localScale.y, CenterOfMassAnchor.localPosition.z * transform.localScale.z);
                }
            }
            thisRigidbody.centerOfMass = new Vector3(CenterOfMassAnchor.localPosition.x * transform.localScale.x, CenterOfMassAnchor.localPosition.y * transform.localScale.y, CenterOfMassAnchor.localPosition.z * transform.localScale.z);
        }
    }

    void OnEnable()
    {
        // On first activation Unity runs this after Awake and before Start, so allRigidbodies is
        // already filled. In visual-wheel mode Start then overwrites the y with -2.
        if (CenterOfMassAnchor != null)
        {
            for (int k = 0; k < allRigidbodies.Length; k++)
            {
                if (k == 0)
                {
                    allRigidbodies[k].centerOfMass = new Vector3(CenterOfMassAnchor.localPosition.x * transform.localScale.x, CenterOfMassAnchor.localPosition.y * transform.localScale.y, CenterOfMassAnchor.localPosition.z * transform.localScale.z);
                }
            }
            thisRigidbody.centerOfMass = new Vector3(CenterOfMassAnchor.localPosition.x * transform.localScale.x, CenterOfMassAnchor.localPosition.y * transform.localScale.y, CenterOfMassAnchor.localPosition.z * transform.localScale.z);
        }
    }

    void HandleTurnRight(bool turnOn)
    {
        if (RightIndicator != null)
        {
            if (turnOn)
            {
                // Every call with true starts another coroutine. Turning off only clears the
                // shared flag and hides the object.
                StartCoroutine(BlinkIndicator(RightIndicator, 0.2f));
            }
            else
            {
                // isBlinking is shared by both indicators, so clearing it ends every running blink
                // loop at its next wake-up.
                isBlinking = false;
                RightIndicator.SetActive(false);
            }
        }
    }

    void HandleTurnLeft(bool turnOn)
    {
        if (LeftIndicator != null)
        {
            if (turnOn)
            {
                StartCoroutine(BlinkIndicator(LeftIndicator, 0.2f));
            }
            else
            {
                isBlinking = false;
                LeftIndicator.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The indicator's visibility toggles once per interval, so 0.2 s gives a full on/off cycle of
    /// 0.4 s. After the flag clears, the loop exits on its next wake-up and leaves the indicator
    /// hidden.
    /// </summary>
    IEnumerator BlinkIndicator(GameObject indicator, float interval)
    {
        isBlinking = true;
        while (isBlinking)
        {
            if (indicator.activeSelf)
            {
                indicator.SetActive(false);
            }
            else
            {
                indicator.SetActive(true);
            }
            yield return new WaitForSeconds(interval);
        }
        indicator.SetActive(false);
    }

    void Update()
    {
        if (!IsDisabled)
        {
            if (HasVisualWheels && !IsAiControlled)
            {
                for (int i = 0; i < allRigidbodies.Length; i++)
                {
                    // The offset is 0 at speed 10 and 1 at speed 45, clamped to -1..2. At rest it
                    // is -0.29, which lifts the centre to +0.29. At 80 or more it is 2, which puts
                    // the centre at y -2.
                    float centerOffset = Mathf.Clamp((allRigidbodies[i].velocity.magnitude - 10) / 35, -1f, 2f);

                    allRigidbodies[i].centerOfMass = new Vector3(allRigidbodies[i].centerOfMass.x, -centerOffset, allRigidbodies[i].centerOfMass.z);
                    // The main body takes the x and z of whichever body the loop reaches last.
                    thisRigidbody.centerOfMass = new Vector3(allRigidbodies[i].centerOfMass.x, -centerOffset, allRigidbodies[i].centerOfMass.z);
                }

                if (HasEngineSound)
                {
                    // Pitch rises linearly with speed from 0.75. With MaxDriveSpeed 50, speed 25
                    // gives 1.25, and anything from 62.5 upward is capped at 2.
                    CarMotorAudio.pitch = Mathf.Abs(oldSpeed / MaxDriveSpeed) + 0.75f;
                    if (CarMotorAudio.pitch > 2f)
                    {
                        CarMotorAudio.pitch = 2f;
                    }
                }
                UpdateBrakeLights(brakeLevel);
            }
            else if (!HasVisualWheels)
            {
                if (UseSteerInput)
                {
                    originSteerAngle = Input.GetAxis(StringTable.GetString98());
                    float castMotorTorque = MaxMotorTorque * Input.GetAxis(StringTable.GetString109());
                    // Steering authority shrinks with speed. At speed 25 of 50 the axis is clamped
                    // to ±0.5, giving ±27.5°. At or above MaxDriveSpeed the 0.05 floor leaves
                    // ±2.75°.
                    float max = Mathf.Max((1f - oldSpeed / MaxDriveSpeed), 0.05f);
                    float steerAngleRange = 55f * Mathf.Clamp(originSteerAngle, -1f * max, 1f * max);
                    float castBrakTorque = 0;

                    for (int i = 0; i < FrontWheelColliders.Length; i++)
                    {
                        FrontWheelColliders[i].steerAngle = steerAngleRange;
                        FrontWheelColliders[i].brakeTorque = castBrakTorque;
                    }
                    for (int i = 0; i < RearWheelColliders.Length; i++)
                    {
                        if (oldSpeed < MaxDriveSpeed)
                        {
                            // Torque is divided by half the rear wheel count. Two rear wheels each
                            // get the full axis torque, and four get half each. oldSpeed here is
                            // the body speed stored by FixedUpdate.
                            RearWheelColliders[i].motorTorque = castMotorTorque / (RearWheelColliders.Length / 2f);
                        }
                        else
                        {
                            // At or above MaxDriveSpeed, a reverse torque of one fifth of
                            // MaxMotorTorque pulls the car back under the limit.
                            RearWheelColliders[i].motorTorque = -MaxMotorTorque / 5f;
                        }
                        RearWheelColliders[i].brakeTorque = castBrakTorque;
                    }
                    for (int i = 0; i < AuxiliaryWheelColliders.Length; i++)
                    {
                        AuxiliaryWheelColliders[i].brakeTorque = castBrakTorque;
                    }

                    if (castBrakTorque != 0)
                    {
                        brakeLevel++;
                    }
                    else
                    {
                        brakeLevel -= 0.05f;
                    }

                    brakeLevel = Mathf.Clamp01(brakeLevel);
                }

                sigmaRPM = 0;
                for (int i = 0; i < RearWheelColliders.Length; i++)
                {
                    sigmaRPM += RearWheelColliders[i].rpm;
                }
                // The Max with 1 keeps the division defined when there are no rear wheels; the sum
                // is then 0.
                sigmaRPM /= Mathf.Max(1, RearWheelColliders.Length);
                // GearIndex must stay within GearRatios. An average of 1000 rpm in a gear with
                // ratio 2.5 gives engineRpm 2500.
                engineRpm = sigmaRPM * GearRatios[GearIndex];
                ShiftGears();
                if (HasEngineSound)
                {
                    CarMotorAudio.pitch = Mathf.Abs(engineRpm / UpshiftRpm) + 0.75f;
                    if (CarMotorAudio.pitch > 2f)
                    {
                        CarMotorAudio.pitch = 2f;
                    }
                }
                if (FrontWheelColliders != null && FrontWheelColliders.Length > 0)
                {
                    UpdateBrakeLights(FrontWheelColliders[0].brakeTorque);
                }
            }
        }
    }

    public void UpdateBrakeLights(float brake)
    {
        if (HasBrakeLights && BrakeLightRenderers != null)
        {
            for (int j = 0; j < BrakeLightRenderers.Length; j++)
            {
                // Lights follow brakeLevel, on while it is above zero.
                if (brakeLevel != 0)
                {
                    //brakeLight on
                    if (!BrakeLightRenderers[j].enabled)
                    {
                        BrakeLightRenderers[j].enabled = true;
                    }
                }
                else if (brakeLevel == 0)
                {
                    //brakeLight off
                    if (BrakeLightRenderers[j].enabled)
                    {
                        BrakeLightRenderers[j].enabled = false;
                    }
                }
            }
        }
    }

    void RotateWheels(float wheelSteerAngle)
    {
        // Spin is in radians per call, scaled by body speed. Speed 10 with a 0.02 s frame gives
        // 0.32 rad, about 18.3°.
        float spin = oldSpeed * 1.6f * Time.deltaTime;

        localEulerAngleX += spin;
        add_LocalEulerAngle = Vector3.right * spin * Mathf.Rad2Deg;

        for (int i = 0; i < frontTyreTransforms.Length; i++)
        {
            // Front tyres get an absolute rotation: the accumulated roll as pitch and the steer
            // angle as yaw. The roll is rebuilt each call rather than added.
            frontTyreTransforms[i].localEulerAngles = new Vector3((localEulerAngleX * Mathf.Rad2Deg), wheelSteerAngle, 0f);
        }
        for (int i = 0; i < rearTyreTransforms.Length; i++)
        {
            // Rear tyres turn incrementally by the same per-call spin, converted to degrees, so
            // they have no steer yaw to preserve.
            rearTyreTransforms[i].Rotate(add_LocalEulerAngle);
        }
    }

    void CalculateForces(float throttle, float steer)
    {
        currentVelocity = thisRigidbody.velocity;
        // Vertical motion is dropped so that only ground-plane speed drives grip and the speed
        // limit.
        velocityVector = new Vector3(currentVelocity.x, 0f, currentVelocity.z);
        flatVelocity = velocityVector;
        carForward = CarTransform.TransformDirection(Vector3.forward);
        velocityVector = new Vector3(carForward.x, 0f, carForward.z);
        // The car's forward axis is flattened and normalised, so drive force stays horizontal on
        // slopes.
        forwardDirection = Vector3.Normalize(velocityVector);
        lateralSpeed = Vector3.Dot(CarTransform.right, flatVelocity);
        oldSpeed = flatVelocity.magnitude;
        // Force scales with mass, so acceleration does not depend on it. MaxMotorTorque 600 at
        // full throttle gives 6000 per unit of mass. A negative throttle yields a reverse force.
        driveForce = forwardDirection * (MaxMotorTorque * 10f * throttle) * thisRigidbody.mass;
        sideGrip = Mathf.Lerp(100, TopSpeed, oldSpeed * 0.02f);
        // Cancels sideways slide with a force against the lateral speed, scaled by mass, gravity
        // and sideGrip. sideGrip is 100 at rest and reaches TopSpeed at speed 50: with TopSpeed 70
        // at speed 25 it is 85.
        sideForce = CarTransform.right * (-lateralSpeed * thisRigidbody.mass * Mathf.Abs(Physics.gravity.y) * sideGrip);
    }

    void FixedUpdate()
    {
        if (!IsDisabled && HasVisualWheels && !IsAiControlled)
        {
            // Inside FixedUpdate, Time.deltaTime equals fixedDeltaTime, so each applied force is
            // multiplied by exactly 0.02 whatever the physics step. With a 0.01 s step, timeScale
            // is 2.
            float timeScale = 0.02f / Time.fixedDeltaTime;

            // Drive force is only added below MaxDriveSpeed, which caps speed in this mode.
            if (oldSpeed < MaxDriveSpeed)
            {
                if (frontTyreTransforms != null && frontTyreTransforms.Length > 0)
                {
                    // Drive force is applied at the car's x and z but at the first front wheel's
                    // height. frontTyreTransforms has one entry per front collider, so index 0 exists
                    // whenever this branch runs.
                    thisRigidbody.AddForceAtPosition(driveForce * Time.deltaTime * timeScale, new Vector3(CarTransform.position.x, FrontWheelColliders[0].transform.position.y, CarTransform.position.z));
                }
                else
                {
                    thisRigidbody.AddForce(driveForce * Time.deltaTime * timeScale);
                }
            }

            if (oldSpeed > MinTurnSpeed)
            {
                // Yaw is applied directly as SteerRotationSpeed degrees times the steer value per
                // physics step. With 3 and steer 0.5, that is 1.5° per step. It is skipped near
                // standstill so a stopped car does not spin in place.
                Quaternion turn = Quaternion.Euler(new Vector3(0, SteerRotationSpeed * originSteerAngle, 0));
                thisRigidbody.MoveRotation(thisRigidbody.rotation * turn);
            }
            if (brakeLevel > 0)
            {
                if (thisRigidbody.velocity.sqrMagnitude > 0f)
                {
                    if (frontTyreTransforms != null && frontTyreTransforms.Length > 0)
                    {
                        // This branch brakes against the full velocity direction with BrakeForce
                        // times brakeLevel, not scaled by mass. The fallback below pushes along
                        // the flattened forward axis, scaled by 10 and by mass.
                        thisRigidbody.AddForceAtPosition(-thisRigidbody.velocity.normalized * BrakeForce * brakeLevel * Time.deltaTime * timeScale, new Vector3(CarTransform.position.x, FrontWheelColliders[0].transform.position.y, CarTransform.position.z));
                    }
                    else
                    {
                        // The sign of local forward velocity, stored by GetCarSpeed, makes the
                        // force oppose motion both forward and in reverse.
                        thisRigidbody.AddForce(Mathf.Sign(localVelocity.z) * -forwardDirection * BrakeForce * 10f * thisRigidbody.mass * brakeLevel * Time.deltaTime * timeScale);
                    }
                }

            }
            thisRigidbody.AddForce(sideForce * Time.deltaTime * timeScale);
        }
        else
        {
            // In the other modes, speed is only recorded here for the speed checks in Update and
            // HandleAiUpdate.
            oldSpeed = thisRigidbody.velocity.magnitude;
        }

        // tempCarSpeed changes only when GetCarSpeed runs. Between such calls the difference, and
        // so the acceleration, is zero.
        acceleration = (tempCarSpeed - previousCarSpeed) / Time.deltaTime;

        if (acceleration > AccelerationLimit)
        {
            // Drag rises by 0.1 per step while acceleration exceeds the limit, and otherwise falls
            // back by 0.1 per step.
            thisRigidbody.drag += 0.1f;
        }
        else if (thisRigidbody.drag > 0.1f)
        {
            thisRigidbody.drag -= 0.1f;
        }
        // Drag never stays below speed/125, so a car at speed 25 keeps at least 0.2 drag.
        if (thisRigidbody.drag < (tempCarSpeed / 125))
        {
            thisRigidbody.drag = (tempCarSpeed / 125);
        }

        previousCarSpeed = tempCarSpeed;
    }

    public void HandleAiUpdate(float steer, float brake, float throttle, bool aiControlled)
    {
        IsAiControlled = aiControlled;
        originSteerAngle = steer;
        // The wheel angle is clamped to ±55°, but originSteerAngle keeps the raw steer for the
        // rotation in FixedUpdate.
        float wheelSteerAngle = 55f * Mathf.Clamp(steer, -1f, 1f);
        float brakeTorque = BrakeForce * brake;
        float motorTorque = MaxMotorTorque * throttle;
        // A negative throttle gives no reverse torque on colliders. CalculateForces still receives
        // the raw throttle.
        if (motorTorque < 0)
        {
            motorTorque = 0;
        }
        // A disabled car gets full BrakeForce and no steer or drive. The brake torque is non-zero,
        // so brakeLevel goes to 1 below.
        if (IsDisabled)
        {
            wheelSteerAngle = 0f;
            brakeTorque = BrakeForce * 1f;
            motorTorque = 0;
            throttle = 0;
            steer = 0;
        }
        if (HasVisualWheels)
        {
            RotateWheels(wheelSteerAngle);
            CalculateForces(throttle, steer);
        }
        else
        {
            for (int i = 0; i < FrontWheelColliders.Length; i++)
            {
                FrontWheelColliders[i].steerAngle = wheelSteerAngle;
                FrontWheelColliders[i].brakeTorque = brakeTorque;
            }
            for (int i = 0; i < RearWheelColliders.Length; i++)
            {
                if (oldSpeed < MaxDriveSpeed)
                {
                    // Above MaxDriveSpeed the motor torque is left at its last value, unlike the
                    // input path in Update.
                    RearWheelColliders[i].motorTorque = motorTorque / (RearWheelColliders.Length / 2f);
                }
                RearWheelColliders[i].brakeTorque = brakeTorque;
            }
            for (int i = 0; i < AuxiliaryWheelColliders.Length; i++)
            {
                AuxiliaryWheelColliders[i].brakeTorque = brakeTorque;
            }
        }
        // Any brake pushes the level to 1 after clamping. After release it takes 20 calls at 0.05
        // to reach 0 and switch the lights off.
        if (brakeTorque != 0)
        {
            brakeLevel++;
        }
        else
        {
            brakeLevel -= 0.05f;
        }

        brakeLevel = Mathf.Clamp01(brakeLevel);
    }

    public void GetCarSpeed(out float speed)
    {
        // Converting to local space keeps the magnitude but exposes the forward component, which
        // FixedUpdate uses for the braking sign.
        localVelocity = CarTransform.InverseTransformDirection(thisRigidbody.velocity);
        tempCarSpeed = speed = localVelocity.magnitude;
    }

    void ShiftGears()
    {
        int newGear = GearIndex;
        if (engineRpm >= UpshiftRpm)
        {
            for (int gear = 0; gear < GearRatios.Length; gear++)
            {
                // Searching upward picks the lowest index whose ratio brings rpm under UpshiftRpm.
                // With the default ratios and an average of 1000, gear 0 gives 3500 and gear 1
                // gives 2500, so gear 1 is chosen. If no gear qualifies, the gear stays unchanged.
                if (sigmaRPM * GearRatios[gear] < UpshiftRpm)
                {
                    newGear = gear;
                    break;
                }
            }

            GearIndex = newGear;
        }

        if (engineRpm <= DownshiftRpm)
        {
            newGear = GearIndex;
            // Searching downward picks the highest index whose rpm exceeds DownshiftRpm. An
            // average of 300 gives 300, 450, 600, 750 and 1050 from gear 4 down, so gear 0 is
            // chosen.
            for (int gear = GearRatios.Length - 1; gear >= 0; gear--)
            {
                if (sigmaRPM * GearRatios[gear] > DownshiftRpm)
                {
                    newGear = gear;
                    break;
                }
            }

            GearIndex = newGear;
        }
    }

    int[] GetBrakeLightMaterialIndices()
    {
        int[] indices;
        int rendererIndex = 0;

        indices = new int[BrakeLightRenderers.Length];
        rendererIndex = 0;

        if (BrakeLightRenderers.Length != 0)
        {
            // Each renderer gets the index of the last shared material whose shader is
            // BrakeLightShader. It gets 0 when there is no match or the renderer is null.
            foreach (Renderer bodyRenderer in BrakeLightRenderers)
            {
                int materialIndex = 0;
                if (bodyRenderer != null)
                {
                    foreach (Material material in bodyRenderer.sharedMaterials)
                    {
                        if (material != null && material.shader == BrakeLightShader)
                        {
                            indices[rendererIndex] = materialIndex;
                        }
                        materialIndex++;
                    }
                }
                rendererIndex++;
            }
        }
        return indices;
    }

    public void PlayExhaust()
    {
        for (int i = 0; i < ExhaustParticles.Length; i++)
        {
            ExhaustParticles[i].enableEmission = true;
            // Passing true also plays particle systems on child objects.
            ExhaustParticles[i].Play(true);
        }
    }
}
