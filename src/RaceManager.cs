using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityStandardAssets.Utility;
using App.Text;

public class RaceManager : MonoBehaviour
{

    WaypointCircuit circuit; // A reference to the waypoint-based route we should follow
    WaypointProgressTracker tracker; //A reference to the player's progress along the route

    public RaceType CurrentRaceType;

    public int Position; //Find my position
    public int TotalLaps;
    public int LapNumber = 1; //Find my lap

    public int RacerCount; //Number of racers
    public Text PositionText; //Location HUD
    public Text LapText; //Lap HUD

    GameObject playerCar;
    WaypointProgressTracker[] allracer;

    public enum RaceType { Practice, Qualifying, Heat, Final }


    void Start()
    {
        // Get Components
        playerCar = GameObject.FindGameObjectWithTag(StringTable.GetString100());
        tracker = playerCar.GetComponent<WaypointProgressTracker>();
        circuit = FindObjectOfType<WaypointCircuit>();

        allracer = FindObjectsOfType<WaypointProgressTracker>(); //Find All Racer including myself.

        RacerCount = allracer.Length;

        StartCoroutine(ArrangeRacers()); //Call "ArrangeRacers" function
    }


    void Update()
    {
        // Lap starts at 1 and rises by one each time the covered distance passes another full
        // circuit length, e.g. 2.5 circuits gives lap 3.
        LapNumber = (int)(tracker.progressDistance / circuit.Length) + 1; //Calculate Lap
        Position = tracker.pos;
    }

    //Every 1 second, Arrange the racer
    IEnumerator ArrangeRacers()
    {
        // Sorting is ascending by distance, so the racer furthest along ends up last in the array.
        System.Array.Sort(allracer, (a, b) => a.progressDistance.CompareTo(b.progressDistance));
        // The last entry gets pos 1 and the first gets pos equal to the racer count, e.g. with 4
        // racers the leader is 1 and the slowest is 4.
        for (int i = 0; i < allracer.Length; i++)
            allracer[i].pos = allracer.Length - i; //Arrange after calculation (pos equals rank)

        yield return new WaitForSeconds(1f);
        // Each run starts a fresh coroutine after the wait, so ranks refresh once per second.
        StartCoroutine(ArrangeRacers()); //Do recursive loop
    }
}
