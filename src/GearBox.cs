/*
 * Turns the rigidbody's speed into a simulated gear ratio that drives a speedometer needle, a
 * tachometer needle and engine audio. Update stores the speed in km/h. Each physics step, AddGears
 * sets gearMultiplier and enginePitch from that speed and the throttle axis, and then the needles
 * and AddSounds read those values. Each pair of consecutive GearThresholds bounds one gear's speed
 * range, and a shift pauses for half a second before the gear advances.
 */
using UnityEngine;
using App.Text;

public class GearBox : MonoBehaviour 
{
    public CarController Vehicle;

    public GameObject Speedometer;

    public GameObject Tachometer;

    public float MaxRatio = 2.4f;

    public float[] GearThresholds;
    public AudioClip LowClip;
    public AudioClip MidClip;
    public AudioClip HighClip;

    AudioSource engineRun;
    AudioSource engineAccel;
    AudioSource revLimit;

    float ratioPerPercent;
    float shiftTimer;
    float speed;

    bool isShifting;

    float accelVolume = 1;
    float gearMultiplier = 1;
    float enginePitch = 1;

    int currentGear = 1;

	/// <summary>
	/// Adds three looping sources. Only the low and mid ones start playing, and the low one stays
	/// silent until AddSounds raises it.
	/// </summary>
	void Awake () 
	{
        engineRun = gameObject.AddComponent<AudioSource>();
        engineRun.loop = true;
        engineRun.clip = LowClip;
        engineRun.volume = 0;
        engineRun.spatialBlend = 0.8f;

        engineRun.Play();

        engineAccel = gameObject.AddComponent<AudioSource>();
        engineAccel.loop = true;
        engineAccel.clip = MidClip;
        engineAccel.volume = accelVolume;
        engineAccel.spatialBlend = 0.8f;

        engineAccel.Play();

        revLimit = gameObject.AddComponent<AudioSource>();
        revLimit.loop = true;
        revLimit.clip = HighClip;
        revLimit.volume = 0.1f;
        revLimit.spatialBlend = 0.8f;
    }
	
	void Update () 
	{
        // Converts metres per second to km/h, so 10 m/s gives 36.
        speed = this.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
    }

    void FixedUpdate()
    {
        // This is the ratio gained per percent of a gear's range, e.g. MaxRatio 2.4 gives 1.4/100
        // = 0.014.
        ratioPerPercent = CalculatePercent(MaxRatio - 1, 1);

        AddGears();

        Speedometer.transform.localRotation = Quaternion.Euler(Mathf.Abs(speed) * (-0.9f), -90, 0);
        // The tachometer turns 70 degrees per unit of multiplier above 1, so the cap of 2.4 gives
        // -98 degrees.
        Tachometer.transform.localRotation = Quaternion.Euler(-70 * (gearMultiplier - 1), -90, 0);

        AddSounds();
    }

    void AddSounds()
    {
        engineRun.pitch = enginePitch;

        if (speed/20 < 0.7)
        {
            // The volume tracks speed only below 14 km/h and keeps its last value above that.
            engineRun.volume = (speed/20);
        }

        engineAccel.pitch = gearMultiplier/2;

        // The volume climbs toward gearMultiplier unless a shift is fading it out.
        if (!isShifting && engineAccel.volume < gearMultiplier)
        {
            engineAccel.volume += 0.05f;
        }
    }

    float CalculatePercent(float from, float percentageOf)
    {
        return (from / 100) * percentageOf;
    }

    float CalculatePercentToValue(float val, float percentage)
    {
        // Returns what percent val is of percentage, truncated, e.g. (20, 40) gives 50.
        return (int)(val / (percentage / 100));
    }

    void AddGears()
    {
        float diff = 0;
        float valDif = 0;

            if (Input.GetAxis(StringTable.GetString109()) > 0)

            {
                if (!isShifting)
                {
                    // Stops at the segment containing speed, e.g. with thresholds 0, 40, 80 at 60
                    // km/h it stops at i=1 with diff 40 and valDif 20.
                    for (int i = 0; i < GearThresholds.Length - 1; i++)
                    {
                        diff = GearThresholds[i + 1] - GearThresholds[i];
                        valDif = speed - GearThresholds[i];

                        if (currentGear == i && speed >= GearThresholds[currentGear + 1])
                        {
                            isShifting = true;
                        }

                        if (speed < GearThresholds[i + 1]) break;
                    }

                    // Eases 10% toward the target: 50% of the gear gives 1 + 0.014*50 = 1.7.
                    gearMultiplier = Mathf.Lerp(gearMultiplier, 1 + (ratioPerPercent * CalculatePercentToValue(valDif, diff)), 0.1f);
                      if (gearMultiplier > MaxRatio)
                        gearMultiplier = MaxRatio;

                    shiftTimer = 0;
                }
            }
            else
            {
                gearMultiplier = Mathf.Lerp(gearMultiplier, 1, 0.05f);

                // Without throttle, the gear follows the speed segment directly.
                for (int i = 0; i < GearThresholds.Length - 1; i++)
                { 
                    currentGear = i;
                    
                    if (speed < GearThresholds[i + 1]) break;
                }
            }

            // During a shift, accel volume fades toward 0.2 and the ratio sinks; after 0.5 seconds
            // the gear advances.
            if (isShifting)
            {
                if (engineAccel.volume > 0.2)
                {
                    engineAccel.volume -= 0.05f;
                }

                gearMultiplier = Mathf.Lerp(gearMultiplier, 1, 0.01f);

                shiftTimer += Time.deltaTime;

                if (shiftTimer > 0.5f)
                {
                    isShifting = false;
                    currentGear++;
                }
            }
         
        
            if (gearMultiplier < 1)
                gearMultiplier = 1;

            // At 60 km/h, pitch is 1 + 0.014*60 = 1.84.
            enginePitch = 1 + (ratioPerPercent * CalculatePercentToValue(speed, 100));
        }
    
}
