/*
 * Copies the bike's throttle, rpm and gear from BikeControl into the inherited Tier, BrakeForce
 * and Weight fields each frame. On start it pushes the body's mass and scaled drive values into
 * every CarSettingsGUI's sliders.
 */
using UnityEngine;

public class MotorObject : HObject
{
	private BikeControl MyBikeControl;

	void Start()
	{
		base.Start();
		
		MyBikeControl = GetComponent<BikeControl>();
		
		RefreshSettings();
	}
	
	void Update()
	{
		base.Update();
		
		Tier = MyBikeControl.CurrentThrottle;
		BrakeForce = MyBikeControl.Rpm;
		Weight = MyBikeControl.Drive.Gear;
	}
	
	public override void RefreshSettings()
	{
		foreach(CarSettingsGUI settingsGUI in FindObjectsOfType(typeof(CarSettingsGUI)))
		{
			settingsGUI.SetSliders( GetComponent<Rigidbody>().mass, GetComponent<BikeControl>().Drive.MaxSpeed * 0.5f, GetComponent<BikeControl>().Drive.IdleRpm * 300 );
		}
	}
}
