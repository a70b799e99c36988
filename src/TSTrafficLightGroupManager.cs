/*
 * Holds two reservation distances, 25 and 5 by default.
 */
using UnityEngine;

public class TSTrafficLightGroupManager : MonoBehaviour
{
		public float bigReservationDistance = 25;
		public float smallReservationDistance = 5;
}
