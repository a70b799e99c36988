/*
 * Cycles a set of weapon objects with the mouse wheel, wrapping past either end. On each step
 * exactly one weapon is left active and the main camera's field of view goes back to the value it
 * had at start. Until the wheel first moves, the weapons stay in whatever state the scene gave
 * them.
 */
using UnityEngine;

public class WeaponController : MonoBehaviour
{
    public GameObject[] Weapons;
    int currentIndex = 0;

    Camera cam;
    float defaultFOV = 60f;

    void Start()
    {
        currentIndex = 0;

        cam = Camera.main.GetComponent<Camera>();
        defaultFOV = cam.fieldOfView;
    }

    void Update()
    {
        if (Input.GetAxis("Mouse ScrollWheel") < 0)
        {
            // Scrolling down steps forward and wraps: with 3 weapons, index 2 goes to 0.
            currentIndex = (currentIndex + 1) % Weapons.Length;
            EnableWeapon(currentIndex);

            // Switching weapons undoes any zoom that was applied to the camera.
            cam.fieldOfView = defaultFOV;
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0)
        {
            if (currentIndex != 0)
            {
                currentIndex = (currentIndex - 1) % Weapons.Length;
            }
            else
            {
                // Scrolling up from index 0 wraps to the last weapon, e.g. 2 when there are 3.
                currentIndex = Weapons.Length - 1;
            }
            EnableWeapon(currentIndex);

            cam.fieldOfView = defaultFOV;
        }
    }

    void EnableWeapon(int index)
    {
        for(int i = 0; i < Weapons.Length; i++)
        {
            if(i != index)
            {
                Weapons[i].SetActive(false);
            }
            else
            {
                Weapons[i].SetActive(true);
            }
        }
    }

    public int GetCurrentIndex()
    {
        return currentIndex;
    }
}
