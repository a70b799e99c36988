/*
 * On click, this passes the button's Image color to SetColor on every active CarPaint in the
 * scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PaintButton : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        foreach (CarPaint paint in GameObject.FindObjectsOfType<CarPaint>())
        {
            paint.SetColor(GetComponent<Image>().color);
        }
    }
}
