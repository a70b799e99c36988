/*
 * Chooses which renderer material to recolour. By default it is the first material. With several,
 * it is the last whose lowercased name holds the first lookup string, else the last holding the
 * second.
 */
using UnityEngine;
using App.Text;

public class CarPaint : MonoBehaviour
{

	Material material;

	bool initialized;

	void Start()
	{

		if (initialized)
			return;

		material = GetComponent<MeshRenderer>().materials[0];

		if (GetComponent<MeshRenderer>().materials.Length > 1)
		{
			
			bool found1 = false;

			foreach (Material mat in GetComponent<MeshRenderer>().materials)
			{

				if (mat.name.ToLower().Contains(StringTable.GetString193()))
				{

					material = mat;
					found1 = true;

				}

			}

			if (!found1)
			{

				foreach (Material mat in GetComponent<MeshRenderer>().materials)
				{

					if (mat.name.ToLower().Contains(StringTable.GetString194()))
					{

						material = mat;

					}

				}

			}

		}

		initialized = true;

	}

	public void SetColor(Color col)
	{

		// This lets SetColor work even when it is called before Unity runs Start.
		if (!initialized)
			Start();

		material.color = col;

	}

}
