// Stand-ins for two ad services: Unity Ads (UnityEngine.Advertisements) and the StartApp SDK.
// No ad is fetched; each logs what it was asked.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isInitialized;
		public static void Initialize(string gameId, bool testMode) {
			isInitialized = true;
			Debug.Log("Unity Ads: initialised " + gameId);
		}
		public static bool IsReady() {
			return isInitialized;
		}
		public static void Show() {
			Debug.Log("Unity Ads: ad shown");
		}
	}
}

namespace StartApp {
	using UnityEngine;

	public static class StartAppWrapper {
		public static bool splashshown;
		public static void init() {
			Debug.Log("StartApp: init");
		}
		public static void loadAd() {
			Debug.Log("StartApp: ad loaded");
		}
		public static void showAd() {
			Debug.Log("StartApp: ad shown");
		}
		public static void showSplash() {
			if (!splashshown) {
				splashshown = true;
				Debug.Log("StartApp: splash shown");
			}
		}
	}
}
