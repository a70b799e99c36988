/*
 * Shows the UI panel that matches the kind of object the manager now controls. It subscribes to
 * target changes in Start, hides the current panel, then activates the car or player panel.
 */
using UnityEngine;


public class GTAUIController : MonoBehaviour {
    private GTAManager manager;
    public Transform ActiveView;
    public Transform PlayerView;
    public Transform CarView;

    // Use this for initialization
    void Start () {
	    manager = FindObjectOfType<GTAManager>();
	    manager.AddChangedHandler(OnTargetChanged);
	}

    public void OnTargetChanged(HObject p)
    {
        if (ActiveView)
        {
            ActiveView.gameObject.SetActive(false);
        }

        if (p is CarObject)
        {
             ActiveView = CarView;
        }
        else if(p is PlayerObject)
        {
            ActiveView = PlayerView;
        }

        ActiveView.gameObject.SetActive(true);
    }
}
