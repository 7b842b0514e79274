// Stands in for the native platform bridge: analytics, Upsight, rewarded ads, the app store, Game Center, mail and native messages.
using UnityEngine;

namespace AlleTro
{
	public class Bridge : MonoBehaviour
	{
		public static bool IsStoreLoaded, IsConnected = true;
		static bool authenticated;

		static void Send(string call, params object[] values) { Debug.Log("Bridge." + call + "(" + string.Join(", ", values) + ")"); }

		public void logEventGoogleAnalytics(params object[] values) { Send("logEventGoogleAnalytics", values); }
		public void logScreenGoogleAnalytics(string screen) { Send("logScreenGoogleAnalytics", screen); }
		public static void sendContentRequestUpsight(string placement, bool showsOverlay) { Send("sendContentRequestUpsight", placement, showsOverlay); }
		public static bool isAvailableHZIncentivizedAd(string tag) { return false; }
		public static void fetchHZIncentivizedAd(string tag) { Send("fetchHZIncentivizedAd", tag); }
		public static void showHZIncentivizedAd(string tag) { Send("showHZIncentivizedAd", tag); }
		public static void loadStore() { IsStoreLoaded = true; Send("loadStore"); }
		public static string getProductLocalizedPrice(string product) { return ""; }
		public static void restorePurchases() { Send("restorePurchases"); Debug.Log("Bridge: nothing to restore"); }
		public static void viewStoreProduct(string url) { Send("viewStoreProduct", url); }
		public static void showLeaderboard(string leaderboard) { Send("showLeaderboard", leaderboard); }
		public static void showMessage(string title, string text) { Send("showMessage", title, text); }
		public static void initGameCenterManager() { authenticated = true; Send("initGameCenterManager"); }
		public static bool isPlayerAuthenticated() { return authenticated; }
		public static void sendMail(string subject, string email) { Send("sendMail", subject, email); }

		public static void buyProduct(string product)
		{
			Send("buyProduct", product);
			GameObject.Find("AppEventHandler").SendMessage("OnPurchaseFailed", product);
		}
	}
}
