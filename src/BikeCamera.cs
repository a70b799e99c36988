/*
 * A chase camera for a bike: each frame it widens the field of view with the bike's speed, handles
 * the reload and view-switch keys, then places itself. View 0 trails the target with smoothed yaw
 * and is pulled in by a raycast against obstacles, views 1 to N copy a fixed spot, and while the
 * bike's LooK flag is set it only turns toward LookAtTarget.
 */
using UnityEngine;
using iTSMain;
using UnityEngine.UI;

public class BikeCamera : MonoBehaviour {
public Transform FollowTarget;
public Transform LookAtTarget;
public Transform[] CameraSpots;
public float RotationSmoothTime = 0.3f;
public float MaxRayDistance = 5f;
public float HeightOffset = 1f;
public float PitchAngle = 20f;
public LayerMask ObstacleMask;
float xVelocity;
/// <summary>
/// 0 is the trailing view; a value n selects CameraSpots[n-1].
/// </summary>
int currentSpot = 0;
public void CycleCameraSpot (){
if (currentSpot >= CameraSpots.Length){
currentSpot =-1;}
currentSpot = currentSpot +1;
}
public void LoadLevelByIndex (int index){
Application.LoadLevel(index);
}
void Update (){
if (Input.GetKeyDown ("r")){
Application.LoadLevel (Application.loadedLevel);}
BikeControl bike = FollowTarget.GetComponent<BikeControl>();
// For example, speed 150 gives 75 degrees; slower speeds stay at 60 and faster ones cap at 90.
GetComponent<Camera>().fieldOfView = Mathf.Clamp(bike.speed/10f+60f, 60f, 90f);
if (Input.GetKeyDown("c"))
{ currentSpot=currentSpot+1;
if (currentSpot > CameraSpots.Length)
{currentSpot = 0;}
}
if (!bike.LooK)
{if  (currentSpot==0)
{
float angle = Mathf.SmoothDampAngle(transform.eulerAngles.y, FollowTarget.eulerAngles.y, ref xVelocity, RotationSmoothTime);
transform.eulerAngles = new Vector3(PitchAngle, angle, 0f);
Vector3 dir = transform.rotation * -Vector3.forward;
// The camera sits back along its pitched view direction and moves in to the first obstacle the ray
// hits.
float dis = CheckDis (FollowTarget.position + new Vector3 (0, HeightOffset, 0), dir); transform.position = FollowTarget.position + new Vector3 (0, HeightOffset, 0) + dir * dis;
}
else
{
transform.position = CameraSpots[currentSpot-1].position;
transform.rotation = Quaternion.Lerp (transform.rotation, CameraSpots[currentSpot-1].rotation, Time.deltaTime*5);
}}
else {  
Vector3 lookDir=LookAtTarget.position - transform.position;
transform.rotation = Quaternion.LookRotation (lookDir);
}
}
float CheckDis (Vector3 origin, Vector3 direction){
RaycastHit hit;
if (Physics.Raycast(origin, direction, out hit, MaxRayDistance, ObstacleMask.value))
{return hit.distance;  }
return MaxRayDistance;     
}
}
