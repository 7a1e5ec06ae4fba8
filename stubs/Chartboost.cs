// Stand-in for the Chartboost SDK: no ad is fetched or drawn. A cache request is answered on the
// next engine frame, with an ad while Chartboost.hasAds is on; showing an ad prints it.
using UnityEngine;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost {
		// Whether Chartboost has ads to give; tests turn it off.
		public static bool hasAds = true;
		static bool cached;

		public static void cacheInterstitial (CBLocation location) {
			Engine.NextFrame (() => cached = hasAds);
		}
		public static bool hasInterstitial (CBLocation location) {
			return cached && hasAds;
		}
		public static void showInterstitial (CBLocation location) {
			if (hasInterstitial (location)) {
				cached = false;
				Debug.Log ("Chartboost showed an interstitial");
			}
		}
		// Nothing caches rewarded videos, so one is fetched as it is shown.
		public static void showRewardedVideo (CBLocation location) {
			if (hasAds) {
				Debug.Log ("Chartboost showed a rewarded video");
			}
		}
	}
}
