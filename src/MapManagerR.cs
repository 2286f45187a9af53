/*
 * Builds a fixed list of five MapR entries at construction, tracks which one is current, and
 * unlocks entries once level progress passes each map's threshold. InitMaps fills the ArrayList in
 * index order, so position i holds the map given setIndex(i). GetMapByIndex reads that position
 * directly, while GetCurMap subtracts one, so curMapIndex is one-based. Each MapR loads its saved
 * active flag and ad count in initMap only after its sprite name is set, because those saved keys
 * include the sprite name.
 */
using UnityEngine;
using System.Collections;
using PreviewLabs;

public class MapManagerR {
	private GameResR gameRes;
    /// <summary>
    /// Per-map seat flag arrays. Each map is given a reference to one of these arrays, not a copy,
    /// so editing an entry here also changes what that map sees.
    /// </summary>
    public bool[] posPlayerAtUpMap1=new bool[]{true,true,false,false,false,false,false,true,true,false,false,false,false,false,false,false,false,false,false,false};
	public bool[] posPlayerAtUpMap2=new bool[]{true,false,true,true,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false};
	public bool[] posPlayerAtUpMap3=new bool[]{false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false};
	public bool[] posPlayerAtUpMap4=new bool[]{true,true,false,true,true,true,true,true,true,false,false,false,false,true,true,true,true,true,true,true};
	public bool[] posPlayerMoveMap1=new bool[]{false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false};
	public bool[] posPlayerMoveMap2=new bool[]{true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	public bool[] posPlayerMoveMap3=new bool[]{true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	public bool[] posPlayerMoveMap4=new bool[]{true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	public ArrayList maps = new ArrayList();
	/// <summary>
	/// One-based. The constructor runs InitMaps, which replaces this starting value with 2.
	/// </summary>
	private int curMapIndex1 = 3;
	public int[] mapMaping=new int[]{9,10,7,8,5,6,11,12,13,14};
	public MapManagerR()
    {
    	InitMaps();
    }
    
    public int curMapIndex{set{this.curMapIndex1=value;} get{return this.curMapIndex1;}}
    
    public void SetCurMapIndex(int cmi)
    {
    	this.curMapIndex=cmi;
    }
    public int GetCurMapIndex()
    {
    	return this.curMapIndex;
    }
	public MapR GetCurMap()
	{
		// Example: with curMapIndex 2 this returns maps[1], Federal Prison.
		return (MapR)this.maps [curMapIndex-1];
	}
	public MapR GetMapByIndex(int index)
	{
		return (MapR)this.maps [index];
	}
	public void InitMaps()
	{
		MapR map = new MapR ();
        map.setName("Sea Fortress");
		map.setIndex (0);
		map.setPrice (20000);
		map.setSpriteName ("map1");
		map.playerPosCount=9;
        map.Active = true;
        map.posPlayerAtUp=posPlayerAtUpMap1;
        map.posPlayerMove=posPlayerMoveMap1;
        // setPrice and price write the same field, so this 0.99 replaces the 20000 set above.
        map.price=0.99f;
        map.watchAdCount=3;
        // Active was just set true and saved, so initMap reads true back from storage.
        map.initMap();
        this.maps.Add (map);
		map = new MapR ();
        map.setName("Federal Prison");
		map.setIndex (1);
		map.setPrice (20000);
		map.setSpriteName ("map2");
		map.playerPosCount=9;
		map.Active = true;
        map.price=1.99f;
        map.watchAdCount=3;
        map.passedLevel=7;
        map.posPlayerAtUp=posPlayerAtUpMap2;
        map.posPlayerMove=posPlayerMoveMap2;
        map.initMap();
        this.maps.Add (map);
		map = new MapR ();
        map.setName("Dungeon");
		map.setIndex (2);
		map.setPrice (20000);
		map.setSpriteName ("map3");
		map.playerPosCount=9;
		map.posPlayerAtUp [0] = true;
		map.Active = true;
        map.price=2.99f;
        map.watchAdCount=4;
        map.passedLevel=14;
        map.posPlayerAtUp=posPlayerAtUpMap3;
        map.posPlayerMove=posPlayerMoveMap3;
        map.initMap();
        this.maps.Add (map);
		map = new MapR ();
        map.setName("Command Post");
		map.setIndex (3);
		map.setPrice (21000);
		map.setSpriteName ("map4");
		map.playerPosCount=9;
		map.posPlayerAtUp [1] = true;
		map.posPlayerAtUp [3] = true;
		map.Active = true;
        map.price=3.99f;
        map.watchAdCount=6;
        map.passedLevel=20;
        map.posPlayerAtUp=posPlayerAtUpMap4;
        map.posPlayerMove=posPlayerMoveMap4;
        map.initMap();
        this.maps.Add (map);

		MapR test5 = new MapR ();
        test5.setName("map5");
		test5.setIndex (4);
		test5.setPrice (22000f);
		test5.setSpriteName ("map3t");
		test5.Active=true;
        test5.price = 4.99f;
        test5.watchAdCount=7;
        test5.initMap();
        this.maps.Add (test5);
        curMapIndex = 2;
	}

	public void CreateMap()
	{
        
	}
	public void ClearAllMaps()
	{
		// Destroys every scene object tagged MAP. The MapR entries in the list keep whatever pref
		// they were given.
		GameObject[] mapos=GameObject.FindGameObjectsWithTag ("MAP");
		foreach (GameObject mo in mapos) {
			Object.Destroy (mo.gameObject);		
		}
	}

    public void SetCurUnlockMap(MapR map)
    {
        this.curUnlockMap=map;
    }

    public void UnlockAllMaps()
    {
        for (int i = 0; i < maps.Count; i++)
        {
            ((MapR)maps[i]).Active=true;
        }
     }
    public void setMapsPref(GameObject[] mapsO)
    {
        // Pairs objects with maps by position. mapsO must not be longer than maps, or the list
        // lookup throws.
        for (int i = 0; i < mapsO.Length; i++)
        {
            ((MapR)maps[i]).setPref(mapsO[i]);
        }
    }
    public MapR curUnlockMap;
	/// <summary>
	/// Wraps the level onto the ten-entry table and adds one. For example, level 1 gives
	/// mapMaping[0]+1 = 10, and level 11 wraps to the same entry. Level 0 or below gives a negative
	/// remainder in C# and an out-of-range index.
	/// </summary>
	public int getZombieModeMap(int level)
	{
		return mapMaping[(level-1)%10]+1;
	}
    /// <summary>
    /// Checks maps 1 to 3 against their passedLevel values of 7, 14 and 20. For example, level 14
    /// activates maps 1 and 2, and the Active setter saves each activation. Maps 0 and 4 are not
    /// checked here.
    /// </summary>
    public void CheckUnlockMap(int level)
    {
        MapR map = (MapR)this.maps[1];
        if (!map.Active &&  level>= map.passedLevel)
        {
            map.Active=true;
        }
         map = (MapR)this.maps[2];
        if (!map.Active &&  level>= map.passedLevel)
        {
            map.Active=true;
        }
         map = (MapR)this.maps[3];
        if (!map.Active &&  level>= map.passedLevel)
        {
            map.Active=true;
        }
    }
}
