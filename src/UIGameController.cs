/*
 * Switches the screen between an info panel and the gameplay HUD. The info panel is shown first on
 * Start, and a level can be reloaded to restart.
 */
using UnityEngine;
using UnityEngine.UI;
using App.Text;

public class UIGameController : MonoBehaviour {

    public Text HintText;
    public GameObject MainPanel;
    public GameObject SidePanel;

    public GameObject InfoPanel;

    public static UIGameController Instance;

    void Awake()
    {
        // Lets other scripts call ShowInfo or HideInfo through Instance.
        Instance = this;
    }

    // Use this for initialization
    void Start () {
        ShowInfo();
    }
	
	// Update is called once per frame
	void Update () {

    }

    void ShowInfoPanel(bool show)
    {
        // The info panel is always in the opposite state to the hint, main and side panels.
        HintText.gameObject.SetActive(!show);
        MainPanel.SetActive(!show);
        SidePanel.SetActive(!show);
        InfoPanel.SetActive(show);
    }
    public void ShowInfo()
    {
        ShowInfoPanel(true);
    }
    public void HideInfo()
    {
        ShowInfoPanel(false);
    }
    public void RestartGame()
    {
        Application.LoadLevel(StringTable.GetString169());
    }    
}
