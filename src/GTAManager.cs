/*
 * Switches which scene object the player controls and which camera shows it. SetTarget hands the
 * previous target back to its traffic AI and navigation, enables input on the new one, points the
 * follow camera at it and notifies subscribed handlers. ApplyView then chooses between the follow
 * camera and one of the target's fixed camera positions, using a view index that the toggle button
 * advances.
 */
using EVP;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.CrossPlatformInput;

public class GTAManager : MonoBehaviour {

    public HObject CurrentTarget;
    private AutoCam autoCam;
    public FixedCam FixedCam;

    public static GTAManager Instance;

    private int state = 0;

    /// <summary>
    /// Starts as an empty delegate, so invoking it needs no null check when no handler is
    /// subscribed.
    /// </summary>
    private changed targetChanged = delegate { };

    public delegate void changed(HObject p);

    public void AddChangedHandler(changed handler)
    {
        targetChanged += handler;
    }

    public void RemoveChangedHandler(changed handler)
    {
        targetChanged -= handler;
    }

    void Start () {
		Instance = this;
        autoCam = FindObjectOfType<AutoCam>();

        if (!FixedCam)
        {
            FixedCam = FindObjectOfType<FixedCam>();
        }

        // Prefers a PlayerObject and falls back to any HObject.
        CurrentTarget = FindObjectOfType<PlayerObject>();

		if(!CurrentTarget)
			CurrentTarget = FindObjectOfType<HObject>();

		SetTarget (CurrentTarget);
    }

  
    void Update()
    {
        if (CrossPlatformInputManager.GetButtonDown("ToggleCamera")) 
        {
            state++;
            ApplyView();
        }
    }
    
    
	public void SetTarget(HObject p)
    { 
        if(CurrentTarget && CurrentTarget != p)
		{
			CurrentTarget.tag="SlavesToBosses!";
			if(CurrentTarget.GetComponent<VehicleStandardInput> ())
				CurrentTarget.GetComponent<VehicleStandardInput> ().setdisabled ();	
			if(CurrentTarget.GetComponent<TSTrafficAI> ())
				CurrentTarget.GetComponent<TSTrafficAI> ().enabled=true;
			if(CurrentTarget.GetComponent<TSNavigation> ())
				CurrentTarget.GetComponent<TSNavigation> ().enabled=true;		
		}

		if(p.GetComponent<VehicleStandardInput> ())
			p.GetComponent<VehicleStandardInput> ().active=true;


		// Without a view config, the follow camera uses distance 10 and height 3.5.
		var cfg = p.GetComponent<VehicleViewConfig>();
		if (cfg != null)
		{
			autoCam.Distance = cfg.viewDistance;
			autoCam.followheight = cfg.viewHeight;
		}
		else
		{
		    autoCam.Distance = 10;
		    autoCam.followheight = 3.5f;
		}

        CurrentTarget = p;
        autoCam.Target = CurrentTarget.transform;

        CurrentTarget.tag = "IttSSamePllayyer";


		targetChanged(CurrentTarget); // notify changes

		ApplyView ();
    }


    public void ApplyView()
    {
     
        // Index 0 is the follow camera and index n shows fixed position n-1. An index past the
        // last position resets to 0, and the loop runs again to show the follow camera. With two
        // positions, presses cycle 0, 1, 2, 0.
        while (true) 
        {
            if (state==0) //autocam
            {
                autoCam.gameObject.SetActive(true);
                FixedCam.gameObject.SetActive(false);
                break;
            }
            if (CurrentTarget.GetComponent<VehicleViewConfig>() != null && state-1 < CurrentTarget.GetComponent<VehicleViewConfig>().fixedpositions.Length) 
            {
                autoCam.gameObject.SetActive(false);
                FixedCam.gameObject.SetActive(true);
                FixedCam.target = CurrentTarget.GetComponent<VehicleViewConfig>().fixedpositions[state-1];
                break;
            }
            else 
            {
                state = 0;
            }
        }
   }
}
