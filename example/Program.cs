// The host, in Unity's place: builds the scene, then plays one line of standard input a frame.
using System;
using System.Linq;
using UnityEngine;
using AlleTro;
using I2.Loc;

/// <summary>
/// Make, Label and Button give each interface piece its own object, and a component copies its
/// object's name, so a label prints as, for example, Coins: 105.
/// </summary>
static class Program
{
	/// <summary>
	/// Sets activeSelf directly rather than through SetActive, so building the scene prints no
	/// shown or hidden lines; pass false for panels that start closed.
	/// </summary>
	static GameObject Make(string name, bool active = true)
	{
		return new GameObject(name) { activeSelf = active };
	}

	static UILabel Label(string name)
	{
		return Make(name).AddComponent<UILabel>();
	}

	static UIButton Button(string name)
	{
		return Make(name).AddComponent<UIButton>();
	}

	static void Main(string[] args)
	{
		// The first argument must name a RuntimePlatform member, such as LinuxPlayer, or
		// Enum.Parse throws; with no argument the platform keeps the enum's first value, Android.
		if (args.Length > 0)
			Application.platform = Enum.Parse<RuntimePlatform>(args[0]);

		// Awake runs inside each AddComponent, so every static instance exists as soon as its line
		// runs; the labels and panels below are assigned after GUIControllerGP's Awake but before
		// its Start, which first reads them.
		GameObject game = Make("Game");
		GUIControllerGP gui = game.AddComponent<GUIControllerGP>();
		gui.language = Label("Language");
		gui.coins = Label("Coins");
		gui.bills = Label("Bills");
		gui.badge = Label("Badge");
		gui.countdown = Label("Countdown");
		gui.saveMeCountDown = Label("SaveMeCountDown");
		gui.items = new[] { Label("ImpulseCount"), Label("ShieldCount"), Label("FullMultiplyCount") };
		gui.upgradeBars = new[] { Label("NitroBars"), Label("MagnetBars"), Label("MultScoreBars") };
		gui.buyMissionButtons = new[] { Button("BuyMission0"), Button("BuyMission1"), Button("BuyMission2") };
		gui.buyCoinsButtons = new[] { Button("StackOfCoins").gameObject, Button("PileOfCoins").gameObject, Button("VaultOfCoins").gameObject };
		gui.buyBillsButtons = new[] { Button("BunchOfBills").gameObject, Button("HeapOfBills").gameObject, Button("CrateOfBills").gameObject };
		gui.guiMM = Make("Menu");
		gui.shop = Make("Shop", false);
		gui.guiGP = Make("RunScreen", false);
		gui.pause = Make("PausePanel", false);
		gui.saveMe = Make("SaveMe", false);
		gui.cameraScore = Make("Score", false);
		gui.soundOff = Make("SoundOff", false);
		gui.options = Make("Options", false);
		gui.missions = Make("MissionsPanel", false);
		gui.coinsAndBills = Make("CoinsAndBills", false);
		gui.dailyReward = Make("DailyRewardPanel", false);
		gui.upgradeItems = Make("UpgradeItems");
		gui.singleUseItems = Make("SingleUseItems", false);
		gui.goAnim = Make("GoAnim", false);
		game.AddComponent<GUICallbacks>().bridge = Make("Bridge").AddComponent<Bridge>();
		game.AddComponent<GameAttribute>();
		game.AddComponent<GameController>().player = Make("Player", false).AddComponent<PlayerController>();
		// Missions' Awake already loads the saved mission flags when this line adds it.
		game.AddComponent<Missions>().languageSource = game.AddComponent<LanguageSource>();
		game.AddComponent<ShopCharacter>();
		game.AddComponent<SoundManager>();
		game.AddComponent<SettingMaterial>();
		game.AddComponent<DailyReward>();
		game.AddComponent<PatternSystem>();
		Make("AppEventHandler").AddComponent<AppEventHandler>();
		// Start goes to every object, active or not, once all are built, so no Start meets an
		// unset instance; iterating a copy lets a Start create objects, as PatternSystem's first
		// coroutine step does.
		foreach (GameObject g in GameObject.all.ToArray())
			g.SendMessage("Start");

		string line;
		// Each input line is one frame: a message name, optionally followed by an object name; an
		// empty line sends nothing and only advances the frame.
		while ((line = Console.ReadLine()) != null)
		{
			// The limit of two keeps any spaces in the object name, so "OnTriggerEnter Bill" gives
			// the message and Bill.
			string[] words = line.Split(' ', 2);
			if (words[0] != "")
			{
				// Find sees only active objects, so a hidden or unknown target gives null, and
				// then the button and the collider passed on are null too.
				GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
				UIButton.current = target?.GetComponent<UIButton>();
				// Only active objects get the message, with the target's Collider as its argument;
				// a button target passes null, having no Collider.
				foreach (GameObject g in GameObject.all.ToArray())
					if (g.activeSelf)
						g.SendMessage(words[0], target?.GetComponent<Collider>());
			}
			// The frame runs after the message, so Update and due coroutines see its effects on
			// the same line.
			MonoBehaviour.Frame();
		}
		// Preferences reach the file here, once input ends.
		PlayerPrefs.Save();
	}
}
