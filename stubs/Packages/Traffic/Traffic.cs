// Stand-in for the iTS traffic system package: the lane data the traffic lights reserve, the AI's delegate hooks that
// a car subscribes to (the host calls them), the navigation component and the spawner's settings.
using System;
using UnityEngine;

[Serializable]
public class TSPoints
{
	public int reservationID;
	public TSTrafficAI carwhoReserved;
}

[Serializable]
public class TSLaneConnector
{
	public TSPoints[] points = new TSPoints[0];
	public float remainingGreenLightTime;
	public bool connectorReservedByTrafficLight;
}

[Serializable]
public class TSLaneInfo
{
	public TSPoints[] points = new TSPoints[0];
	public TSLaneConnector[] connectors = new TSLaneConnector[0];
}

public class TSMainManager : MonoBehaviour
{
	public TSLaneInfo[] lanes = new TSLaneInfo[0];
}

public class TSTrafficAI : MonoBehaviour
{
	public delegate void UpdateAIDelegate(float steer, float brake, float throttle, bool aiControlled);
	public delegate void CarSpeedDelegate(out float speed);
	public delegate void TurnDelegate(bool turnOn);
	public UpdateAIDelegate OnUpdateAI;
	public CarSpeedDelegate UpdateCarSpeed;
	public TurnDelegate OnTurnLeft, OnTurnRight;
}

public class TSNavigation : MonoBehaviour { }

public class TSTrafficSpawner : MonoBehaviour
{
	public GameObject[] TrafficCars = new GameObject[0];
	public int amount, totalFarCars;
	public float respawnUpSideDownTime;
	public bool respawnIfUpSideDown;
}

namespace iTS { internal class Namespace { } }
namespace iTSMain { internal class Namespace { } }
