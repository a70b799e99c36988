using UnityEngine;

/// <summary>
/// The player's wallet: a whole-number balance kept in PlayerPrefs, the way HObject keeps ownership.
/// </summary>
public static class Money
{
	const string SaveKey = "Money";

	public static int GetMoney()
	{
		return PlayerPrefs.GetInt(SaveKey, 0);
	}

	public static void AddMoney(int amount)
	{
		PlayerPrefs.SetInt(SaveKey, GetMoney() + amount);
		PlayerPrefs.Save();
	}

	public static void SpendMoney(int amount)
	{
		AddMoney(-amount);
	}

	public static void addMoneyForDistance(int amount)
	{
		AddMoney(amount);
	}
}
