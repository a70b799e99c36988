/*
 * Each frame this reads a cross-platform button: pressing it sets the vehicle controller's nitro
 * to 5 and shows the child objects, and releasing it sets nitro to 1 and hides them.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Nitro : MonoBehaviour
{
    EVP.VehicleController m_contr;

    // Use this for initialization
    void Start ()
    {
        // The lookup starts on this object and goes up through its parents; both nitro methods
        // rely on it being found.
        m_contr = GetComponentInParent<EVP.VehicleController>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (CrossPlatformInputManager.GetButtonDown(App.Text.StringTable.GetString211()))
        {
            ActivateNitro();
        }
        else if (CrossPlatformInputManager.GetButtonUp(App.Text.StringTable.GetString211()))
        {
            DeactivateNitro();
        }
    }

    public void ActivateNitro()
    {
        m_contr.nitro = 5;
        // Iterating a Transform visits only its direct children.
        foreach (Transform t in transform)
        {
            t.gameObject.SetActive(true);
        }
    }

    public void DeactivateNitro()
    {
        m_contr.nitro = 1;
        foreach (Transform t in transform)
        {
            t.gameObject.SetActive(false);
        }
    }
}
