/*
 * Maps pointer down and up on this UI element to pressing and releasing the virtual button
 * ButtonName in CrossPlatformInputManager.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;

public class InputButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public string ButtonName;		

	public void OnPointerDown(PointerEventData data)
	{
		CrossPlatformInputManager.SetButtonDown(ButtonName);
	}

	public void OnPointerUp(PointerEventData data)
	{
		CrossPlatformInputManager.SetButtonUp(ButtonName);
	}
}
