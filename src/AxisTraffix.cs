using UnityEngine;

/// <summary>
/// Holds no fields or logic; attaching it has no effect.
/// </summary>
public class AxisTraffix : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
