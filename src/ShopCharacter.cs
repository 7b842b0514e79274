/*
 * Spends saved coins in the shop: Pay checks and deducts a price, refreshes the coin label and
 * reports success, and each purchase stores its result through GameData only when Pay succeeded.
 * Items bought here are used up by Use, which refuses at zero.
 */
using UnityEngine;
using AlleTro;

public class ShopCharacter : MonoBehaviour
{
	public static ShopCharacter instance;
	public static string[] items = { "Impulse", "Shield", "FullMultiply" };
	public static string[] upgrades = { "Nitro", "Magnet", "MultScore" };
	public bool buying;
	public int[] buyBillsAmount = { 5, 15, 40 };
	public int[] carPrices = { 0, 1000, 2500 };
	public int[] itemPrices = { 100, 150, 200 };
	public int missionPrice = 200, upgradePrice = 250, maxUpgradeLevel = 5;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// A price equal to the balance is allowed and leaves 0; a lower balance changes nothing and
	/// returns false.
	/// </summary>
	bool Pay(int price)
	{
		if (GameData.LoadCoins() < price)
			return false;
		GameData.SaveCoins(GameData.LoadCoins() - price);
		GUIControllerGP.instance.UpdateCoins();
		return true;
	}

	public bool SelectPlayer()
	{
		return GameData.LoadCarOwned(GameData.LoadCar());
	}

	public void BuyCar()
	{
		int car = GameData.LoadCar();
		// An owned car is not charged again; the saved car number indexes carPrices, so it must be
		// within that array.
		if (!GameData.LoadCarOwned(car) && Pay(carPrices[car]))
			GameData.SaveCarOwned(car);
	}

	public void BuyMission(int mission)
	{
		if (!Missions.instance.completed[mission] && Pay(missionPrice))
		{
			Missions.instance.completed[mission] = true;
			GameData.SaveMissionsAttributes();
			GUIControllerGP.instance.buyMissionButtons[mission].gameObject.SetActive(false);
		}
	}

	bool Upgrade(string upgrade)
	{
		int level = GameData.LoadItem(upgrade);
		// Each level costs more: 0 to 1 costs 250, 1 to 2 costs 500; at maxUpgradeLevel nothing is
		// charged and false comes back.
		if (level >= maxUpgradeLevel || !Pay(upgradePrice * (level + 1)))
			return false;
		GameData.SaveItem(upgrade, level + 1);
		return true;
	}

	public bool UpgradeNitro()
	{
		return Upgrade("Nitro");
	}

	public bool UpgradeMagnet()
	{
		return Upgrade("Magnet");
	}

	public bool UpgradeMultScore()
	{
		return Upgrade("MultScore");
	}

	void Buy(int item)
	{
		if (Pay(itemPrices[item]))
		{
			GameData.SaveItem(items[item], GameData.LoadItem(items[item]) + 1);
			GUIControllerGP.instance.ShowItem(item);
		}
	}

	public void BuyImpulse()
	{
		Buy(0);
	}

	public void BuyShield()
	{
		Buy(1);
	}

	public void BuyFullMultiply()
	{
		Buy(2);
	}

	/// <summary>
	/// Takes one from the saved count; false means none were left and nothing changed.
	/// </summary>
	bool Use(int item)
	{
		int count = GameData.LoadItem(items[item]);
		if (count == 0)
			return false;
		GameData.SaveItem(items[item], count - 1);
		return true;
	}

	public bool UseImpulse()
	{
		return Use(0);
	}

	public bool UseShield()
	{
		return Use(1);
	}

	public bool UseFullMultiply()
	{
		return Use(2);
	}

	public void FreeCoins()
	{
		if (Bridge.isAvailableHZIncentivizedAd("free-coins"))
			Bridge.showHZIncentivizedAd("free-coins");
		else
			Bridge.fetchHZIncentivizedAd("free-coins");
	}
}
