using UnityEngine;

public class RotateButton : MonoBehaviour {
	RectTransform rectTransform;
	public float RotationSpeed=0.25f;
	float maxAngle=370;
	float currentAngle;
	int direction=1;
	// Use this for initialization
	void Start () {
		rectTransform = GetComponent<RectTransform> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Past ±maxAngle degrees the swing reverses; resetting the tally near zero makes each
		// return leg a full span.
		if (Mathf.Abs (currentAngle) > maxAngle) {
			currentAngle=direction*2;
			direction*=-1;
		}

		currentAngle += (RotationSpeed*direction)*Time.deltaTime;
		rectTransform.Rotate (0, 0, RotationSpeed*direction*Time.deltaTime);

	}
}
