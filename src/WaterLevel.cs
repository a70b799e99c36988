/*
 * Holds a single Height value for other code to read; it has no behaviour.
 */
using UnityEngine;

public class WaterLevel : MonoBehaviour {

	public float Height;
}
