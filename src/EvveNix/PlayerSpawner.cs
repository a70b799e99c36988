using UnityEngine;

namespace EvveNix {
public class PlayerSpawner : MonoBehaviour {
	
	// Assign the player or mech character to the object "prefab" in the inspector
	public GameObject prefab;
	
	void Start () {
		
	if (prefab) {
		Object.Instantiate(prefab);
		}
	
	// Clicking re-locks the cursor in Update, since the lock can be released while playing.
	Screen.lockCursor = true;
}
	
	
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			Screen.lockCursor = true;
		}
	}
}
}
