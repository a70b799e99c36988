/*
 * On click, sends MessageName to the object tagged GameController through SendMessage.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SendtoPlayer : MonoBehaviour, IPointerClickHandler {
	public string MessageName;

	public void OnPointerClick (PointerEventData eventData) {
		GameObject.FindGameObjectWithTag ("GameController").SendMessage (MessageName);
	}
}
