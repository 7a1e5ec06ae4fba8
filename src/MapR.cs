/*
 * Holds one map's data, set field by field through the setters; initMap then sizes the player
 * position array from playerPosCount.
 */
using UnityEngine;

public class MapR {
	public string name;
	public int index;
	public int price;
	public string spriteName;
	public bool active;
	public GameObject pref;
	public int playerPosCount;
	public Vector3[] playerPos;

	public void setName(string name) {
		this.name = name;
	}
	public void setIndex(int index) {
		this.index = index;
	}
	public void setPrice(int price) {
		this.price = price;
	}
	public void setSpriteName(string spriteName) {
		this.spriteName = spriteName;
	}
	public void setActive(bool active) {
		this.active = active;
	}
	public void setPref(GameObject pref) {
		this.pref = pref;
	}
	/// <summary>
	/// Call this after playerPosCount is set; the array gets that many zeroed positions, and it is
	/// empty when the count is 0.
	/// </summary>
	public void initMap() {
		playerPos = new Vector3[playerPosCount];
	}
}
