/*
 * Each frame the camera keeps its x and y and moves its z to FollowDistance behind the player.
 */
using UnityEngine;
public class TrafficRacerCamera : MonoBehaviour
{
    public float FollowDistance = 5;
    Transform thisCar;
    Vector3 camPos;


    void Start()
    {
        thisCar = Game.player.transform;
    }

    void Update()
    {
        camPos = transform.position;
        camPos.z = Mathf.Lerp(camPos.z, thisCar.position.z - FollowDistance, Time.deltaTime * 2);
        camPos.z = thisCar.position.z - FollowDistance;
        transform.position = camPos;
    }
}
