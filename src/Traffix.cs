using UnityEngine;
using System.Collections.Generic;

public class Traffix : MonoBehaviour {

	/// <summary>
	/// Paths are keyed by integer id; each holds an ordered list of points.
	/// </summary>
	public Dictionary<int,List<Vector3>> PathsById = new Dictionary<int, List<Vector3>>();
	private List<Vector3> menor = new List<Vector3>();

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}


}
