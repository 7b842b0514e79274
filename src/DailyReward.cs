/*
 * Grants coins at most once per local calendar day: Start opens the panel when the saved
 * yyyy-MM-dd day differs from today, and GiveReward checks again, so repeat claims that day add
 * nothing.
 */
using System;
using UnityEngine;

public class DailyReward : MonoBehaviour
{
	public static DailyReward instance;
	public int coins = 100;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		if (GameData.LoadDailyRewardDay() != Today())
			GUIControllerGP.instance.dailyReward.SetActive(true);
	}

	static string Today()
	{
		return DateTime.Today.ToString("yyyy-MM-dd");
	}

	public void GiveReward()
	{
		if (GameData.LoadDailyRewardDay() == Today())
			return;
		GameData.SaveDailyRewardDay(Today());
		GameData.SaveCoins(GameData.LoadCoins() + coins);
		GUIControllerGP.instance.UpdateCoins();
	}
}
