/*
 * Shows the player's current weapon name and its matching description, with font sizes scaled to
 * screen width. Pressing Escape returns to the menu scene.
 */
using UnityEngine;

public class DemoGui : MonoBehaviour
{
	private WeaponController weapon;
	private int CurrentIndex;
	
	public GUIText nameText;
	public GUIText descriptionText;
	public GUIText hintText;
	
	void Start()
	{
		// Integer division truncates, so 800 px gives 2 and the name font becomes 16.
		int multiplier = Screen.width /320; // per 320 px width
		
		weapon			= GameObject.FindGameObjectWithTag("Player").GetComponent<WeaponController>();
		hintText.text    = Strings.HeaderText;
		
		nameText.fontSize		= 8 * multiplier;
		descriptionText.fontSize		= 5 * multiplier;
		hintText.fontSize		= 4 * multiplier;
	}
	
	void Update()
	{
		if(weapon != null)
		{
			CurrentIndex = weapon.GetCurrentIndex();
			nameText.text    = weapon.Weapons[CurrentIndex].name;
			// Strings.ButtonNames needs an entry for every weapon index.
			descriptionText.text    = Strings.ButtonNames[(CurrentIndex)];
		}
		
		if (Input.GetKeyUp (KeyCode.Escape))
	        Application.LoadLevel ("L_Menu_Scene");
	}
}
