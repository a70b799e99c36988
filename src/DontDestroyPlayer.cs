/*
 * On a UI click, this adds a LevelHelper to the object found by a string-table tag and keeps that
 * object across scene loads.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DontDestroyPlayer : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        GameObject.FindGameObjectWithTag(App.Text.StringTable.GetString100()).AddComponent<LevelHelper>();
        GameObject.DontDestroyOnLoad(GameObject.FindGameObjectWithTag(App.Text.StringTable.GetString100()));
    }
}
