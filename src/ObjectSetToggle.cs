/*
 * Draws an immediate-mode GUI button; clicking it, or calling Activate, shows EnableObjects and
 * hides DisableObjects.
 */
using UnityEngine;

public class ObjectSetToggle : MonoBehaviour
{
    public GameObject[] EnableObjects;
  public GameObject[] DisableObjects;
  private void OnGUI()
    {
        if(GUILayout.Button("Turn on PC"))
        {
            Activate();
        }
    }
    public void Activate()
    {
        foreach(var go in EnableObjects)
        {
            go.SetActive(true);
        }
        // This loop runs last, so an object listed in both arrays ends up inactive.
        foreach(var go in DisableObjects)
        {
            go.SetActive(false);
        }
    }
}
