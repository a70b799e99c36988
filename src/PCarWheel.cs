using UnityEngine;

/// <summary>
/// Empty component; it adds no behaviour to the wheel it sits on.
/// </summary>
public class PCarWheel : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}


}
