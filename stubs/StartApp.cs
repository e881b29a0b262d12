// Stand-in for the StartApp ad SDK, which cannot be had here: an ad that is loaded is counted, and
// a back press shows one of them, logged, in place of the real ad.
using UnityEngine;

namespace StartApp {
	public static class StartAppWrapper {
		internal static int adsLoaded;

		public static void loadAd() {
			adsLoaded++;
			Debug.Log("StartApp.loadAd");
		}

		// True when an ad was loaded and is now shown, so the back press is handled.
		public static bool onBackPressed(string gameObjectName) {
			if (adsLoaded == 0)
				return false;
			adsLoaded--;
			Debug.Log("StartApp shows its ad on the back press from " + gameObjectName);
			return true;
		}
	}
}
