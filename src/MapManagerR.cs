/*
 * Builds a fixed list of five maps in the constructor and tracks which one is current by a 1-based
 * index into that 0-based list. It also clears scene objects tagged "MAP", activates every map,
 * attaches prefabs by position, and maps zombie-mode levels to map numbers through a ten-entry
 * table.
 */
using UnityEngine;
using System.Collections;
using System;

public class MapManagerR {
	GameResR gameRes;
	public MapR curUnlockMap;
	public ArrayList maps = new ArrayList();
	/// <summary>
	/// Holds a 1-based map number; the constructor overwrites this default with 1 or 3.
	/// </summary>
	int curMapIndex1 = 3;
	public int[] mapMaping = {9, 10, 7, 8, 5, 6, 11, 12, 13, 14};
   
    public MapManagerR()
    {
        InitMaps();
    }
	public int curMapIndex {
		set {
			curMapIndex1 = value;
		}
		get {
			return  curMapIndex1; 
		}
	}

	public void SetCurMapIndex(int cmi) {
		curMapIndex = cmi;
	}
	public int GetCurMapIndex() {
		return  curMapIndex; 
	}
	public MapR GetCurMap() {
		// Subtracts 1 because curMapIndex counts from 1, so curMapIndex 3 returns maps[2].
		return (MapR)(maps[curMapIndex - 1]);
	}
	public MapR GetMapByIndex(int index) {
		// Takes a 0-based list position, unlike GetCurMap.
		return (MapR)(maps[index]);
	}
	public void InitMaps() {
        MapR map = new MapR();
		
		map.setName("map1");
		map.setIndex(0);
		map.setPrice(20000);
		map.setSpriteName("map1t");
		map.setActive(true);
		map.playerPosCount = 5;
		map.initMap();
		maps.Add(map);
		
		
		map = new MapR();
		map.setName("map2");
		map.setIndex(1);
		map.setPrice(20000);
		map.setSpriteName("map2t");
		map.setActive(true);
		map.playerPosCount = 5;
		map.initMap();
		maps.Add(map);
		
		map = new MapR();
		map.setName("map3");
		map.setIndex(2);
		map.setPrice(20000);
		map.setSpriteName("map5t");
		map.setActive(true);
		map.playerPosCount = 5;
		map.initMap();
		maps.Add(map);

        map = new MapR();
        map.setName("map4");
        map.setIndex(3);
        map.setPrice(21000);
        map.setSpriteName("map4t");
        map.setActive(true);
        map.playerPosCount = 5;
        map.initMap();
        maps.Add(map);


        map = new MapR();
		map.setName("map5");
		map.setIndex(4);
		map.setPrice(22000);
		map.setSpriteName("map3t");
		// Unlike the first four maps, this one never gets setActive(true) here.
		map.playerPosCount = 5;
		map.initMap();
		maps.Add(map);

        // Range(0, 2) returns 0 or 1, so the starting map is map1 or map3 with equal chance.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            curMapIndex = 1;
        }
        else
        {
            curMapIndex = 3;
        }
    }

	public void CreateMap() {
	}
	public void ClearAllMaps() {
		GameObject[] mapObs = GameObject.FindGameObjectsWithTag("MAP");
		foreach (GameObject ob in mapObs) {
			GameObject.Destroy(ob.gameObject);
		}
	}
	public void SetCurUnlockMap(MapR map) {
		curUnlockMap = map;
	}
	public void UnlockAllMaps() {
		for (int i = 0; i < maps.Count; i++) {
			((MapR)maps[i]).setActive(true);
		}
	}
	public void setMapsRref(GameObject[] mapsO ) {
		// Pairs by position, so mapsO must not be longer than maps.
		for (int i = 0; i < mapsO.Length; i++) {
			((MapR)maps[i]).setPref(mapsO[i]);
		}
	}

    public int getZombieModeMap(int level)
    {
        // Levels repeat every ten: level 1 and level 11 both use mapMaping[0], giving 9 + 1 = 10.
        int index = (level -1) % 10;
        return mapMaping[index] + 1;
    }
}
