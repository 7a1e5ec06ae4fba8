/*
 * Stores itself in a static field on Start; updatePlayData writes the saved coins int, 0 if unset,
 * into coinsText.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayUI : MonoBehaviour {
	public static PlayUI playUIScript;
	public Text coinsText;

	void Start () {
		playUIScript = this;
	}

	public void updatePlayData () {
		coinsText.text = PlayerPrefs.GetInt ("coins").ToString ();
	}
}
