/*
 * Turns pointer drags on this UI element into values on two cross-platform virtual axes, named by
 * StringTable.GetString78() and GetString79(). Drag callbacks store a per-event direction in h and
 * v, and Update pushes those values to the axes and then zeroes them. The static IsDragging flag
 * exposes the drag state to other code.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using App.Text;

public class EdyOrbitHelper : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    private float virtualSwipeSens = 1f;
    private Vector2 firstPressPos;

    private UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.VirtualAxis horizontalVirtualAxis;
    private UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.VirtualAxis verticalVirtualAxis;

    float h = 0;
    float v = 0;
    bool active = false;

    public static bool IsDragging = false;

    void Start()
    {
        // Scales the step with screen width: 1280 pixels wide gives 0.5, and 1920 gives 0.75.
        virtualSwipeSens = Screen.width / 1280f * 0.5f;
    }

    void OnEnable()
    {
        // create new axes based on axes names
        if (!CrossPlatformInputManager.AxisExists(StringTable.GetString78()))
        {
            horizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(StringTable.GetString78());
            CrossPlatformInputManager.RegisterVirtualAxis(horizontalVirtualAxis);
        }
        else
        {
            horizontalVirtualAxis = CrossPlatformInputManager.VirtualAxisReference(StringTable.GetString78());
        }
        var name = StringTable.GetString79();
        if (!CrossPlatformInputManager.AxisExists(name))
        {
            verticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(name);
            CrossPlatformInputManager.RegisterVirtualAxis(verticalVirtualAxis);
        }
        else
        {
            verticalVirtualAxis = CrossPlatformInputManager.VirtualAxisReference(name);
        }
    }

    void Update()
    {
        horizontalVirtualAxis.Update(h);
        verticalVirtualAxis.Update(v);
        // Because of this clearing, a frame with no OnDrag call reports 0, so holding the pointer
        // still stops the motion.
        h = 0;
        v = 0;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        firstPressPos = eventData.position;
        active = true;
        IsDragging = true;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (active)
        {
            // Only the sign of the movement is kept, so a 2-pixel move and a 40-pixel move both
            // give ±virtualSwipeSens.
            h = eventData.position.x == firstPressPos.x ? 0 : Mathf.Sign(eventData.position.x - firstPressPos.x) * virtualSwipeSens;
            v = eventData.position.y == firstPressPos.y ? 0 : Mathf.Sign(eventData.position.y - firstPressPos.y) * virtualSwipeSens;
            // Each later event is compared with the previous one, not with where the drag began.
            firstPressPos = eventData.position;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        horizontalVirtualAxis.Update(0);
        verticalVirtualAxis.Update(0);
        h = v = 0;
        IsDragging = false;
    }
}
