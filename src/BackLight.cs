/*
 * Turns a vehicle's rear lights on while it reverses or brakes: the first child is shown and every
 * child lens flare eases toward full brightness, then on release the flares fade out and the child
 * is hidden again.
 */
using UnityEngine;

public class BackLight : MonoBehaviour
{
	private Transform backLights;

	private LensFlare[] LensFlares;

	private EVP.VehicleController m_Car;

	private bool isActive = false;

	// Use this for initialization
	void Start()
	{

		backLights = transform.GetChild(0);

		LensFlares = GetComponentsInChildren<LensFlare>(true);

		backLights.gameObject.SetActive(false);

		isActive = false;

		m_Car = GetComponentInParent<EVP.VehicleController>();

	}

	// Update is called once per frame
	void Update()
	{

		// A 0.1 dead zone on either input keeps tiny values from lighting them.
		if (m_Car.throttleInput < -0.1f|| m_Car.brakeInput > 0.1f)
		{

			if (!isActive)
			{

				isActive = true;

				backLights.gameObject.SetActive(true);

			}

			foreach (LensFlare lens in LensFlares)
			{

				lens.brightness = Mathf.Lerp(lens.brightness, 1f, Time.deltaTime * 10f);

			}

		}
		else
		{

			if (isActive)
			{

				foreach (LensFlare lens in LensFlares)
				{

					lens.brightness = Mathf.Lerp(lens.brightness, 0f, Time.deltaTime * 10f);

				}

				// Only the first flare is checked, since all flares fade at the same rate.
				if (LensFlares[0].brightness < 0.05f)
				{

					backLights.gameObject.SetActive(false);

					isActive = false;

				}

			}

		}

	}

}
