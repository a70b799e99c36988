/*
 * Jitters a UI element's local position and z rotation to random values around its starting pose,
 * once per wiggleInterval seconds.
 */
using UnityEngine;
using System.Collections;

public class WiggleUI : MonoBehaviour
{
	public float wiggleInterval	= 0.15f;
	public float minOffset	= -15.0f;
	public float maxOffset	= 15.0f;
	public float minAngle	= -20.0f;
	public float maxAngle	= 20.0f;
	
	private float ActiveTimer	= 0.0f;
	Vector3 StartPosition;
	Vector3 RandomPosition		= new Vector3();
	
	void Start()
	{
		StartPosition = transform.localPosition;
	}
	
	public void Update()
	{
		if (Time.time - ActiveTimer > wiggleInterval)
		{
			// Offsets are added to StartPosition, not to the current position, so the element
			// never drifts away.
			RandomPosition.Set(Random.Range(minOffset, maxOffset), Random.Range(minOffset, maxOffset), 0);
			transform.localPosition = StartPosition + RandomPosition;
			transform.localRotation = Quaternion.Euler(0,0,Random.Range(minAngle,maxAngle));
			ActiveTimer = Time.time;
		}
	}
	
	// Alternative Update using coroutines
	public IEnumerator WiggleRoutine()
	{
		RandomPosition.Set(Random.Range(minOffset, maxOffset), Random.Range(minOffset, maxOffset), 0);
		transform.localPosition = StartPosition + RandomPosition;
		transform.localRotation = Quaternion.Euler(0,0,Random.Range(minAngle,maxAngle));
		yield return new WaitForSeconds(wiggleInterval);
		StartCoroutine(WiggleRoutine());
	}
}
