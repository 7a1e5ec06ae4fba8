// Stand-in for the Google Mobile Ads (AdMob) plugin: no ad is fetched or drawn. A load is answered
// on the next engine frame, with an ad while AdRequest.hasAds is on; showing an ad prints it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		// Whether AdMob has ads to give; tests turn it off.
		public static bool hasAds = true;

		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public enum AdPosition { Bottom }

	// What a watched reward video earns; the scripts read nothing of it.
	public class Reward {
	}

	// What the AdMob formats share here: a load answered next frame, and a loaded ad shown once.
	public class AdMobAd {
		bool loaded;
		bool destroyed;

		public void LoadAd (AdRequest request) {
			Engine.NextFrame (() => {
				loaded = AdRequest.hasAds && !destroyed;
				if (loaded) {
					Loaded ();
				}
			});
		}
		public bool IsLoaded () {
			return loaded && AdRequest.hasAds;
		}
		public void Destroy () {
			destroyed = true;
			loaded = false;
		}
		protected virtual void Loaded () {
		}
		protected bool ShowAd (string what) {
			if (!IsLoaded ()) {
				return false;
			}
			loaded = false;
			Debug.Log ("AdMob showed " + what);
			return true;
		}
	}

	public class BannerView : AdMobAd {
		public BannerView (string adUnitId, AdSize size, AdPosition position) {
		}
		protected override void Loaded () {
			Show ();
		}
		public void Show () {
			Debug.Log ("AdMob banner shown");
		}
		public void Hide () {
			Debug.Log ("AdMob banner hidden");
		}
	}

	public class InterstitialAd : AdMobAd {
		public event EventHandler OnAdLoaded;

		public InterstitialAd (string adUnitId) {
		}
		protected override void Loaded () {
			if (OnAdLoaded != null) {
				OnAdLoaded (this, EventArgs.Empty);
			}
		}
		public void Show () {
			ShowAd ("an interstitial");
		}
	}

	public class RewardBasedVideoAd : AdMobAd {
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd ();
		// Whether the viewer watches a video to the end; tests turn it off.
		public static bool watchedToEnd = true;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler OnAdClosed;

		public void LoadAd (AdRequest request, string adUnitId) {
			LoadAd (request);
		}
		public void Show () {
			// The viewer closes the video on the next frame, rewarded if it was watched to the end.
			if (ShowAd ("a reward video")) {
				Engine.NextFrame (() => {
					if (watchedToEnd && OnAdRewarded != null) {
						OnAdRewarded (this, new Reward ());
					}
					if (OnAdClosed != null) {
						OnAdClosed (this, EventArgs.Empty);
					}
				});
			}
		}
	}
}
