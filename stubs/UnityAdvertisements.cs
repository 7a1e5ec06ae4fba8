// Stand-in for the Unity Ads SDK: no ad is fetched or drawn. Initialize is answered on the next
// engine frame; a video is then ready while Advertisement.hasAds is on, and showing one prints it.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		// Whether Unity Ads has ads to give; tests turn it off.
		public static bool hasAds = true;
		static bool ready;

		public static void Initialize (string gameId) {
			Engine.NextFrame (Fetched);
		}
		public static bool IsReady () {
			return ready && hasAds;
		}
		public static void Show () {
			if (IsReady ()) {
				ready = false;
				Debug.Log ("Unity Ads showed a video");
				// The SDK fetches the next video by itself.
				Engine.NextFrame (Fetched);
			}
		}
		static void Fetched () {
			ready = true;
		}
	}
}
