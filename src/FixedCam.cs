using UnityEngine;

/// <summary>
/// A camera held at one of the vehicle's fixed view points; GTAManager and VehicleManage set the target.
/// </summary>
public class FixedCam : MonoBehaviour
{
	public Transform target;

	void LateUpdate()
	{
		if (target)
		{
			transform.position = target.position;
			transform.rotation = target.rotation;
		}
	}
}
