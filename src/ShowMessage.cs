/*
 * Stores itself in a static field on Start; showMsg replaces the text of its Text field.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowMessage : MonoBehaviour {
	public static ShowMessage msg;
	public Text text;

	void Start () {
		msg = this;
	}

	public void showMsg (string message) {
		text.text = message;
	}
}
