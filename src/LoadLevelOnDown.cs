/*
 * On click, starts a coroutine on the root's MonoBehaviour that waits for end of frame and then
 * loads TargetLevel, unless a load is already running.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;

public class LoadLevelOnDown : MonoBehaviour, IPointerClickHandler {

	public int TargetLevel;

	bool toggled;
	List<GameObject> unnecObjs;

	public void OnPointerClick (PointerEventData eventData) {
		unnecObjs = new List<GameObject> {};
		foreach (var obj in FindObjectsOfType<Transform>())
			if (!obj.parent && !obj.GetComponent<Canvas> () && obj.tag != "GameController" && !obj.GetComponent<Camera>())
				unnecObjs.Add (obj.gameObject);
		transform.root.GetComponent<MonoBehaviour> ().StartCoroutine (Wait ());
	}

	IEnumerator Wait() {
		yield return new WaitForEndOfFrame ();
		if (!Application.isLoadingLevel)
			Application.LoadLevel (TargetLevel == 999 ? Application.loadedLevel : TargetLevel);
	}
}
