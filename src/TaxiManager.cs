/*
 * Runs a repeating taxi pickup loop. Start finds the player by tag and a GameTimer, falling back
 * to an inactive one under a Canvas, hooks End to the timer's finish, and spawns the first car.
 * Each SpawnTaxi call pays the remaining timer seconds, places a random car prefab at a spawn
 * point and resets the timer. Update keeps a marker above the player aimed at the current car, and
 * End switches the canvas screens when time runs out.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using App.Text;

public class TaxiManager : MonoBehaviour
{
    public static TaxiManager Instance;

    [Header("References")]
    GameObject playerObject;
    public GameObject TaxiMarker;
    public Transform SpawnPoints;
    public GameObject EffectObject;


    [Header("Car prefabs")]
    public GameObject[] TaxiPrefabs;

    int lastLocation = -1;
    GameTimer timer;
    int level = 0;
    Transform target;

    private void Start()
    {
        Instance = this;
        playerObject = GameObject.FindGameObjectWithTag(StringTable.GetString100());
        timer = FindObjectOfType<GameTimer>();
        if (!timer)
        {
            timer = FindObjectOfType<Canvas>().GetComponentsInChildren<GameTimer>(true)[0];
        }
        timer.onfinished += End;
        SpawnTaxi();
    }

    private void Update()
    {
        TaxiMarker.transform.position = playerObject.transform.position + Vector3.up * 2;
        TaxiMarker.transform.LookAt(target);
    }

    public void SpawnTaxi()
    {
        // Pays the whole seconds left, truncated, so 7.9 seconds gives 7 money.
        Money.AddMoney((int)timer.RemainingSeconds);
        int newLocation;
        // Rerolls until the point differs from the previous one, unless there is only one spawn
        // point.
        do
        {
            newLocation = UnityEngine.Random.Range(0, SpawnPoints.childCount);
        } while (newLocation == lastLocation && SpawnPoints.childCount != 1);
        Transform location = SpawnPoints.GetChild(newLocation);
        lastLocation = newLocation;

        GameObject newCar = Instantiate(TaxiPrefabs[UnityEngine.Random.Range(0, TaxiPrefabs.Length)]);
        // The car on odd levels (the second, fourth, and so on) hides its indicator, so the marker
        // alone guides the player.
        if (level % 2 == 1)
        {
            newCar.GetComponent<TaxiTrigger>().SpawnIndicator.SetActive(false);
        }
        newCar.transform.position = location.position;
        float dist = Vector3.Distance(playerObject.transform.position, location.position);
        // Time grows with distance, so a car 120 units away gives 12 seconds.
        timer.SetTimer(dist / 10);
        level++;

        target = newCar.transform;
    }

    void End()
    {
        Activable.FindInAnyCanvas(0).SetActiveState(false);
        Activable.FindInAnyCanvas(99).SetActiveState(true);
    }
}
