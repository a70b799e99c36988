using UnityEngine;

/// <summary>
/// Switches every Light under this object on or off together, and remembers the last state in
/// lightsEnabled.
/// </summary>
public class isiklar : MonoBehaviour
{
    Light[] lights;

    // Start is called before the first frame update
    void Start()
    {
        lights = GetComponentsInChildren<Light>();
    }

    public bool lightsEnabled=false;

    public void SetLightsEnabled(bool deger)
    {
        // The spawner can call this before Start has run on a newly created tile, so the list is
        // filled here too.
        if (lights == null)
        {
            lights = GetComponentsInChildren<Light>();
        }
        foreach (var item in lights)
        {
            item.enabled = deger;
        }
        lightsEnabled = deger;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
