/*
 * Stores itself in a static field on Start; updateStoreFps1 writes the saved coins int, 0 if
 * unset, into coinsText.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreFps1 : MonoBehaviour {
	public static StoreFps1 storeScript;
	public Text coinsText;

	void Start () {
		storeScript = this;
	}

	public void updateStoreFps1 () {
		coinsText.text = PlayerPrefs.GetInt ("coins").ToString ();
	}
}
