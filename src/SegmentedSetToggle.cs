/*
 * Draws an immediate-mode GUI button; clicking it, or calling Activate, shows HeadObjects and
 * hides TorsoObjects.
 */
using UnityEngine;

public class SegmentedSetToggle : MonoBehaviour
{
    public GameObject[] HeadObjects;
    public GameObject[] TorsoObjects;
    void OnGUI()
    {
        if(GUILayout.Button("Turn on Laptop"))
        {
            Activate();
        }
    }
    public void Activate()
    {
        foreach(var go in HeadObjects)
        {
            go.SetActive(true);
        }
        // This loop runs after the first one, so any object present in both arrays is left
        // inactive.
        foreach(var go in TorsoObjects)
        {
            go.SetActive(false);
        }
    }
}
