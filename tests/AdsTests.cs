/*
 * Drives the Ads script through the stub engine and ad networks. Each test builds the store scene
 * and advances frames with Engine.RunFrame, so Start methods and the networks' next-frame answers
 * run, then checks what the networks print by capturing the console. Turning a network's hasAds
 * flag off forces Ads to fall back to another network.
 */
using System;
using System.IO;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class AdsTests {
	/// <summary>
	/// Resets the Ads statics and every network switch, since xUnit builds a new instance per test;
	/// the scene list and PlayerPrefs carry over, so coin checks are relative to the starting
	/// value.
	/// </summary>
	public AdsTests () {
		Ads.bFirst = true;
		Ads.showAdsCount = 0;
		AdRequest.hasAds = Chartboost.hasAds = Advertisement.hasAds = RewardBasedVideoAd.watchedToEnd = true;
	}

	/// <summary>
	/// One second of frames lets every Start run, lets the networks answer their first loads and
	/// lets the loading screen's half-second hide fall due.
	/// </summary>
	static Ads Started () {
		Program.StoreScene ();
		Program.RunSecond ();
		return Ads.ads;
	}

	// What the ad networks print while action runs.
	static string Shown (Action action) {
		// Debug.Log writes to the console, so swapping Console.Out collects what the stubs print.
		TextWriter console = Console.Out;
		StringWriter shown = new StringWriter ();
		Console.SetOut (shown);
		action ();
		Console.SetOut (console);
		return shown.ToString ();
	}

	[Fact]
	public void StartShowsBannerThenHidesLoadingOnceTheFirstInterstitialLoads () {
		GameObject loading = null;
		string shown = Shown (() => {
			loading = Program.StoreScene ();
			// The first frame runs Start of every script just added; the second delivers the
			// network answers requested there, and the banner stub shows itself when its load
			// arrives.
			Engine.RunFrame ();
			Engine.RunFrame ();
		});
		Assert.Contains ("AdMob banner shown", shown);
		Assert.False (Ads.bFirst);
		// The loading screen is still shown, because HideLoading is invoked 0.5 s later and Invoke
		// re-queues itself each 0.1 s frame until one frame or less remains.
		Assert.True (loading.activeSelf);
		Program.RunSecond ();
		Assert.False (loading.activeSelf);
		Assert.Equal (1, Ads.showAdsCount);
	}

	[Fact]
	public void BannerHidesAndShows () {
		Ads ads = Started ();
		Assert.Contains ("AdMob banner hidden", Shown (ads.hideAdmob));
		Assert.Contains ("AdMob banner shown", Shown (ads.displayAdmob));
	}

	[Fact]
	public void RewardVideoWatchedToEndGivesCoinsInEveryScene () {
		Ads ads = Started ();
		int coins = PlayerPrefs.GetInt ("coins");
		ads.loadAdMobRewardVideo ();
		// The show returns false at first, because the load is answered only on the next frame.
		Assert.False (ads.ShowAdMobRewardVideo ());
		Engine.RunFrame ();
		Assert.True (ads.ShowAdMobRewardVideo ());
		Engine.RunFrame ();
		Assert.Equal ("Get 5000 Coins!", ShowMessage.msg.text.text);
		Assert.Equal ((coins + 5000).ToString (), StoreFps1.storeScript.coinsText.text);

		GameObject play = new GameObject ("Play");
		play.AddComponent<PlayUI> ().coinsText = play.AddComponent<Text> ();
		Application.loadedLevel = 1;
		// This frame runs the new scripts' Start and answers the video reload, so the next show
		// works without another load call.
		Engine.RunFrame ();
		Assert.True (ads.ShowAdMobRewardVideo ());
		Engine.RunFrame ();
		Assert.Equal ((coins + 10000).ToString (), PlayUI.playUIScript.coinsText.text);

		// The viewer now closes the video early, so the stub raises only OnAdClosed and the saved
		// coins stay put.
		RewardBasedVideoAd.watchedToEnd = false;
		Engine.RunFrame ();
		Assert.True (ads.ShowAdMobRewardVideo ());
		Engine.RunFrame ();
		Assert.Equal (coins + 10000, PlayerPrefs.GetInt ("coins"));
	}

	[Fact]
	public void InterstitialFallsBackFromAdMobToChartboostToUnityAds () {
		Ads ads = Started ();
		Assert.Contains ("AdMob showed an interstitial", Shown (ads.showAdMobInterstitial));
		AdRequest.hasAds = Chartboost.hasAds = false;
		// With AdMob and Chartboost empty, the video comes from Unity Ads.
		Assert.Contains ("Unity Ads showed a video", Shown (ads.showAdMobInterstitial));
		Chartboost.hasAds = true;
		// This lets Unity Ads fetch the next video, queued when the last one was shown, so it is
		// ready again for the final show.
		Engine.RunFrame ();
		Assert.Contains ("Chartboost showed an interstitial", Shown (ads.showAdMobInterstitial));
		bool shownAdMob = true;
		// showAdMobInterstitialOnly reports false when AdMob has nothing, even though a Unity Ads
		// video is shown in its place.
		Assert.Contains ("Unity Ads showed a video", Shown (() => shownAdMob = ads.showAdMobInterstitialOnly ()));
		Assert.False (shownAdMob);
	}

	[Fact]
	public void NetworksAreChosenByIndexAndFallBack () {
		Ads ads = Started ();
		Ads.showAdsCount = 0;
		// With the count reset to 0 the index is 1, and the next call shows AdMob.
		Assert.Equal (1, ads.getShowAdsIndex ());
		Assert.Contains ("AdMob showed an interstitial", Shown (ads.showAllAds));
		Chartboost.hasAds = false;
		Assert.False (ads.showChartboostOnly ());
		Chartboost.hasAds = true;
		Engine.RunFrame ();
		// Index 0 picks Chartboost and index 1 picks AdMob; the frame before re-cached Chartboost
		// and reloaded AdMob after its earlier show.
		Assert.Contains ("Chartboost showed an interstitial", Shown (() => ads.ShowAllAdsByIndex (0)));
		Assert.Contains ("AdMob showed an interstitial", Shown (() => ads.ShowAllAdsByIndex (1)));
		Engine.RunFrame ();
		Assert.True (ads.showChartboostOnly ());
		Engine.RunFrame ();
		// The prefix matches either a Chartboost interstitial or a Chartboost rewarded video.
		Assert.Contains ("Chartboost showed a", Shown (ads.showChartboostTest));
		Chartboost.hasAds = false;
		Engine.RunFrame ();
		// With Chartboost empty, showChartboost falls back to AdMob.
		Assert.Contains ("AdMob showed an interstitial", Shown (ads.showChartboost));
	}
}
