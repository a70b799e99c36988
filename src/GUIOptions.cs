/*
 * Draws an on-screen panel that reads and writes the scene's traffic spawner settings every GUI
 * pass: car amount, the respawn-when-flipped toggle and its delay.
 */
using UnityEngine;
using App.Text;

public class GUIOptions : MonoBehaviour
{
	private TSTrafficSpawner tS;
	private float totalTrafficCars;
	
	void Start()
	{
		tS = FindObjectOfType<TSTrafficSpawner>();
		// Read only once here, so the slider's upper limit does not follow later changes to
		// TrafficCars.
		totalTrafficCars = tS.TrafficCars.Length;
	}
	
	void OnGUI()
	{	 
		GUI.Label(new Rect(10,Screen.height-45,350,25), StringTable.GetString280() + tS.amount);		
		GUI.Label(new Rect(10,Screen.height-25,350,25), StringTable.GetString281() + (totalTrafficCars - tS.totalFarCars));	
		// RoundToInt snaps the slider to whole cars, so 7.6 becomes 8.
		tS.amount = Mathf.RoundToInt(GUI.HorizontalSlider(new Rect(10,Screen.height-55, 250, 25), tS.amount, 0, totalTrafficCars));
		
		GUI.Label(new Rect(10,Screen.height-110,350,25), StringTable.GetString282() + tS.respawnUpSideDownTime);		
		tS.respawnUpSideDownTime = GUI.HorizontalSlider(new Rect(120,Screen.height-110,100,25), tS.respawnUpSideDownTime, 0 ,20);	
				
		tS.respawnIfUpSideDown = GUI.Toggle(new Rect(10,Screen.height-90, 250, 25), tS.respawnIfUpSideDown,StringTable.GetString283());
	}
}
