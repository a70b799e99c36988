/*
 * Draws a checkbox on every GUI pass and sets the CandelaSSRR component under SsrrCamera enabled
 * to match.
 */
using UnityEngine;
using App.Text;

public class PinballGUI : MonoBehaviour {
    public Camera SsrrCamera;
    CandelaSSRR ssrr;
    bool Example1Enabled = true;

    void Start() {
        // Looked up once here, and OnGUI reuses this reference on every pass.
        ssrr = SsrrCamera.GetComponentInChildren<CandelaSSRR>();
    }

    void OnGUI() {
        Example1Enabled = GUI.Toggle(new Rect(10, 10, 100, 30), Example1Enabled, StringTable.GetString64());
        ssrr.enabled = Example1Enabled;
    }
}
