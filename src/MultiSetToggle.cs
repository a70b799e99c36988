/*
 * Draws an immediate-mode GUI button; clicking it, or calling Activate, shows PrimaryObjects and
 * hides SecondaryObjects.
 */
using UnityEngine;

public class MultiSetToggle : MonoBehaviour
{
    public GameObject[] PrimaryObjects;
    public GameObject[] SecondaryObjects;
    void OnGUI()
    {
        if(GUILayout.Button("Turn on Phone"))
        {
            Activate();
        }
    }
    public void Activate()
    {
        foreach(var go in PrimaryObjects)
        {
            go.SetActive(true);
        }
        // Because this loop runs second, an object listed in both arrays ends up inactive.
        foreach(var go in SecondaryObjects)
        {
            go.SetActive(false);
        }
    }
}
