/*
 * Keeps itself in a static field on Start, and HideLoadingDeleay deactivates its object about half
 * a second later through Invoke.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	public static Loading loadScript;

	void Start () {
		loadScript = this;
	}

	public void HideLoadingDeleay () {
		Invoke ("HideLoading", 0.5f);
	}

	void HideLoading () {
		gameObject.SetActive (false);
	}
}
