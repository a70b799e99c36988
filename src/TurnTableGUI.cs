/*
 * Draws an immediate-mode GUI each frame that cycles the turntable object's material and panel
 * text, switches which of three scene roots is active, and feeds slider and toggle values to the
 * material and to the CandelaSSRR component found under the view camera. Start must run before
 * OnGUI, because it fetches ssrr and sets the first material, color and text. Button presses take
 * effect at once. Slider and depth-toggle values are only stored during the frame and are applied
 * together in the GUI.changed block at the end of OnGUI.
 */
using UnityEngine;
using App.Text;

public class TurnTableGUI : MonoBehaviour
{

    public GameObject TurntableObject;
    public Camera ViewCamera;
    public Material DefaultMaterial;
    public Material MaterialOne;
    public Material MaterialTwo;
    public Material MaterialThree;
    public Material MaterialFour;
    public GameObject SceneRootA;
    public GameObject SceneRootB;
    public GameObject SceneRootC;
    public GUIStyle LabelStyle;

    bool showRefractGUI = true;
    bool changeBackground = true;
    bool showDepthGUI = true;
    /// <summary>
    /// Found in Start among the camera's children; OnGUI uses it without a null check, so it must
    /// exist.
    /// </summary>
    CandelaSSRR ssrr;
    float alpha = 1;
    float alphaTemp = 1;
    float IOR = 3.77f;
    /// <summary>
    /// Base color of the current material, re-read on every material swap so later color writes
    /// keep that material's RGB.
    /// </summary>
    Color materialColor;

    /// <summary>
    /// shaderCount selects one of five materials (0 to 4); textCount selects one of three scene
    /// roots (0 to 2).
    /// </summary>
    int shaderCount = 0;
    int textCount = 0;

    /// <summary>
    /// The active scene root; each switch deactivates it before activating the next one.
    /// </summary>
    GameObject currentModel;

    string caveBackText = StringTable.GetString65();
    string explorerText;
    string penguinTreantText;
    string scoutText;
    string shadowShapesText;
    string theText;
    // Use this for initialization
    void Start ()
    {

        ssrr = ViewCamera.GetComponentInChildren<CandelaSSRR>();

        TurntableObject.GetComponent<Renderer>().material = DefaultMaterial;
        materialColor = TurntableObject.GetComponent<Renderer>().material.color;

        shaderCount = 0;
        textCount = 0;

        // SceneRootA matches textCount 0, so the first switch press moves to SceneRootB.
        currentModel = SceneRootA;

        explorerText = StringTable.GetString66();
        scoutText = StringTable.GetString67();
        shadowShapesText = StringTable.GetString68();
        penguinTreantText = StringTable.GetString69();
        theText = explorerText;

    }

    void OnGUI()
    {
        // The box is anchored from the right edge: on a 1920-wide screen it spans x 1720 to 1870.
        GUI.Box(new Rect(Screen.width - 200, 20, 150, 200), theText, LabelStyle);
        // Controls up to EndGroup are positioned relative to this group's corner at (10, 20).
        GUI.BeginGroup(new Rect(10, 20, 250, 300));

        showRefractGUI = GUI.Toggle(new Rect(10, 10, 100, 30), showRefractGUI, StringTable.GetString64());
        // Written every frame, so the toggle applies immediately rather than waiting for the
        // GUI.changed block.
        ssrr.enabled = showRefractGUI;
        GUI.Label(new Rect(5, 45, 100, 20), StringTable.GetString70(), LabelStyle);
        alpha = GUI.HorizontalSlider(new Rect(100, 45, 150, 20), alpha, .03f, 1.0f);

        if (GUI.Button(new Rect(5, 85, 120, 20), StringTable.GetString71()))
        {   
            // Increment and then wrap: from 4, the count becomes 5, which is reset to 0. Presses
            // therefore cycle 1, 2, 3, 4, 0.
            shaderCount++;

            if (shaderCount > 4)
            {
                shaderCount = 0;
            }

            switch(shaderCount)
            {
                case 0:
                    TurntableObject.GetComponent<Renderer>().material = DefaultMaterial;
                    materialColor = TurntableObject.GetComponent<Renderer>().material.color;
                    theText = explorerText;
                    break;
                case 1:
                    TurntableObject.GetComponent<Renderer>().material = MaterialOne;
                    materialColor = TurntableObject.GetComponent<Renderer>().material.color;
                    theText = scoutText;
                    break;
                case 2:
                    TurntableObject.GetComponent<Renderer>().material = MaterialTwo;
                    materialColor = TurntableObject.GetComponent<Renderer>().material.color;
                    theText = scoutText;
                    break;
                case 3:
                    TurntableObject.GetComponent<Renderer>().material = MaterialThree;
                    materialColor = TurntableObject.GetComponent<Renderer>().material.color;
                    theText = shadowShapesText;
                    break;
                case 4:
                    TurntableObject.GetComponent<Renderer>().material = MaterialFour;
                    materialColor = TurntableObject.GetComponent<Renderer>().material.color;
                    theText = penguinTreantText;
                    break;
            }

        }

        if (GUI.Button(new Rect(5, 110, 120, 20), StringTable.GetString72()))
        {
            textCount++;

            // Same wrap with three states: presses cycle 1, 2, 0.
            if (textCount > 2)
            {
                textCount = 0;
            }

            switch(textCount)
            {
                case 0:
                    // The old root is hidden first, so only one root stays active.
                    currentModel.SetActive(false);
                    SceneRootA.SetActive(true);
                    currentModel = SceneRootA;
                    break;
                case 1:
                    currentModel.SetActive(false);
                    SceneRootB.SetActive(true);
                    currentModel = SceneRootB;
                    break;
                case 2:
                    currentModel.SetActive(false);
                    SceneRootC.SetActive(true);
                    currentModel = SceneRootC;
                    break;
            }
        }

        ssrr.changeBackground = changeBackground;

        GUI.Label(new Rect(5, 170, 100, 20), StringTable.GetString73(), LabelStyle);
        // The initial 3.77 lies inside the 0.7 to 3.8 range, so the first drag does not jump.
        IOR = GUI.HorizontalSlider(new Rect(100, 170, 150, 20), IOR, .7f, 3.8f);

        showDepthGUI = GUI.Toggle(new Rect(5, 195, 140, 30), showDepthGUI, StringTable.GetString74());
        GUI.Label(new Rect(118, 201, 150, 30), caveBackText, LabelStyle);

        GUI.EndGroup();

        /* UPDATE ALL VALUES HERE */
        if (GUI.changed)
        {
            // GUI.changed also becomes true on button presses, so a material swap reapplies the
            // current slider values to the new material instance.
            TurntableObject.GetComponent<Renderer>().material.SetFloat(StringTable.GetString75(), alpha);

            TurntableObject.GetComponent<Renderer>().material.color = new Color(materialColor.r, materialColor.g, materialColor.b, alphaTemp);

            ssrr.IorRatio = IOR;

            // The depth toggle maps to grabRt 1 or 0 and swaps the label text, which is drawn on
            // the next frame.
            if(showDepthGUI)
            {
                ssrr.grabRt = 1;
                caveBackText = StringTable.GetString65();
            }
            else
            {
                ssrr.grabRt = 0;
                caveBackText = StringTable.GetString76();
            }
        }
    }
}
