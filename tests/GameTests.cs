/*
 * Runs the built game as a separate dotnet process for each case, feeding its standard input as
 * frames and checking the printed log followed by the saved preferences file. Play gives each run
 * a new temporary working folder, so saved data comes only from the prefs text. Job then checks
 * that each expected piece appears or, with a leading !, does not. A run also fails if its output
 * mentions an exception.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class GameTests
{
	// Plays the lines from the saved game given; returns what it printed, then what it saved.
	static string Play(string prefs, string input, string platform = "")
	{
		// A new folder per run keeps PlayerPrefs.txt, which the game reads and writes in its
		// working directory, from passing between cases.
		string folder = Directory.CreateTempSubdirectory().FullName, saved = Path.Combine(folder, "PlayerPrefs.txt");
		// An empty prefs string writes no file, so the game starts from defaults.
		if (prefs != "")
			File.WriteAllText(saved, prefs);
		using Process game = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Game.dll") + " " + platform) { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(input);
		// Closing input makes the game's ReadLine return null, ending its loop so it saves and
		// exits.
		game.StandardInput.Close();
		// Reading all output before waiting keeps a full pipe from blocking the game.
		string output = game.StandardOutput.ReadToEnd();
		game.WaitForExit();
		// The stub engine catches exceptions thrown in messages and prints their type name, and
		// each such name shown contains Exception.
		Assert.DoesNotContain("Exception", output);
		// The game saves on a normal exit, so the file exists even when prefs was empty.
		return output + File.ReadAllText(saved);
	}

	// Each expected text is printed or saved; one that starts with ! is not.
	[Theory]
	[InlineData("", "OnClickMMChangeLanguage\nOnClickOMSendFeedback\nOnClickMMChangeLanguage\nOnClickOMSendFeedback", "Language: Spanish", "(Comentarios (ANDROID - V1.0), support@studio.example)", "Language: English", "(Feedback (")]
	[InlineData("Sound=0\nFirstPlay=0\nImpulse=1", "\nOnClickMMPlay\n\nOnClickGPUseImpulse", "ImpulseCount: 0", "!sound")]
	[InlineData("", "\nOnClickMMSound", "SoundOff shown", "Sound=0")]
	[InlineData("", "\nOnClickOpenOptions\nOnClickCloseOptions\nOnClickOpenMissions\nOnClickCloseMissions\nOnClickOpenCoinsAndBills\nOnClickCloseCoinsAndBills", "Options shown", "Options hidden", "MissionsPanel shown", "MissionsPanel hidden", "CoinsAndBills shown", "CoinsAndBills hidden")]
	[InlineData("Coins=5", "\nOnClickDoDailyReward\nOnClickDoDailyReward", "DailyRewardPanel shown", "Coins: 105", "DailyRewardPanel hidden", "!Coins: 205")]
	[InlineData("", "OnClickOpenOptions\nOnClickOpenMissions", "!Options", "MissionsPanel shown")]
	[InlineData("", "\nOnClickMMNext\n", "Player shown", "!Shop")]
	[InlineData("FirstPlay=0", "\nOnClickMMNext\nOnClickMMShowSingleUseItems\nOnClickMMShowUpgradeItems\nOnClickMMBack", "Shop shown", "fetchHZIncentivizedAd(free-coins)", "SingleUseItems shown", "UpgradeItems shown", "Menu shown")]
	[InlineData("FirstPlay=0\nCar=1\nCoins=1500", "\nOnClickMMBuyCar\nOnClickMMNext", "Coins: 500", "CarOwned1=1", "Shop shown")]
	[InlineData("FirstPlay=0\nCar=1\nCoins=999", "\nOnClickMMBuyCar\nOnClickMMNext", "!CarOwned1", "!Shop")]
	[InlineData("Coins=200", "\nOnClickMMBuyMission StackOfCoins\nOnClickMMBuyMission BuyMission1", "BuyMission1 hidden", "Coins: 0", "Mission1=1", "!Mission0=1")]
	[InlineData("Coins=500\nMultScore=5", "\nOnClickMMUpgradeNitro\nOnClickMMUpgradeMagnet\nOnClickMMUpgradeMultScore\nOnClickMMUpgradeNitro", "NitroBars: 1/5", "MagnetBars: 1/5", "!MultScoreBars", "!NitroBars: 2", "Coins: 0")]
	[InlineData("Coins=450", "\nOnClickMMBuyImpulse\nOnClickMMBuyShield\nOnClickMMBuyFullMultiply\nOnClickMMBuyImpulse", "ImpulseCount: 1", "ShieldCount: 1", "FullMultiplyCount: 1", "Coins: 0", "Impulse=1")]
	[InlineData("", "\nOnClickMMFreeCoins", "(Free Coins, Pressed)", "fetchHZIncentivizedAd")]
	[InlineData("", "\nOnClickMMNoAds\nOnClickGPCoinsx2\nOnClickPackCoins PileOfCoins\nOnClickPackBills CrateOfBills", "noads)", "doublecoins)", "pileofcoins)", "crateofnuts)")]
	[InlineData("FirstPlay=0\nImpulse=1", "\nOnClickGPShare\nOnClickMMPlay\n\nOnClickGPUseImpulse\n\n\nOnTriggerEnter Obstacle\n\n\n\n\nOnClickGPShare", "Finish a run", "Everyplay: recording", "SaveMe shown", "Everyplay: stopped", "Score shown", "player_score=70")]
	[InlineData("", "\nOnClickMMPlay\n\n\n\n\n\n\n\n", "GoAnim hidden", "FirstPlay=0")]
	[InlineData("Bill=3", "\nOnClickMMPlay\n\nOnTriggerEnter Bill\nOnClickGPHome\n\n\n\n\n\n\n\n", "!GoAnim", "Everyplay: stopped", "RunScreen hidden", "Menu shown", "Bills: 4", "Mission0=0")]
	[InlineData("FirstPlay=0\nImpulse=2\nShield=1\nFullMultiply=1", "\nOnClickGPUseImpulse\nOnClickMMPlay\n\nOnClickGPUseImpulse\nOnClickGPUseImpulse\nOnClickGPUseShield\nOnClickGPUseFullMultiply\nOnTriggerEnter Obstacle", "sound UseItem", "ImpulseCount: 1", "ShieldCount: 0", "FullMultiplyCount: 0", "!SaveMe")]
	[InlineData("Shield=2", "\nOnClickMMPlay\n\nOnClickGPUseShield", "Shield=2", "!sound")]
	[InlineData("FirstPlay=0", "\nOnClickMMPlay\n\nOnClickGPPause\nOnClickGPResume\n\n\nOnClickGPSuspend\nOnClickGPResumeSuspend", "PausePanel shown", "Everyplay: paused", "Countdown: 1", "Everyplay: resumed", "(Pause Menu)")]
	[InlineData("FirstPlay=0", "\nOnClickMMPlay\n\nOnTriggerEnter Obstacle\nOnClickGPPause\nOnClickGPSuspend", "SaveMe shown", "!PausePanel", "!Pause Menu")]
	[InlineData("FirstPlay=0\nBill=2", "\nOnClickMMPlay\n\nOnTriggerEnter Bill\nOnTriggerEnter Bill\nOnTriggerEnter Bill\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\nOnClickGPHome", "(Save Me, Done, Bills, 2)", "Bill=2")]
	[InlineData("FirstPlay=0", "\nOnClickMMPlay\n\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\n\n\n\n\n\nOnClickOk\nOnClickGPSaveMe\nOnClickYes\n\n\n\n\n", "Store: You are 1 bills short.", "loadStore()", "short. Buy 5 bills for ? [Yes] [No]", "bunchofnuts)", "Score shown")]
	[InlineData("", "\nOnClickMMPlay\n\nOnTriggerEnter Obstacle\nOnClickGPSaveMe", "SaveMe hidden", "!(Save Me")]
	[InlineData("FirstPlay=0\nBill=63", "\nOnClickMMPlay\n\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\nOnTriggerEnter Obstacle\nOnClickGPSaveMe\n\n\n\n\n", "(Save Me, Done, Bills, 32)", "Score shown")]
	[InlineData("", "\nOnClickMMPlay\n\nOnTriggerEnter Bill\nOnClickGPNext", "Menu shown", "Player hidden", "Bill=1")]
	[InlineData("Impulse=1", "\nOnClickMMPlay\n\nOnTriggerEnter Bill\nOnClickGPReplay\n\nOnClickGPUseImpulse", "Bill=1", "ImpulseCount: 0")]
	[InlineData("BadgeNumber=2", "\nOnClickMMGift", "(more_games, False)", "Badge: 0", "ShowingMoreGames=1")]
	[InlineData("NameIconUpCrossPromotion=Racer\nUrlIconUpCrossPromotion=r\nNameIconDownCrossPromotion=Jumper\nUrlIconDownCrossPromotion=j", "\nOnClickMMCrossPromotionUp\nOnClickMMCrossPromotionDown", "(Cross Promotion, Racer, First Icon)", "viewStoreProduct(r)", "(Cross Promotion, Jumper, Second Icon)", "viewStoreProduct(j)")]
	[InlineData("", "\nOnClickOMLeaderboard\nOnClickYes\nOnClickOMLeaderboard", "showMessage(Game Center, You are not", "Leaderboard: Sign in to Game Center to see the leaderboard? [Sign in]", "initGameCenterManager()", "showLeaderboard(", "ShowingLeaderboard=1")]
	[InlineData("", "\nOnClickOMLeaderboard\nOnClickNo\nOnClickOMLeaderboard", "Dialog hidden", "!initGameCenter", "!showLeaderboard")]
	[InlineData("", "\nOnClickOMRateUs\nOnClickMMReplayVideo\nOnClickOMRestore", "UniRate", "video gallery", "nothing to restore")]
	public void Job(string prefs, string input, params string[] expected)
	{
		// Example: Coins=500 pays 250 for Nitro and 250 for Magnet, so both bars show 1/5 and
		// coins reach 0; MultScore at 5 is refused, and the second Nitro, now costing 500, is
		// refused too.
		string output = Play(prefs, input);
		foreach (string text in expected)
			Assert.True(output.Contains(text.TrimStart('!')) != text.StartsWith("!"), text + " in:\n" + output);
	}

	[Fact]
	public void GiftIsForPhonesOnly()
	{
		// LinuxPlayer, passed as the game's first argument, sets Application.platform, and the
		// gift button must then make no Upsight request.
		Assert.DoesNotContain("Upsight", Play("", "\nOnClickMMGift", "LinuxPlayer"));
	}
}
