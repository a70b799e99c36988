/*
 * Counts a float of seconds down each frame once SetTimer starts it, writing minutes:seconds to a
 * sibling Text if one exists. Reaching zero shows 0:0, resets through StopTimer and raises
 * onfinished; PauseTimer freezes the count without clearing it.
 */
using UnityEngine.UI;
using UnityEngine;

public class GameTimer : MonoBehaviour {
	private bool start;
	public float RemainingSeconds;
	private bool paused;

	private Text timertext;

	public delegate void timerfinished();
	public event timerfinished onfinished;

	// Use this for initialization
	void Start () {
		timertext = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (start && !paused) {
			RemainingSeconds -= Time.deltaTime; 
			if (timertext) {
		
				// Both parts are truncated integers without padding, so 65.7 seconds shows as 1:5.
				timertext.text = ((int)RemainingSeconds / 60).ToString () + ":" + ((int)RemainingSeconds % 60).ToString ();
			}
			if (RemainingSeconds <= 0f) {
				if (timertext) {
			
					timertext.text = "0:0"; 
				}
				StopTimer ();
				if (onfinished != null)
					onfinished ();
			}
		}
	}

	public void SetTimer(float time)
	{
		RemainingSeconds = time;
		start = true;
	
	}

	public void AddTime (float time){
		RemainingSeconds += time;
	}

	public void PauseTimer() {
		paused = true;
	}
	public void ResumeTimer() {
		paused = false;
	}
	public void StopTimer () {
		RemainingSeconds = 0;
		start = false;
		paused = false;
	}
}
