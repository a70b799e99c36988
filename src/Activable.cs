using UnityEngine;

public class Activable : MonoBehaviour
{
    public byte ActivationId;

    public Camera CachedCamera;
    public Camera TargetCamera
    {
        get
        {
            // Only a non-null cached camera short-circuits, so a failed lookup is retried on each
            // access.
            if (CachedCamera != null)
                return CachedCamera;
            
            // Searches this object and its children, inactive ones included, for the Activable
            // whose ActivationId is 166.
            GameObject cameraObject = FindChildById(166);

            if (cameraObject != null)
            {
                CachedCamera = cameraObject.GetComponent<Camera>();
            }

            return CachedCamera;
        }
        set { CachedCamera = value; }
    }

    /// <summary>
    /// Activate/Desactivate the UI element
    /// </summary>
    /// <param name="active"></param>
    public void SetActiveState(bool active)
    {
        // Refresh runs after the state change so every ScriptGUI sees the new active flag.
        gameObject.SetActive(active);
        foreach (ScriptGUI gui in GameObject.FindObjectsOfType<ScriptGUI>())
            gui.Refresh();
        // Searches only active children, so after deactivation no GUIAnim is advanced.
        foreach (GUIAnim anim in gameObject.GetComponentsInChildren<GUIAnim>())
            anim.AdvanceAnimationFrame();
    }

    /// <summary>
    /// Return the GameObject which have the same value for number
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public GameObject FindChildById(byte number)
    {
        // The search includes this object itself, and on duplicate ids the first match in
        // hierarchy order wins.
        foreach (Activable s in transform.GetComponentsInChildren<Activable>(true))
        {
            if (s.ActivationId == number)
            {
                return s.gameObject;
            }
        }

        return null;
    }

    public static Activable FindInCanvas(Canvas canvas, byte number)
    {
        foreach (Activable s in canvas.GetComponentsInChildren<Activable>(true))
        {
            if (s.ActivationId == number)
            {
                return s;
            }
        }

        return null;
    }

    /// <summary>
    /// Return the Activable object related to the number value
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public static Activable FindInAnyCanvas(byte number)
    {
        // Every active Canvas is searched in turn; with no Canvas this returns null.
        foreach (Canvas canvas in GameObject.FindObjectsOfType<Canvas>())
            foreach (Activable s in canvas.GetComponentsInChildren<Activable>(true))
            {
                if (s.ActivationId == number)
                {
                    return s;
                }
            }

        return null;
    }

}
