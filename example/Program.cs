// The start: does the engine's part. It loads the store scene, plays its ads, then lists the maps.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	// Lays out the store scene (scene 0) and returns its loading screen.
	public static GameObject StoreScene () {
		Application.loadedLevel = 0;
		GameObject loading = new GameObject ("Loading");
		loading.AddComponent<Loading> ();
		GameObject message = new GameObject ("Message");
		message.AddComponent<ShowMessage> ().text = message.AddComponent<Text> ();
		GameObject store = new GameObject ("Store");
		store.AddComponent<StoreFps1> ().coinsText = store.AddComponent<Text> ();
		GameObject ads = new GameObject ("Ads");
		ads.AddComponent<UnityAds> ();
		ads.AddComponent<Ads> ();
		return loading;
	}

	// Runs one second of frames.
	public static void RunSecond () {
		for (float time = 0; time < 1; time += Engine.frameTime) {
			Engine.RunFrame ();
		}
	}

	public static void Main () {
		GameObject loading = StoreScene ();
		RunSecond ();
		Console.WriteLine ("First interstitial loaded: " + !Ads.bFirst + "; loading screen shown: " + loading.activeSelf);

		// The store's free-coins button.
		Ads.ads.loadAdMobRewardVideo ();
		Engine.RunFrame ();
		Console.WriteLine ("Reward video shown: " + Ads.ads.ShowAdMobRewardVideo ());
		Engine.RunFrame ();
		Console.WriteLine ("Message: " + ShowMessage.msg.text.text + "; coins label: " + StoreFps1.storeScript.coinsText.text);

		MapManagerR mapManager = new MapManagerR ();
		foreach (MapR map in mapManager.maps) {
			Console.WriteLine (map.name + ": price " + map.price + (map.active ? "" : ", locked"));
		}
		Console.WriteLine ("Current map: " + mapManager.GetCurMap ().name);
	}
}
