// Stand-in for the bike physics package's BikeControl: the rider, drive and gauge values other scripts read, with
// its speeds (km/h) following its Rigidbody.
using System;
using UnityEngine;

public class BikeControl : MonoBehaviour
{
	[Serializable]
	public class DriveSettings
	{
		public int Gear;
		public float MaxSpeed, IdleRpm;
	}

	[Serializable]
	public class Rider
	{
		public GameObject m_cBody;
	}

	public DriveSettings Drive = new DriveSettings();
	public Rider m_cRider = new Rider();
	public int meta, CurrentThrottle, m_iDir = 1;
	public float km, rpm, aceite, speed, Rpm, m_fSpeed, m_fAccel;
	public bool LooK, m_bRiderCenter, m_bBikeReset, m_bDrop;

	void FixedUpdate()
	{
		Rigidbody body = GetComponent<Rigidbody>();
		if (body == null) return;
		speed = m_fSpeed = km = body.velocity.magnitude * 3.6f;
		m_iDir = Vector3.Dot(body.velocity, transform.forward) < 0f ? -1 : 1;
	}
}
