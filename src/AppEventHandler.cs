using UnityEngine;
using AlleTro;

public class AppEventHandler : MonoBehaviour
{
	public static string bundleVersion = "1.0";

	public static void AudioListenerPause(bool pause)
	{
		AudioListener.pause = pause;
	}

	public static bool IsPlayerGameCenterAuthenticated()
	{
		return Bridge.isPlayerAuthenticated();
	}

	// Sent by the store, by this object's name, when a purchase is not paid.
	void OnPurchaseFailed(string product)
	{
		ShopCharacter.instance.buying = false;
		if (GameData.LoadBuyingNutsFromSaveMe())
		{
			GameData.SaveBuyingNutsFromSaveMe(false);
			GameController.instace.ResetSaveMe();
		}
	}
}
