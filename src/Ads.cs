/*
 * Runs the game's ads: a bottom AdMob banner, AdMob interstitials kept in three slots, an AdMob
 * reward video that pays coins, and Chartboost and Unity Ads as fallbacks. Start stores the
 * instance in the static ads field, creates the banner and loads the primary interstitial, so the
 * other methods rely on Start having run. When one rotating slot is shown, the other slot is
 * reloaded, so a second ad is being fetched while the first is on screen. showAllAds picks a
 * network at random but forces AdMob until an ad has been counted.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour {
	/// <summary>
	/// Set in Start, so other scripts can reach this component through it.
	/// </summary>
	public static Ads ads;

	//Admob
	public const string BANNERID = AdsIds.admobBannerId;
	public const string INTERSID = AdsIds.admobFullId;

	public static bool HasPlayedGame = false;

	public static bool LoadingAdsShowed = false;
	public RewardBasedVideoAd rewardBasedVideo;
	/// <summary>
	/// Set by the reward event and cleared at close, so coins are granted only when the reward
	/// event fired before the video closed.
	/// </summary>
	bool rewarded = false;
	public static BannerView _bannerView;
	static InterstitialAd interstitial ; 
	static InterstitialAd interstitial2 ; 
	static InterstitialAd interstitial0 ; 
	/// <summary>
	/// While this is zero, the random pick always goes to AdMob; it rises on the first primary load
	/// and on each showAllAds call.
	/// </summary>
	public static int showAdsCount = 0;

	public static bool bFirst = true;
	// Use this for initialization
	void Start () {
		ads = this;
		showAdmob ();
		loadAdMobInterstitial ();
	}

	// Update is called once per frame

	void Update () {
	
	}


	/// <summary>
	/// Last network choice: 0 means Chartboost, 1 means AdMob. The fallback paths also write it to
	/// record which network was really used.
	/// </summary>
	public static int rV = -1;
	private static int  show3Ads = -1;

	//AdmobRewardVideo
	public void loadAdMobRewardVideo()
	{
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		
		// Each call adds the handlers once more to the shared instance, so call this once.
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

		AdRequest request1 = new AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd(request1, AdsIds.admobRewardId);
		
	}
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		rewarded = true;
	}
	/// <summary>
	/// The coins come only after a video watched to the end. Scene 0 has the store; any other
	/// scene refreshes the play screen. The next video is requested after every close.
	/// </summary>
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		// The flag is cleared before granting, so one reward pays once: a balance of 1200 becomes
		// 6200.
		if(rewarded)
		{
			rewarded = false;
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 5000);
			if(Application.loadedLevel == 0)
			{
				ShowMessage.msg.showMsg("Get 5000 Coins!");
				StoreFps1.storeScript.updateStoreFps1();
			}
			else
			{
				ShowMessage.msg.showMsg("Get 5000 Coins!");
				PlayUI.playUIScript.updatePlayData ();
			}
		}

		// The next video is requested after every close, whether or not it paid.
		AdRequest request1 = new AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd(request1, AdsIds.admobRewardId);
		
	}
	
	public bool ShowAdMobRewardVideo()
	{
		// If no video is ready, a load starts and false is returned so the caller can react; a
		// later call may succeed.
		if(rewardBasedVideo.IsLoaded())
		{
			Debug.Log("ShowAdMobRewardVideoShowAdMobRewardVideoShowAdMobRewardVideo");
			rewardBasedVideo.Show();
			
			return true;
		}
		else
		{
			AdRequest request1 = new AdRequest.Builder().Build();
			rewardBasedVideo.LoadAd(request1, AdsIds.admobRewardId);
			
			return false;
		}
	}



	// AdMob banner code start
	public void showAdmob()
	{
		// Any exception from creating or loading the banner is caught and ignored.
		try{
			_bannerView = new BannerView(BANNERID, AdSize.Banner, AdPosition.Bottom);
			AdRequest request = new AdRequest.Builder ().Build ();
			_bannerView.LoadAd (request);
		}catch(Exception e)
		{
			
		}
	}


	// AdMob Interstitial start。
	public void loadAdMobInterstitial(){
		// The old ad is destroyed before its slot is replaced.
		if(interstitial != null) interstitial.Destroy();
		interstitial = new InterstitialAd(INTERSID) ; 
		AdRequest request1 = new AdRequest.Builder().Build();
		interstitial.LoadAd(request1);

		// Only the primary slot gets this handler, so only its load can hide the loading screen.
		interstitial.OnAdLoaded += HandleInterstitialLoaded2;
	}
	public void loadAdMobInterstitial2()
	{
		if(interstitial2 != null) interstitial2.Destroy();
		interstitial2 = new InterstitialAd(INTERSID) ; 
		AdRequest request1 = new AdRequest.Builder().Build();
		interstitial2.LoadAd(request1);
	}
	
	/// <summary>
	/// The primary slot is read without a null check, so loadAdMobInterstitial must have run first.
	/// </summary>
	private  bool CheckInterstitialLoaded()
	{
		if(interstitial.IsLoaded()){
			return true;
		}

		if(interstitial2 != null && interstitial2.IsLoaded()){
			return true;
		}

		if(interstitial0 != null && interstitial0.IsLoaded()){
			return true;
		}
		
		return false;
	}

	public void showAdMobInterstitial()
	{
			// Slots are tried in the order primary, secondary, fallback. Showing primary reloads
			// secondary, and the other two reload primary. If none is ready, Chartboost is shown,
			// or else Unity Ads, and then both the Chartboost cache and the fallback slot are
			// refilled.
			if(interstitial.IsLoaded())
			{
				interstitial.Show ();
				loadAdMobInterstitial2();
			}
			else if(interstitial2 != null && interstitial2.IsLoaded())
			{
				interstitial2.Show();
				loadAdMobInterstitial();
			}
			else if(interstitial0 != null && interstitial0.IsLoaded())
			{
				interstitial0.Show();
				loadAdMobInterstitial();
			}
			else
			{

					if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
					{
						ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
						rV = 0;
					}
					else
					{
						UnityAds.unityads.ShowAds();
					}

					ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);

					if(interstitial0 != null) interstitial0.Destroy();
					interstitial0 = new InterstitialAd(INTERSID) ; 
					AdRequest request0 = new AdRequest.Builder().Build();
					interstitial0.LoadAd(request0);
				}

	}
	
	/// <summary>
	/// bFirst is static, so the loading screen is hidden only on the first primary load.
	/// </summary>
	public void HandleInterstitialLoaded2(object sender, EventArgs args)
	{
		if(bFirst){
			bFirst = false;
			showAdsCount++;
			
			Loading.loadScript.HideLoadingDeleay();
		}
	}

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
	}

	// AdMob Interstitial end.
	
	// show all ads
	public void showAllAds()
	{

		// Range with two ints excludes the maximum, so this yields 0 or 1.
		rV = UnityEngine.Random.Range (0, 2);
		if(showAdsCount == 0){
			rV = 1;
		}

		
		switch (rV) {
		case 0:
			showChartboost();
			break;


		case 1:
			showAdMobInterstitial ();
			break;
			
		default:
			showAdMobInterstitial ();
			break;
		}
		
		showAdsCount++;
	}



	/// <summary>
	/// Makes the same pick as showAllAds but shows nothing and does not count; pass the result to
	/// ShowAllAdsByIndex.
	/// </summary>
	public int getShowAdsIndex()
	{
		rV = UnityEngine.Random.Range (0, 2);
		if(showAdsCount == 0){
			rV = 1;
		}
		
		return rV;
	}
	
	public void ShowAllAdsByIndex(int index)
	{
		switch (index) {
		case 0:
			showChartboost();
			break;
			
			
		case 1:
			showAdMobInterstitial ();
			break;
			
		default:
			showAdMobInterstitial ();
			break;
		}
	}

	public void showChartboostTest()
	{
		// This local hides the static rV, so the pick is not recorded.
		int rV = UnityEngine.Random.Range (0, 2);
		
		if (rV == 1) {
			ChartboostSDK.Chartboost.showRewardedVideo (ChartboostSDK.CBLocation.Default);
		} else {
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
		}
	}

	public void showChartboost()
	{
		// Tops up AdMob first if no slot is ready.
		if(!CheckInterstitialLoaded())
		{
			loadAdMobInterstitial();
		}
		
		if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default)) {
			ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
		} else {
			
			// Records that AdMob was used after all.
			rV = 1;
			showAdMobInterstitial();
		}
		
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}
	
	/// <summary>
	/// Returns true only when an AdMob slot was shown; otherwise the fallback slot is reloaded and
	/// Unity Ads is tried, still returning false.
	/// </summary>
	public bool showAdMobInterstitialOnly()
	{

		if(interstitial.IsLoaded())
		{
			interstitial.Show ();
			loadAdMobInterstitial2();
			return true;
		}
		
		if(interstitial2 != null && interstitial2.IsLoaded())
		{
			interstitial2.Show();
			loadAdMobInterstitial();
			
			return true;
		}
		
		if(interstitial0 != null && interstitial0.IsLoaded())
		{
			interstitial0.Show();
			loadAdMobInterstitial();
			
			return true;
		}
		

				if(interstitial0 != null) interstitial0.Destroy();
				interstitial0 = new InterstitialAd(INTERSID) ; 
				AdRequest request0 = new AdRequest.Builder().Build();
				interstitial0.LoadAd(request0);
				

		UnityAds.unityads.ShowAds();
		
		return false;
		
	}
	
	/// <summary>
	/// Returns whether Chartboost showed; there is no fallback, but empty AdMob slots and the
	/// Chartboost cache are refilled.
	/// </summary>
	public bool showChartboostOnly()
	{
		bool isLoaded =false;

		if(!CheckInterstitialLoaded())
		{
			loadAdMobInterstitial();
		}
		
		if(ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default))
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			
			isLoaded = true;
		}
		
		
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);

		return isLoaded;
		
	}


	/// <summary>
	/// Both need the banner that showAdmob creates.
	/// </summary>
	public void displayAdmob()
	{
		_bannerView.Show();
	}


	public void hideAdmob()
	{
		_bannerView.Hide();
	}
}
