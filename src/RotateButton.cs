using UnityEngine;

public class RotateButton : MonoBehaviour {
	RectTransform rectTransform;
	public float RotationSpeed=0.25f;
	float currentSpeed=370;
	float currentAngle;
	int direction=1;
	// Use this for initialization
	void Start () {
		rectTransform = GetComponent<RectTransform> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Past ±currentSpeed degrees the swing reverses; resetting the tally near zero makes each
		// return leg a full span.
		if (Mathf.Abs (currentAngle) > currentSpeed) {
			currentAngle=direction*2;
			direction*=-1;
		}

		currentAngle += (RotationSpeed*direction)*Time.deltaTime;
		rectTransform.Rotate (0, 0, RotationSpeed*direction*Time.deltaTime);

	}
}
