/*
 * Names every value the game keeps in PlayerPrefs and gives each a typed load and save, storing
 * booleans as the ints 1 and 0. Saves change values in memory, and SaveToDisk writes them out. A
 * missing key falls back to 0, an empty string or the method's boolean default, so a new player
 * starts with sound on, first play true and car 0 owned.
 */
using UnityEngine;

public static class GameData
{
	static bool LoadBool(string key, bool defaultValue)
	{
		// Any stored int other than 1 reads as false, e.g. 2 gives false; a missing key reads as
		// the default.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	static void SaveBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static void SaveToDisk()
	{
		PlayerPrefs.Save();
	}

	public static bool LoadSound()
	{
		return LoadBool("Sound", true);
	}

	public static void SaveSound(bool sound)
	{
		SaveBool("Sound", sound);
	}

	public static void SaveShowingMoreGames(bool showing)
	{
		SaveBool("ShowingMoreGames", showing);
	}

	public static void SaveShowingLeaderboard(bool showing)
	{
		SaveBool("ShowingLeaderboard", showing);
	}

	public static int LoadBadgeNumber()
	{
		return PlayerPrefs.GetInt("BadgeNumber");
	}

	public static void SaveBadgeNumber(int number)
	{
		PlayerPrefs.SetInt("BadgeNumber", number);
	}

	public static string LoadNameIconUpCrossPromotion()
	{
		return PlayerPrefs.GetString("NameIconUpCrossPromotion");
	}

	public static string LoadUrlIconUpCrossPromotion()
	{
		return PlayerPrefs.GetString("UrlIconUpCrossPromotion");
	}

	public static string LoadNameIconDownCrossPromotion()
	{
		return PlayerPrefs.GetString("NameIconDownCrossPromotion");
	}

	public static string LoadUrlIconDownCrossPromotion()
	{
		return PlayerPrefs.GetString("UrlIconDownCrossPromotion");
	}

	public static int LoadCoins()
	{
		return PlayerPrefs.GetInt("Coins");
	}

	public static void SaveCoins(int coins)
	{
		PlayerPrefs.SetInt("Coins", coins);
	}

	public static int LoadBill()
	{
		return PlayerPrefs.GetInt("Bill");
	}

	public static void SaveBill(int bill)
	{
		PlayerPrefs.SetInt("Bill", bill);
	}

	/// <summary>
	/// Items and upgrades are saved under their own names, such as Impulse or Nitro, holding a
	/// count or a level.
	/// </summary>
	public static int LoadItem(string item)
	{
		return PlayerPrefs.GetInt(item);
	}

	public static void SaveItem(string item, int value)
	{
		PlayerPrefs.SetInt(item, value);
	}

	public static int LoadCar()
	{
		return PlayerPrefs.GetInt("Car");
	}

	public static bool LoadCarOwned(int car)
	{
		// Car 0 counts as owned until a value is saved, and every other car starts unowned; with
		// CarOwned1 missing, car 1 reads false.
		return LoadBool("CarOwned" + car, car == 0);
	}

	public static void SaveCarOwned(int car)
	{
		// Ownership can only be set through this class, never cleared.
		SaveBool("CarOwned" + car, true);
	}

	public static bool LoadFirstPlay()
	{
		return LoadBool("FirstPlay", true);
	}

	public static void SaveFirstPlay(bool firstPlay)
	{
		SaveBool("FirstPlay", firstPlay);
	}

	public static string LoadPackageToBuy()
	{
		return PlayerPrefs.GetString("PackageToBuy");
	}

	public static void SavePackageToBuy(string package)
	{
		PlayerPrefs.SetString("PackageToBuy", package);
	}

	public static bool LoadBuyingNutsFromSaveMe()
	{
		return LoadBool("BuyingNutsFromSaveMe", false);
	}

	public static void SaveBuyingNutsFromSaveMe(bool buying)
	{
		SaveBool("BuyingNutsFromSaveMe", buying);
	}

	public static bool LoadRecordingFinished()
	{
		return LoadBool("RecordingFinished", false);
	}

	public static void SaveRecordingFinished(bool finished)
	{
		SaveBool("RecordingFinished", finished);
	}

	public static string LoadDailyRewardDay()
	{
		return PlayerPrefs.GetString("DailyRewardDay");
	}

	public static void SaveDailyRewardDay(string day)
	{
		PlayerPrefs.SetString("DailyRewardDay", day);
	}

	public static void LoadMissionsAttributes()
	{
		// Missions.instance must already exist with its array sized; entry i is stored as
		// Mission0, Mission1 and so on, missing ones reading false.
		for (int i = 0; i < Missions.instance.completed.Length; i++)
			Missions.instance.completed[i] = LoadBool("Mission" + i, false);
	}

	public static void SaveMissionsAttributes()
	{
		for (int i = 0; i < Missions.instance.completed.Length; i++)
			SaveBool("Mission" + i, Missions.instance.completed[i]);
	}
}
