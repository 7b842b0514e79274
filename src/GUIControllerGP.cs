/*
 * Holds the interface's labels and panels, which the host fills in, and keeps them in step with
 * saved data: Start shows coins, bills, badge and the sound-off mark from GameData, and the other
 * methods switch panels or rewrite a label after the shop or the game changes a value. Replay
 * shows the run screen and starts the game a second later; Resume hides the pause panel and counts
 * down before clearing GameAttribute's paused flag. Other classes reach it through the static
 * instance set in Awake.
 */
using System;
using System.Collections;
using UnityEngine;

public class GUIControllerGP : MonoBehaviour
{
	public static GUIControllerGP instance;
	public UILabel language, coins, bills, badge, countdown, saveMeCountDown;
	public UILabel[] items, upgradeBars;
	public UIButton[] buyMissionButtons;
	public GameObject[] buyCoinsButtons, buyBillsButtons;
	public GameObject guiMM, shop, guiGP, pause, saveMe, cameraScore, soundOff, options, missions, coinsAndBills, dailyReward, upgradeItems, singleUseItems, goAnim;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		UpdateCoins();
		SetTotalBills(GameData.LoadBill());
		SetBadge();
		UpdateSoundBtt();
	}

	public void UpdateCoins()
	{
		coins.text = GameData.LoadCoins().ToString();
	}

	public void SetTotalBills(int total)
	{
		bills.text = total.ToString();
	}

	public void SetBadge()
	{
		badge.text = GameData.LoadBadgeNumber().ToString();
	}

	public void UpdateSoundBtt()
	{
		soundOff.SetActive(!GameData.LoadSound());
	}

	public void ShopScreen()
	{
		guiMM.SetActive(false);
		shop.SetActive(true);
	}

	public void InitialScreen()
	{
		shop.SetActive(false);
		guiMM.SetActive(true);
	}

	public void ShowUpgradeItemsShop()
	{
		singleUseItems.SetActive(false);
		upgradeItems.SetActive(true);
	}

	public void ShowSingleUseItemsShop()
	{
		upgradeItems.SetActive(false);
		singleUseItems.SetActive(true);
	}

	/// <summary>
	/// The bar index is the name's position in ShopCharacter.upgrades, so the bars must follow
	/// Nitro, Magnet, MultScore order; an unknown name gives -1 and an out-of-range index. Example:
	/// Nitro at level 1 prints NitroBars: 1/5.
	/// </summary>
	public void UpdateUpgradeBars(string upgrade)
	{
		upgradeBars[Array.IndexOf(ShopCharacter.upgrades, upgrade)].text = GameData.LoadItem(upgrade) + "/" + ShopCharacter.instance.maxUpgradeLevel;
	}

	/// <summary>
	/// item runs from 0 to 2 and indexes both the labels and ShopCharacter.items.
	/// </summary>
	public void ShowItem(int item)
	{
		items[item].text = GameData.LoadItem(ShopCharacter.items[item]).ToString();
	}

	public void UseSingleUseItem1()
	{
		ShowItem(0);
	}

	public void UseSingleUseItem2()
	{
		ShowItem(1);
	}

	public void UseSingleUseItem3()
	{
		ShowItem(2);
	}

	public IEnumerator Replay()
	{
		guiMM.SetActive(false);
		shop.SetActive(false);
		guiGP.SetActive(true);
		yield return new WaitForSeconds(1);
		GameController.instace.StartGame();
	}

	public void Pause()
	{
		pause.SetActive(true);
		GameAttribute.gameAttribute.Pause();
	}

	public void Resume(int seconds)
	{
		pause.SetActive(false);
		StartCoroutine(CountDown(seconds));
	}

	/// <summary>
	/// Shows each remaining second, e.g. 3, 2, 1, then clears the label; the game stays paused
	/// until the loop ends, and zero or less unpauses at once.
	/// </summary>
	IEnumerator CountDown(int seconds)
	{
		for (int i = seconds; i > 0; i--)
		{
			countdown.text = i.ToString();
			yield return new WaitForSeconds(1);
		}
		countdown.text = "";
		GameAttribute.gameAttribute.paused = false;
	}

	public void SaveMeOff()
	{
		saveMe.SetActive(false);
	}

	public void HideGuiGP()
	{
		pause.SetActive(false);
		guiGP.SetActive(false);
	}

	public void ShowGuiMM()
	{
		guiMM.SetActive(true);
	}

	public void OpenCoinsAndBills()
	{
		coinsAndBills.SetActive(true);
	}

	public void CloseCoinsAndBills()
	{
		coinsAndBills.SetActive(false);
	}

	public void OpenOptions()
	{
		options.SetActive(true);
	}

	public void CloseOptions()
	{
		options.SetActive(false);
	}

	public void CloseDailyReward()
	{
		dailyReward.SetActive(false);
	}

	public void OpenMissions()
	{
		missions.SetActive(true);
	}

	public void CloseMissions()
	{
		missions.SetActive(false);
	}
}
