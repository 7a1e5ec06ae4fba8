/*
 * Checks MapManagerR against fixed expectations: the five maps it builds, its current-map index,
 * tag-based clearing of map objects and the zombie-mode map number for sample levels.
 */
using UnityEngine;
using Xunit;

public class MapManagerRTests {
	[Fact]
	public void NewManagerHoldsFiveMapsAndStartsOnMap1OrMap3 () {
		MapManagerR manager = new MapManagerR ();
		int[] prices = {20000, 20000, 20000, 21000, 22000};
		for (int i = 0; i < 5; i++) {
			MapR map = manager.GetMapByIndex (i);
			Assert.Equal ("map" + (i + 1), map.name);
			Assert.Equal (i, map.index);
			Assert.Equal (prices[i], map.price);
			Assert.Equal (i < 4, map.active);
			Assert.Equal (5, map.playerPos.Length);
		}
		// The starting map is one of two values, so the test accepts either.
		Assert.Contains (manager.GetCurMapIndex (), new[] {1, 3});
		// The current index is 1-based, so SetCurMapIndex(2) makes GetCurMap return map2, while
		// the 0-based GetMapByIndex(2) returns map3.
		manager.SetCurMapIndex (2);
		Assert.Equal ("map2", manager.GetCurMap ().name);
		Assert.Equal ("map3", manager.GetMapByIndex (2).name);
	}

	[Fact]
	public void UnlockAllMapsOpensMap5 () {
		MapManagerR manager = new MapManagerR ();
		// UnlockAllMaps must activate map5, the only map that starts locked.
		manager.UnlockAllMaps ();
		Assert.True (manager.GetMapByIndex (4).active);
	}

	[Fact]
	public void MapObjectsAreHandedOnAndClearedByTag () {
		MapManagerR manager = new MapManagerR ();
		GameObject[] objects = {new GameObject ("a"), new GameObject ("b")};
		// Only these two objects carry the MAP tag; the object tagged Player shows that
		// ClearAllMaps leaves other objects in the scene.
		objects[0].tag = objects[1].tag = "MAP";
		GameObject other = new GameObject ("other");
		other.tag = "Player";
		// Objects are handed to maps by position, so objects[1] lands on the map at index 1.
		manager.setMapsRref (objects);
		Assert.Same (objects[1], manager.GetMapByIndex (1).pref);
		manager.ClearAllMaps ();
		// All tests share the scene list, so this expects no MAP object left anywhere, not just
		// these two.
		Assert.Empty (GameObject.FindGameObjectsWithTag ("MAP"));
		Assert.Contains (other, GameObject.FindGameObjectsWithTag ("Player"));
	}

	[Fact]
	public void ZombieModeMapCyclesEveryTenLevels () {
		MapManagerR manager = new MapManagerR ();
		Assert.Equal (10, manager.getZombieModeMap (1));
		Assert.Equal (15, manager.getZombieModeMap (10));
		Assert.Equal (11, manager.getZombieModeMap (12));
	}
}
