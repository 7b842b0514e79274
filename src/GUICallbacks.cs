/*
 * Routes UI button clicks to the game's shop, gameplay, store, sharing and analytics systems. Most
 * handlers first check PatternSystem.instance.loadingComplete, so clicks made before loading
 * finishes do nothing; the cross-promotion and suspend-resume handlers skip that check. Awake
 * publishes the static instance and Start syncs the audio listener with the saved sound setting.
 * The save-me flow spends banked bills before bills collected this run. If the player can't pay,
 * it holds the countdown and offers one purchase dialog, whose callbacks either start the purchase
 * or call ResetSaveMe. Each purchase handler sets ShopCharacter.instance.buying before calling
 * Bridge.buyProduct.
 */
using System;
using UnityEngine;
using AlleTro;

public class GUICallbacks : MonoBehaviour 
{
	/// <summary>
	/// Static reference to whichever GUICallbacks ran Awake last.
	/// </summary>
	public static GUICallbacks instance;
	
	/// <summary>
	/// This instance is used only for analytics logging; store, ads, mail and messages go through
	/// static Bridge members.
	/// </summary>
	public Bridge bridge;
	void Awake()
	{
		instance = this;
	}
	
	void Start()
	{	
		// Pauses the audio listener at startup when the saved sound flag is off, so audio matches
		// the sound toggle from the first frame.
		if (!GameData.LoadSound())
    		AppEventHandler.AudioListenerPause(true);
	}
	
	public void OnClickMMChangeLanguage()
	{
        // Cycles to the next language. With three languages and the current one at index 2, index
        // becomes 3 and wraps to 0. If the current language isn't in the list, IndexOf gives -1
        // and the increment picks index 0.
        int index = I2.Loc.LocalizationManager.GetAllLanguages().IndexOf(I2.Loc.LocalizationManager.CurrentLanguage);
        index++;
        if (index >= I2.Loc.LocalizationManager.GetAllLanguages().Count)
            index = 0;
        I2.Loc.LocalizationManager.CurrentLanguage = I2.Loc.LocalizationManager.GetAllLanguages()[index];
        GUIControllerGP.instance.language.text = I2.Loc.LocalizationManager.CurrentLanguage;
	}

	public void OnClickMMReplayVideo()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			Everyplay.Show();
		}
	}
	
	public void OnClickMMGift()
	{
		// The content request is only sent on Android and iOS; on other platforms the click does
		// nothing.
		if (PatternSystem.instance.loadingComplete && (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer))
		{
			Bridge.sendContentRequestUpsight("more_games", false);
			// The more-games flag is saved and the badge count set to zero before SetBadge redraws
			// the badge from it.
			GameData.SaveShowingMoreGames(true);
			GameData.SaveBadgeNumber(0);
			GUIControllerGP.instance.SetBadge();
		}
	}

	public void OnClickMMNext()
	{
		// SelectPlayer must return true before anything else happens. On the first play it goes
		// straight into a run through OnClickMMPlay and skips the shop.
		if (PatternSystem.instance.loadingComplete && ShopCharacter.instance.SelectPlayer())
		{
			if (GameController.instace.firstPlay)
				OnClickMMPlay();
			else
			{
				GUIControllerGP.instance.ShopScreen();
		
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
				{
					// Fetches the rewarded ad only when it isn't already available, so it is ready
					// before the player presses the free-coins button in the shop.
					if (!Bridge.isAvailableHZIncentivizedAd("free-coins"))
						Bridge.fetchHZIncentivizedAd("free-coins");
				}
			}
		}
	}
	
	public void OnClickMMBack()
	{
		if (PatternSystem.instance.loadingComplete)
			GUIControllerGP.instance.InitialScreen();
	}
	
	public void OnClickMMBuyCar()
	{
		if (PatternSystem.instance.loadingComplete)
			ShopCharacter.instance.BuyCar();
	}
	
	public void OnClickMMBuyMission()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			// UIButton.current is the button that fired this click, and its position in
			// buyMissionButtons picks mission slot 0, 1 or 2. A click from any other button buys
			// nothing.
			if (UIButton.current.gameObject == GUIControllerGP.instance.buyMissionButtons[0].gameObject) 
				ShopCharacter.instance.BuyMission(0);
			else if (UIButton.current.gameObject == GUIControllerGP.instance.buyMissionButtons[1].gameObject) 
				ShopCharacter.instance.BuyMission(1);
			else if (UIButton.current.gameObject == GUIControllerGP.instance.buyMissionButtons[2].gameObject) 
				ShopCharacter.instance.BuyMission(2);
		}
	}

	public void OnClickMMShowUpgradeItems()
	{
		if (PatternSystem.instance.loadingComplete)
			GUIControllerGP.instance.ShowUpgradeItemsShop();
	}

	public void OnClickMMShowSingleUseItems()
	{
		if (PatternSystem.instance.loadingComplete)
			GUIControllerGP.instance.ShowSingleUseItemsShop();
	}

	public void OnClickMMUpgradeNitro()
	{
		// The bars are redrawn only when UpgradeNitro returns true. The string names which bar to
		// update.
		if (PatternSystem.instance.loadingComplete && ShopCharacter.instance.UpgradeNitro())
		{	
			GUIControllerGP.instance.UpdateUpgradeBars("Nitro");
		}
	}

	public void OnClickMMUpgradeMagnet()
	{
		if (PatternSystem.instance.loadingComplete && ShopCharacter.instance.UpgradeMagnet())
		{
			GUIControllerGP.instance.UpdateUpgradeBars("Magnet");
		}
	}

	public void OnClickMMUpgradeMultScore()
	{
		if (PatternSystem.instance.loadingComplete && ShopCharacter.instance.UpgradeMultScore())
		{
			GUIControllerGP.instance.UpdateUpgradeBars("MultScore");
		}
	}
	
	public void OnClickMMBuyImpulse()
	{
		if (PatternSystem.instance.loadingComplete)
			ShopCharacter.instance.BuyImpulse();
	}
	
	public void OnClickMMBuyShield()
	{
		if (PatternSystem.instance.loadingComplete)
			ShopCharacter.instance.BuyShield();
	}
	
	public void OnClickMMBuyFullMultiply()
	{		
		if (PatternSystem.instance.loadingComplete)
			ShopCharacter.instance.BuyFullMultiply();
	}
	
	public void OnClickMMFreeCoins()
	{
		if (PatternSystem.instance.loadingComplete)
        {
			// The press is logged before FreeCoins runs.
			bridge.logEventGoogleAnalytics("Free Coins", "Pressed");
            ShopCharacter.instance.FreeCoins();
		}
	}
	
	public void OnClickMMNoAds()
	{
		if (PatternSystem.instance.loadingComplete)
		{
            // Sets the shared buying flag before the store call, as every purchase handler in this
            // class does.
            ShopCharacter.instance.buying = true;
			Bridge.buyProduct("com.alletro.cartoonsuperbike.noads");
		}
	}
	
	public void OnClickMMPlay()
	{		
		if (PatternSystem.instance.loadingComplete)
		{
			// The recording coroutine runs on GameController, while Replay runs on this component.
			GameController.instace.StartCoroutine(GameController.instace.StartRecording());
			
			StartCoroutine(GUIControllerGP.instance.Replay());
		}
	}
	
	public void OnClickMMSound()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			// Flips the saved flag and writes it to disk. The listener is then flipped from its
			// current pause state rather than set from the saved flag, and UpdateSoundBtt redraws
			// the button.
			GameData.SaveSound(!GameData.LoadSound());
			GameData.SaveToDisk();
			AppEventHandler.AudioListenerPause(!AudioListener.pause);
			GUIControllerGP.instance.UpdateSoundBtt();
		}
	}

	public void OnClickMMCrossPromotionUp()
	{
		// No loading check here. The name and store link of the icon come from saved data.
		bridge.logEventGoogleAnalytics("Cross Promotion", GameData.LoadNameIconUpCrossPromotion(), "First Icon");
		Bridge.viewStoreProduct(GameData.LoadUrlIconUpCrossPromotion());
	}

	public void OnClickMMCrossPromotionDown()
	{
		bridge.logEventGoogleAnalytics("Cross Promotion", GameData.LoadNameIconDownCrossPromotion(), "Second Icon");
		Bridge.viewStoreProduct(GameData.LoadUrlIconDownCrossPromotion());
	}
	
	public void OnClickOMLeaderboard()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			// An authenticated player sees the leaderboard. Otherwise a message is shown and a
			// yes/no dialog offers Game Center sign-in.
			if (AppEventHandler.IsPlayerGameCenterAuthenticated())
				Bridge.showLeaderboard("YOUR_LEADERBOARD_ID");
			else
			{
                Bridge.showMessage(Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_29"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_30"));
                Dialog d = Dialog.Create(Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_44"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_45"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_50"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_51"));
				d.OnComplete += OnDialogComplete;
			}
		}
	}
	
	void OnDialogComplete(bool result)
	{	
		// Only a positive answer saves the leaderboard flag and starts Game Center initialisation;
		// a negative answer changes nothing.
		if (result)	
		{
			GameData.SaveShowingLeaderboard(true);
			Bridge.initGameCenterManager();
		}
	}
	
	public void OnClickOMRateUs()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			UniRate.Instance.RateIfNetworkAvailable();
		}
	}
	
	public void OnClickOMSendFeedback()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			String email = "support@studio.example";
			// The subject joins a translated term with the bundle version.
			String subject = Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_39") + " (ANDROID - V" + AppEventHandler.bundleVersion + ")";
			
			Bridge.sendMail(subject, email);
		}
	}
	
	public void OnClickOMRestore()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			Bridge.restorePurchases();
		}
	}
	
	public void OnClickGPUseImpulse()
	{
		// The conditions are checked left to right and UseImpulse, which spends the item, comes
		// last. So nothing is spent when there is no player or the impulse is already active.
		if (PatternSystem.instance.loadingComplete && GameController.instace.GetPlayerController() != null && !GameController.instace.GetPlayerController().IsImpulseActive() && ShopCharacter.instance.UseImpulse())
		{	
			SoundManager.instance.PlayingSound("UseItem",false, new Vector3());
			GUIControllerGP.instance.UseSingleUseItem1();
			GameController.instace.GetPlayerController().Impulse();		
		}
	}
	
	public void OnClickGPUseShield()
	{
		// The tutorial check runs before UseShield, so the item is only spent when the shield is applied.
		if (PatternSystem.instance.loadingComplete && GameController.instace.GetPlayerController() != null && !GameController.instace.GetPlayerController().IsShieldActive())
		{
			// During the tutorial the shield can only be used at step 2.
			if ((!GameController.instace.IsDoingTutorial() || GameController.instace.tutorialStep == 2) && ShopCharacter.instance.UseShield())
			{
				SoundManager.instance.PlayingSound("UseItem",false, new Vector3());
				GUIControllerGP.instance.UseSingleUseItem2();
				GameController.instace.GetPlayerController().Shield();		
			}
		}
	}
	
	public void OnClickGPUseFullMultiply()
	{		
		if (PatternSystem.instance.loadingComplete && GameController.instace.GetPlayerController() != null && !GameController.instace.GetPlayerController().IsFullMultiplyActive() && ShopCharacter.instance.UseFullMultiply())
		{
			SoundManager.instance.PlayingSound("UseItem",false, new Vector3());
			// Same order as the other items: sound, HUD slot 3, then the effect on the player.
			GUIControllerGP.instance.UseSingleUseItem3();
			GameController.instace.GetPlayerController().FullMultiply();		
		}
	}
	
	public void OnClickGPSuspend()
	{
		// Mutes by setting the volume to 0, then pauses through GameAttribute. This only works
		// during play while at least one life remains.
		if (PatternSystem.instance.loadingComplete && GameAttribute.gameAttribute.isPlaying && GameAttribute.gameAttribute.life > 0)
		{	
			AudioListener.volume = 0.0f;
			GameAttribute.gameAttribute.Pause();
			GameAttribute.gameAttribute.suspended = true;
			bridge.logScreenGoogleAnalytics("Pause Menu");
		}
	}
	
	public void OnClickGPResumeSuspend()
	{
		// Clears suspended first. OnClickGPResume then applies its own loading check.
		GameAttribute.gameAttribute.suspended = false;
		
		OnClickGPResume();
	}
	
	public void OnClickGPPause()
	{
		// Unlike suspend, pause checks GameController.IsPlaying, and it also pauses any Everyplay
		// recording in progress.
		if (PatternSystem.instance.loadingComplete && GameController.instace.IsPlaying() && GameAttribute.gameAttribute.life > 0)
		{			
			AudioListener.volume = 0.0f;
			GUIControllerGP.instance.Pause();
			
			if (Everyplay.IsRecording())
                Everyplay.PauseRecording();
		}
	}
	
	public void OnClickGPResume()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			GUIControllerGP.instance.Resume(3);
			// Restores the full volume that pause and suspend set to 0, and resumes the recording.
			AudioListener.volume = 1.0f;

			if (Everyplay.IsRecording())
                Everyplay.ResumeRecording();
		}
	}
	
	public void OnClickGPSaveMe()
	{
		// Banked bills plus bills from this run must cover the cost. With cost 5, banked 3 and run
		// 4: the total is 7. Banked 3 is less than 5, so banked is saved as 0 and the run total
		// drops by 5 - 3 = 2 to 2.
		if (PatternSystem.instance.loadingComplete && GameData.LoadBill() + GameAttribute.gameAttribute.bill >= GameController.instace.GetSaveMeCost())
		{
			int remain = GameData.LoadBill();
			if (remain >= GameController.instace.GetSaveMeCost())
			{
                remain -= GameController.instace.GetSaveMeCost();
				GameData.SaveBill(remain);
			}
			else
			{
				GameData.SaveBill(0);
				GameAttribute.gameAttribute.bill -= (GameController.instace.GetSaveMeCost() - remain);
			}
			
			if (Everyplay.IsRecording())
               	Everyplay.ResumeRecording();
			
			// A zero-cost save-me is not logged.
			if (GameController.instace.GetSaveMeCost() > 0)
				bridge.logEventGoogleAnalytics("Save Me", "Done", "Bills", GameController.instace.GetSaveMeCost());
			
			// The save-me panel is hidden and the run continued before the new bill totals are
			// written to disk.
			GUIControllerGP.instance.SaveMeOff();
			GameController.instace.SaveMe();
			GameData.SaveToDisk();
		}
		else
		{
			// The countdown is held while a purchase dialog is open, and every path that closes it
			// without buying calls ResetSaveMe. When not even the largest package covers the cost,
			// no dialog opens and the countdown runs on.
            int totalBills = GameData.LoadBill() + GameAttribute.gameAttribute.bill;
			if (totalBills + ShopCharacter.instance.buyBillsAmount[ShopCharacter.instance.buyBillsAmount.Length - 1] >= GameController.instace.GetSaveMeCost())
				GameController.instace.PauseSaveMeCountDown();
			// The shortfall shown in the dialog. With cost 10 and 4 bills in total, remain is 6.
			int remain = GameController.instace.GetSaveMeCost() - totalBills;

            // packages[i] pairs with buyBillsAmount[i]. The order matches the bill-pack buttons in
            // OnClickPackBills.
            String[] packages = new String[] { "com.alletro.cartoonsuperbike.bunchofnuts", "com.alletro.cartoonsuperbike.heapofnuts", "com.alletro.cartoonsuperbike.crateofnuts" };

			// Packages are tried in array order and the loop stops at the first one that covers
			// the cost, so only one dialog is offered. If none covers it, no dialog opens.
			for (int i = 0; i < packages.Length; i++)
            {
                // With amounts {5, 20, 50}, cost 10 and total 4: i=0 gives 9 < 10, i=1 gives 24 >=
                // 10, so the second package is offered.
                if (totalBills + ShopCharacter.instance.buyBillsAmount[i] >= GameController.instace.GetSaveMeCost())
                {
                    // If the store isn't loaded or there is no connection, loadStore is called and
                    // a message is shown instead. Closing that message calls ResetSaveMe.
                    if (Bridge.IsStoreLoaded && Bridge.IsConnected)
                    {
                        Dialog d = Dialog.Create(Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_09"),
                            Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_10") + remain.ToString() + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_11") +
                            Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_12") + ShopCharacter.instance.buyBillsAmount[i].ToString() + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_13") +
                            Bridge.getProductLocalizedPrice(packages[i]) + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_14"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_01"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_02"));
                        // The chosen package id is saved because the dialog callback only receives
                        // a bool; OnBuyMoreCoinsDialogComplete reads it back.
                        GameData.SavePackageToBuy(packages[i]);
                        d.OnComplete += OnBuyMoreCoinsDialogComplete;
                    }
                    else
                    {
                        Bridge.loadStore();
                        Message d = Message.Create(Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_19"),
                            Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_20") + remain.ToString() + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_21") +
                            Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_22"));
                        d.OnComplete += OnCompleteMessage;
                    }
                    break;
                }
            }
		}
	}

	void OnBuyMoreCoinsDialogComplete(bool result)
	{	
		// Accepting marks the purchase as coming from save-me and buys the saved package. The
		// countdown is not reset on this path. Declining restarts it through ResetSaveMe.
		if (result)
		{			
			ShopCharacter.instance.buying = true;
            GameData.SaveBuyingNutsFromSaveMe(true);
			Bridge.buyProduct(GameData.LoadPackageToBuy());
		}
		else
			GameController.instace.ResetSaveMe();
	}
	
	void OnCompleteMessage()
	{
		// Lets the save-me countdown run again after the store-unavailable message closes.
		GameController.instace.ResetSaveMe();
	}
	
	public void OnClickGPHome()
	{
		if (PatternSystem.instance.loadingComplete)
		{			
			// Home resets the volume to full, undoing pause or suspend, and stops any recording in
			// progress.
			AudioListener.volume = 1.0f;

			if (Everyplay.IsRecording())
            {
                Everyplay.StopRecording();
			}
            
			if (GameController.instace.IsDoingTutorial())
            {
                // StopCoroutine with a string only stops a coroutine started under that same name.
                // TutorialInit and hiding goAnim follow it.
                GameController.instace.StopCoroutine("EndTutorial");
                GameController.instace.TutorialInit();
				GUIControllerGP.instance.goAnim.SetActive(false);
            }
            
			// isPlaying is cleared before EndPlaying and before the GUI switches to the main menu.
			GameAttribute.gameAttribute.isPlaying = false;
			GameController.instace.EndPlaying();
			GUIControllerGP.instance.HideGuiGP();
			GUIControllerGP.instance.ShowGuiMM();
			SettingMaterial.instance.ResetCurve();
            // The bill label is redrawn from the saved total, then mission attributes are saved.
            GUIControllerGP.instance.SetTotalBills(GameData.LoadBill());
            GameData.SaveMissionsAttributes();
		}
	}
	
	public void OnClickGPNext()
	{
		if (PatternSystem.instance.loadingComplete)
		{			
			// Hides the score camera and game HUD, shows the main menu, and only then calls
			// EndPlaying.
			GUIControllerGP.instance.cameraScore.SetActive(false);
			GUIControllerGP.instance.HideGuiGP();
			GUIControllerGP.instance.ShowGuiMM();
			GameController.instace.EndPlaying();
		}
	}
	
	public void OnClickGPReplay()
	{
		if (PatternSystem.instance.loadingComplete)
		{			
			GUIControllerGP.instance.cameraScore.SetActive(false);
			GUIControllerGP.instance.HideGuiGP();
			// Reuses OnClickMMNext, so SelectPlayer and the first-play/shop branch apply here too.
			// EndPlaying runs after it.
			OnClickMMNext();
			GameController.instace.EndPlaying();
		}
	}
	
	public void OnClickGPShare()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			// Sharing is offered only once the recording has finished; otherwise a translated
			// message is shown.
			if (GameData.LoadRecordingFinished())
			{
				// Distance is cut to an int and attached as the score before the sharing modal
				// opens.
				Everyplay.SetMetadata("player_score", (int)GameAttribute.gameAttribute.distance);
				Everyplay.ShowSharingModal();
			}
			else
			{
                Bridge.showMessage(Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_31"),
                    Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_32"));
			}
		}
	}
	
	public void OnClickGPCoinsx2()
	{
		if (PatternSystem.instance.loadingComplete)
		{
            ShopCharacter.instance.buying = true;
			Bridge.buyProduct("com.alletro.cartoonsuperbike.doublecoins");
		}
	}
	
	public void OnClickPackCoins()
	{
		if (PatternSystem.instance.loadingComplete)
		{
            ShopCharacter.instance.buying = true;
			// UIButton.current picks the coin pack by its position in buyCoinsButtons. The buying
			// flag is set before the matching product is requested.
			if (UIButton.current.gameObject == GUIControllerGP.instance.buyCoinsButtons[0])
				Bridge.buyProduct("com.alletro.cartoonsuperbike.stackofcoins");
			else if (UIButton.current.gameObject == GUIControllerGP.instance.buyCoinsButtons[1])
				Bridge.buyProduct("com.alletro.cartoonsuperbike.pileofcoins");
			else if (UIButton.current.gameObject == GUIControllerGP.instance.buyCoinsButtons[2])
				Bridge.buyProduct("com.alletro.cartoonsuperbike.vaultofcoins");
		}
	}
	
	public void OnClickPackBills()
	{
		if (PatternSystem.instance.loadingComplete)
		{
            ShopCharacter.instance.buying = true;
			// Same selection for bill packs. The product order matches the packages array in
			// OnClickGPSaveMe.
			if (UIButton.current.gameObject == GUIControllerGP.instance.buyBillsButtons[0])
				Bridge.buyProduct("com.alletro.cartoonsuperbike.bunchofnuts");
			else if (UIButton.current.gameObject == GUIControllerGP.instance.buyBillsButtons[1])
				Bridge.buyProduct("com.alletro.cartoonsuperbike.heapofnuts");
			else if (UIButton.current.gameObject == GUIControllerGP.instance.buyBillsButtons[2])
				Bridge.buyProduct("com.alletro.cartoonsuperbike.crateofnuts");
		}
	}
	
	public void OnClickOpenCoinsAndBills()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			// Opens the coins-and-bills panel; the close handler below mirrors it.
			GUIControllerGP.instance.OpenCoinsAndBills();
		}
	}
	
	public void OnClickCloseCoinsAndBills()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			GUIControllerGP.instance.CloseCoinsAndBills();
		}
	}
	
	public void OnClickOpenOptions()
	{
		if (PatternSystem.instance.loadingComplete)
			GUIControllerGP.instance.OpenOptions();
	}
	
	public void OnClickCloseOptions()
	{
		if (PatternSystem.instance.loadingComplete)
			GUIControllerGP.instance.CloseOptions();
	}
	
	public void OnClickDoDailyReward()
	{
		if (PatternSystem.instance.loadingComplete)
		{
			// The reward is granted before the daily reward panel closes.
			DailyReward.instance.GiveReward();
			GUIControllerGP.instance.CloseDailyReward();
		}
	}

	public void OnClickOpenMissions()
	{
		// Opens the missions panel once loading is complete.
		if (PatternSystem.instance.loadingComplete)
			GUIControllerGP.instance.OpenMissions();
	}

	public void OnClickCloseMissions()
	{
		if (PatternSystem.instance.loadingComplete)
			GUIControllerGP.instance.CloseMissions();
	}
}
