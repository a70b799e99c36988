/*
 * Finds the player GameObject by tag and caches it until destroyed.
 */
using UnityEngine;
using App.Text;

public class Game
{
	public static GameObject player
	{
		get {
		if (!_player)
			_player = GameObject.FindGameObjectWithTag(StringTable.GetString100());
		return _player;
		}
	}
	static GameObject _player;
}  
