using UnityEngine;

/// <summary>
/// Runs a traffic race: keeps traffic coming ahead of the player while fewer than MaxCars drive, ends the game
/// on a crash and puts the player's car back on a lane when it leaves the track.
/// </summary>
public class TrafficRacerManager : MonoBehaviour
{
	public static int carCount;

	[Header("Car prefabs")]
	public GameObject[] TrafficCars;
	public Transform[] Lanes;
	public int MaxCars = 10;
	public float SpawnDistance = 100;

	[HideInInspector]
	public bool gameOver;

	void Awake()
	{
		carCount = 0;
	}

	void Update()
	{
		// TrafficRacerCar counts itself in its Start, so at most one car is spawned a frame.
		if (carCount < MaxCars)
		{
			Transform lane = Lanes[Random.Range(0, Lanes.Length)];
			Vector3 position = new Vector3(lane.position.x, lane.position.y, Game.player.transform.position.z + SpawnDistance + Random.Range(0f, SpawnDistance));
			Instantiate(TrafficCars[Random.Range(0, TrafficCars.Length)], position, lane.rotation);
		}
	}

	public void Crashed()
	{
		gameOver = true;
	}

	public void Teleportcar()
	{
		Transform car = Game.player.transform;
		Transform nearest = Lanes[0];
		foreach (Transform lane in Lanes)
			if (Mathf.Abs(lane.position.x - car.position.x) < Mathf.Abs(nearest.position.x - car.position.x))
				nearest = lane;
		car.position = new Vector3(nearest.position.x, car.position.y, car.position.z);
	}
}
