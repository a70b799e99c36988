/*
 * Each physics step reads the player's active vehicle, or the traffic manager's current target
 * when there is none, and updates the needle plus the speed and gear labels. Speed shows forward
 * speed times 3.6 without decimals.
 */
using UnityEngine;
using UnityEngine.UI;

public class Speedometer : MonoBehaviour {

	RectTransform rectTransform;
	public float MinAngle = -200;
	public float ZeroAngle = 50;
	public float MaxSpeed = 360;

	Vector3 needleAngles=new Vector3();
	Quaternion q;
	VehicleManage player;
	GTAManager traffic;

	public UnityEngine.UI.Text SpeedText,GearText;
	HObject phy;

	public bool ShowRpm;



	// Use this for initialization
	void Start () {
		rectTransform = GetComponent<RectTransform> ();
		player=FindObjectOfType<VehicleManage>();
		traffic=FindObjectOfType<GTAManager>();
		q = rectTransform.localRotation;

	}

	void FixedUpdate(){

	   if(player && player.activeVehicle)
	   phy=player.activeVehicle;
	   else
	   phy=traffic.CurrentTarget;

		if(SpeedText)
		SpeedText.text =(phy.ForwardSpeed*3.6f).ToString ("f0");
		if (GearText) {
			// A gear number shows only when moving forward faster than 1; below -1 shows R, and
			// anything in between shows N.
			if(phy.Tier > 0 && phy.ForwardSpeed > 1)
			{
				GearText.color=Color.green;
			GearText.text = phy.Tier.ToString();
			}
			else if ( phy.ForwardSpeed < -1)
			{
				GearText.color=Color.red;
				GearText.text ="R";
			}
			else
			{
				GearText.color=Color.white;
				GearText.text ="N";
			}
		}

		if (ShowRpm)
		{
			needleAngles.z = ZeroAngle + (phy.BrakeForce/phy.Weight*(MinAngle - ZeroAngle));
			q.eulerAngles = needleAngles;
			rectTransform.localRotation = q;
		}
		else
		{
			// The angle runs linearly from ZeroAngle at rest to MinAngle at MaxSpeed: 180 of 360
			// gives 50 + 0.5*(-250) = -75.
			needleAngles.z = ZeroAngle + (phy.ForwardSpeed*3.6f/MaxSpeed*(MinAngle - ZeroAngle));
			q.eulerAngles = needleAngles;
			rectTransform.localRotation = q;
		}


	}
}
