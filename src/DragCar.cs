/*
 * Drives one drag-race car in two phases switched by the shared static IsFrozen flag. While it is
 * false, the player's car revs in place: a growing wheelie angle spins the wheels, jitters the
 * body, plays tyre smoke and sways the car. Once it is true, each car moves forward, with its
 * speed capped by its current gear. Start derives the per-gear speed caps and, for the player,
 * picks the opposing car. The ShiftGear coroutine raises the gear after a random delay, and the
 * geared flag keeps only one shift pending at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using App.Text;

public class DragCar : MonoBehaviour
{

    public bool IsPlayer;
    /// <summary>
    /// Set when a ShiftGear coroutine is started and cleared when that shift completes, so the
    /// checks in Update cannot start a second shift.
    /// </summary>
    bool geared;

    public Transform Body;
    public Transform LeftWheel;
    public Transform RightWheel;
    public Transform FrontWheel;
    public Transform RearWheel;
    ParticleSystem mesSmoke;
    ParticleSystem mesSmoke2;

    public float Acceleration;
    public float TopSpeed;

    public int GearCount;
    public float[] GearSpeeds;

    public int CurrentGear = 0;


    public AudioSource EngineAudio;

    Vector3 arabaKonum;
    Vector3 cikisKonum;

    [HideInInspector] public float DisplayedSpeed;

    /// <summary>
    /// Only the player car gets a competitor, and ShiftGear reads its position, so the player must
    /// have one.
    /// </summary>
    DragCar competitor = null;

    Vector3 arabaDondurX;

    public float Speed;
    public bool IsSettling;
    public float WheelieAngle;

    float bodyTilt;
    float lastTilt;
    float swayTarget;
    float swayAngle;
    bool swayReversed;

    public bool AutoStart = true;
    public bool IsLeaning = true;

    private void Start()
    {
        mesSmoke = FrontWheel.GetComponentInChildren<ParticleSystem>();
        mesSmoke2 = RearWheel.GetComponentInChildren<ParticleSystem>();

        // Gear i gets the cap (i+1)*20*kmH*(i+3), so the last gear lands exactly on TopSpeed. For
        // example, TopSpeed 200 with GearCount 4 gives caps of 25, 66.7, 125 and 200.
        float kmH = TopSpeed / (GearCount * 20) / (GearCount + 2);

        GearSpeeds = new float[GearCount];
        for (int i = 0; i < GearSpeeds.Length; i++)
        {
            GearSpeeds[i] = (i + 1) * 20 * kmH * (i + 3);
        }

        EngineAudio = GetComponent<AudioSource>();
        EngineAudio.loop = true;

        arabaKonum = (LeftWheel.position + RightWheel.position) / 2;
        cikisKonum = (FrontWheel.position + RearWheel.position) / 2;

        // Random.Range with ints excludes the maximum, so the first sway target is 2 to 9 degrees.
        swayTarget = UnityEngine.Random.Range(2, 10);
        if (IsPlayer)
        {
            // If more than one other car exists, the last one found becomes the competitor.
            DragCar[] cars = FindObjectsOfType<DragCar>();
            foreach (var item in cars)
            {
                if (item != this)
                {
                    competitor = item;
                }

            }
        }
    }

    /// <summary>
    /// True while the race is running: the moving branch of Update.
    /// </summary>
    public static bool IsFrozen = false;
    void Update()
    {
        if (IsFrozen)
        {
            if (mesSmoke.isPlaying)
            {
                mesSmoke.Stop();
                mesSmoke2.Stop();
            }
            float ivme = Acceleration;
            arabaDondurX = Body.localEulerAngles;
            // Moving phase: settle the body roll to 3 degrees and let any wheelie decay toward -1,
            // so the jitter fades once it drops below 1.
            arabaDondurX.z = Mathf.LerpAngle(arabaDondurX.z, 3, Time.deltaTime);

            if (WheelieAngle > 1)
            {
                arabaDondurX.x = Mathf.Max(0, (WheelieAngle - 30) / 150) * Mathf.Sin(Time.time * 30);
                WheelieAngle = Mathf.Lerp(WheelieAngle, -1, Time.deltaTime * 2);
            }
            else
            {
                arabaDondurX.x = Mathf.LerpAngle(arabaDondurX.x, 0, Time.deltaTime);
            }

            arabaDondurX.y = Mathf.LerpAngle(arabaDondurX.y, 0, Time.deltaTime);

            Body.localEulerAngles = arabaDondurX;

            // If Speed is below 70% of the previous gear's cap, acceleration is halved, which
            // models a shift that came too early.
            if (CurrentGear > 0 && Speed / GearSpeeds[CurrentGear - 1] < 0.7f)
            {
                ivme /= 2;
                if (!IsPlayer)
                {
                    Debug.Log(StringTable.GetString199());
                }
            }
            Speed += ivme * Time.deltaTime;

            // Speed is in km/h, so dividing by 3.6 gives metres per second along local x.
            transform.Translate(Speed / 3.6f * Time.deltaTime, 0, 0);

            // The player starts a shift at 80% of the current gear's cap. In the top gear this
            // still runs ShiftGear, which clamps the gear and leaves geared set.
            if (IsPlayer && Speed / GearSpeeds[CurrentGear] > 0.8f && !geared)
            {
                geared = true;
                StartCoroutine(ShiftGear());
            }

            if (CurrentGear + 1 < GearCount && Speed >= GearSpeeds[CurrentGear])
            {
                if (IsPlayer)
                {

                    if (!geared)
                    {

                        geared = true;
                        StartCoroutine(ShiftGear());
                    }
                }
                else
                {
                    // Cars other than the player are held just under the cap instead of shifting
                    // here.
                    Speed = GearSpeeds[CurrentGear] - 1;
                }

            }
            // Hard limit for every car: Speed never reaches the current gear's cap.
            if (Speed >= GearSpeeds[CurrentGear])
            {
                Speed = GearSpeeds[CurrentGear] - 1;
            }

            FrontWheel.Rotate(0, 0, -Speed - WheelieAngle);
            RearWheel.Rotate(0, 0, -Speed - WheelieAngle);

            LeftWheel.Rotate(0, 0, -Speed);
            RightWheel.Rotate(0, 0, -Speed);

            arabaDondurX = transform.eulerAngles;
            arabaDondurX.y = Mathf.LerpAngle(arabaDondurX.y, 0, Time.deltaTime * 1);
            transform.eulerAngles = arabaDondurX;

            if (IsLeaning)
            {
                cikisKonum = (FrontWheel.position + RearWheel.position) / 2;
                // Pitches the car about the wheel midpoint at (25 - z)/2 degrees per second, which
                // is 12.5 at z = 0. It switches to settling once the pitch passes 20.
                transform.RotateAround(cikisKonum, Vector3.forward, (25 - arabaDondurX.z) * Time.deltaTime / 2);

                if (arabaDondurX.z > 20)
                {
                    IsLeaning = false;
                    IsSettling = true;
                }

            }
            else if (IsSettling)
            {
                cikisKonum = (FrontWheel.position + RearWheel.position) / 2;
                // Settling pitches the car back toward 1 degree, at a rate proportional to how far
                // it still is from 1.
                transform.RotateAround(cikisKonum, Vector3.forward, (1 - arabaDondurX.z) * Time.deltaTime);

                if (arabaDondurX.z <= 1)
                {
                    IsSettling = false;
                }
            }

        }
        else
        {
            if (IsPlayer)
            {
                // Revving phase: only the player builds up the wheelie. Other cars only keep the
                // value they already have.
                AccelerateBoost();
            }

            FrontWheel.Rotate(0, 0, -WheelieAngle);
            RearWheel.Rotate(0, 0, -WheelieAngle);

            arabaDondurX = Body.localEulerAngles;
            arabaDondurX.z = -bodyTilt;

            // Above 30 the body shakes at 30 rad/s, with an amplitude growing by 1 degree per 150
            // of WheelieAngle, so 180 gives 1 degree.
            arabaDondurX.x = Mathf.Max(0, (WheelieAngle - 30) / 150) * Mathf.Sin(Time.time * 30);

            if (WheelieAngle > 30)
            {
                mesSmoke.Play();
                mesSmoke2.Play();
                // Easing toward the target plus an extra 2 degrees lets the sway actually cross
                // the target. The car rotates about the wheel midpoint captured in Start.
                float nextSwayAngle = Mathf.Lerp(swayAngle, swayTarget + (swayReversed ? -2 : 2), Time.deltaTime * 3);

                transform.RotateAround(arabaKonum, Vector3.up, nextSwayAngle - swayAngle);

                swayAngle = nextSwayAngle;
                // When the sway crosses its target, a new target of random size (2 to 9 degrees)
                // is picked on the other side. For example, from +5 it swings toward a value
                // between -2 and -9.
                if (!swayReversed && swayAngle >= swayTarget)
                {
                    swayTarget = UnityEngine.Random.Range(2, 10) * -1;
                    swayReversed = true;
                }
                else if (swayTarget >= swayAngle && swayReversed)
                {
                    swayTarget = UnityEngine.Random.Range(2, 10);
                    swayReversed = false;
                }
            }
            else if (mesSmoke.isPlaying)
            {
                mesSmoke.Stop();
                mesSmoke2.Stop();
            }

            Body.localEulerAngles = arabaDondurX;
            
            
        }


    }
    public void AccelerateBoost()
    {
        // Grows 30 per second while called, clamped at 300, and eases bodyTilt toward 2.
        WheelieAngle += 30 * Time.deltaTime;
        WheelieAngle = Mathf.Min(300, WheelieAngle);

        bodyTilt = Mathf.Lerp(bodyTilt, 2, Time.deltaTime * 5);
        lastTilt = bodyTilt;
    }

    public void Decelerate()
    {
        if (bodyTilt > 0.1f)
        {
            // Pulls the tilt toward minus half of itself, so it moves through zero, and stops once
            // it is at most 0.1.
            bodyTilt = Mathf.Lerp(bodyTilt, -bodyTilt / 2, Time.deltaTime * 3);
        }
        // Removes a fifteenth per call, so 150 becomes 140, and never goes below 0.
        WheelieAngle = Mathf.Max(0, WheelieAngle - WheelieAngle / 15);
    }

    [ContextMenu("Otomatik Tekervs seç")]
    void FindParts()
    {
        Body = FindDeepChild(transform, StringTable.GetString200());
        LeftWheel = FindDeepChild(transform, StringTable.GetString201());
        RightWheel = FindDeepChild(transform, StringTable.GetString202());
        FrontWheel = FindDeepChild(transform, StringTable.GetString203());
        RearWheel = FindDeepChild(transform, StringTable.GetString204());
    }

    /// <summary>
    /// Depth-first search that tests each child before its descendants. The first case-insensitive
    /// substring match in child order wins, and null is returned if there is none.
    /// </summary>
    private Transform FindDeepChild(Transform aParent, String aName)
    {
        foreach (Transform child in aParent)
        {
            if (child.name.ToUpper().Contains(aName.ToUpper()))
                return child;

            Transform result = FindDeepChild(child, aName);
            if (result != null)
                return result;
        }
        return null;
    }

    IEnumerator ShiftGear()
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.05f, 0.6f));

        CurrentGear++;

        // Past the last gear the gear is clamped, and geared stays true, so no later shift is
        // started.
        if (CurrentGear >= GearCount)
        {
            CurrentGear = GearCount - 1;
        }
        else
        {

            // Positive when the competitor is ahead. The random roll r is an integer from 0 to 9.
            float yaris = competitor.transform.position.x - transform.position.x;
            float r = UnityEngine.Random.Range(0, 10);

            // Being further behind makes the +2 bonus more likely. With a gap of 0, rolls 8 to 9
            // give +2, 3 to 7 give +0.5, and 0 to 2 reach the fallback.
            if (r > 7 - yaris * 2)
            {
                Speed += 2;
            }
            else if (r > 2 + yaris)
            {
                Speed += 0.5f;
            }
            else
            {
                // In the fallback, both checks can apply, so a gap above 8 adds 2.5 in total.
                if (competitor.transform.position.x - transform.position.x > 8)
                {
                    Speed += 2;
                }
                if (competitor.transform.position.x - transform.position.x > 3)
                {
                    Speed += 0.5f;
                }
            }
            CurrentGear = Mathf.Min(CurrentGear, GearCount - 1);
            geared = false;
        }
    }
}
