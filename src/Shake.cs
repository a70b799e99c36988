/*
 * Shakes this object around its starting local position for a set time. StartShaking starts a
 * chain of coroutines, each moving the object by a random offset and then starting the next one
 * after UpdateInterval, and it re-arms a timed StopShaking. StopShaking clears the flag, which
 * ends the chain, and puts the object back.
 */
using UnityEngine;
using System.Collections;

public class Shake : MonoBehaviour
{
    public static Shake Instance;
    Vector3 originPosition;
    bool shakeAllow;

    public float StartAmplitude = 0.1f;
    public float Duration = 1f;
    public float UpdateInterval = 0.01f;

    void Start()
    {
        // Instance and originPosition are only set here, so StartShaking calls made before Start
        // runs shake around the zero position.
        Instance = this;
        originPosition = transform.localPosition;
    }

    public void StartShaking()
    {
        // A call while a chain is running leaves that chain to carry on instead of starting a second.
        bool shaking = shakeAllow;
        shakeAllow = true;
        if (!shaking)
            StartCoroutine(DoShake(StartAmplitude, Duration));
        // Cancelling the pending stop means each call pushes the end out to a full Duration from
        // now.
        CancelInvoke();
        Invoke("StopShaking", Duration);
    }

    void StopShaking()
    {
        shakeAllow = false;
        transform.localPosition = originPosition;
    }

    IEnumerator DoShake(float distance, float duration)
    {
        if (shakeAllow)
        {
            transform.localPosition = originPosition + Random.insideUnitSphere * distance;
            // The amplitude shrinks by a frame-time fraction each step, e.g. 0.1 at 0.0167s per
            // frame becomes about 0.098.
            distance = Mathf.Lerp(distance, 0, Time.deltaTime);
        }

        yield return new WaitForSeconds(UpdateInterval);
        if (shakeAllow)
        {
            StartCoroutine(DoShake(distance, duration));
        }
    }
}
