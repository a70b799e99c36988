/*
 * A base for buyable objects. Ownership is stored as 1 or 0 in PlayerPrefs under SaveKey and is
 * bought with Money. Each frame the object tracks its forward speed and can be reset upright on a
 * button press.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityStandardAssets.CrossPlatformInput;
using App.Text;

public abstract class HObject : MonoBehaviour
{
	public string SaveKey;

	public int Price;

	public bool Unlockable;

	public string DisplayName;

	[HideInInspector]
	public float MinSpeed;

	[HideInInspector]
	public float MaxSpeed;

	[HideInInspector]
	public float Acceleration;

	[HideInInspector]
	public float ForwardSpeed;

	[HideInInspector]
	public float BrakeForce;

	[HideInInspector]
	public float Weight;

	public int Tier;

	Rigidbody rb;

	public bool IsOwned()
	{
		
		return PlayerPrefs.GetInt(SaveKey, 0) == 1;

	}

	public void SetOwned(bool value)
	{
		
		PlayerPrefs.SetInt(SaveKey, value ? 1 : 0);
		PlayerPrefs.Save();

	}

	public bool TryPurchase()
	{
		
		// An object that is already owned succeeds without charging.
		if (IsOwned())
			return true;

		if (Money.GetMoney() >= Price)
		{
			
			Money.SpendMoney(Price);

			SetOwned(true);

			return true;

		}
		else
		{
			
			return false;

		}

	}

	public virtual void Start()
	{
		
		rb = GetComponent<Rigidbody>();

		RefreshSettings();

	}

	public virtual void Update()
	{
		
		if (rb)
		{

			// This is signed speed along the facing direction, so it is negative when moving
			// backwards.
			ForwardSpeed = Vector3.Dot(rb.velocity, transform.forward);

		}

		if (CrossPlatformInputManager.GetButtonDown(StringTable.GetString192()))
			Reset();

	}

	public void Reset()
	{

		if (rb)
		{
			
			Vector3 angles = transform.localEulerAngles;
			// Only yaw is kept, so a flipped object ends up upright, and then it is lifted 1.6
			// units.
			rb.MoveRotation(Quaternion.Euler(0, angles.y, 0));
			rb.MovePosition(rb.position + Vector3.up * 1.6f);

			rb.velocity = Vector3.zero;
			rb.angularVelocity = Vector3.zero;

		}

	}


	/// <summary>
	/// This is an empty hook that subclasses override; Start calls it.
	/// </summary>
	public virtual void RefreshSettings()
	{



	}



}
