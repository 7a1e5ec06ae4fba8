/*
 * Holds, as compile-time constants, the ad unit, app and package identifiers; Ads reads the AdMob
 * banner, interstitial and reward IDs from here.
 */
using System;

public class AdsIds
{

public const String admobBannerId = "YOUR_ADMOB_BANNER_ID";
public const String admobFullId = "YOUR_ADMOB_INTERSTITIAL_ID";
public const String admobRewardId= "YOUR_ADMOB_REWARD_ID";
public const String unityId = "YOUR_UNITY_ADS_GAME_ID";
public const String chartboostAppId = "YOUR_CHARTBOOST_APP_ID";
public const String chartboostAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";
public const string game2 = "com.example.game2";
public const string game1 = "com.example.game1";
}
