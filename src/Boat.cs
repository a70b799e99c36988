using UnityEngine;

public class Boat : Floatable
{

	// Use this for initialization
	void Start ()
    {
        // This Start hides Floatable.Start, so it must call it to set Body.
        base.Start();
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
