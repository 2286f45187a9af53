/*
 * Holds one map's display data and unlock settings. It saves the active flag, the ad-watch count
 * and per-level star ranks in PlayerPrefs, under keys built from the sprite name. initMap loads
 * the saved values into the private fields, so the sprite name must be set before it runs.
 */
using UnityEngine;
using PreviewLabs;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class MapR : Object {
 
	public string name;
	public string spriteName;
	public int index;
	public float price;
    public int watchAdCount;
    public int passedLevel;
    private int hasWatchedAdCount;
    public int playerPosCount;
	private bool active;
    public bool[] posPlayerAtUp=new bool[5];
    public bool[] posPlayerMove = new bool[2];
	public GameObject pref;
	public const string MapLv = "M.lv"; 
	public const string MapActive = "M.active"; 
	public const string MapRank = "M.rank"; 
    public const string MapHasWatchedAdCount = "M.hasWatchedAdCount"; 

	public string getName()
	{
		return this.name;
	}
	public void setName(string name)
	{
		this.name=name;
	}
	public string getSpriteName()
	{
		return this.spriteName;
	}
	public void setSpriteName(string spriteName)
	{
		this.spriteName=spriteName;
	}

	public int getIndex()
	{
		return this.index;
	}
	public void setIndex(int index)
	{
		this.index=index;
	}
	public float getPrice()
	{
		return this.price;
	}
	public void setPrice(float price)
	{
		this.price=price;
	}
	/// <summary>
	/// Setting saves and flushes right away. Reading returns only the in-memory field, which
	/// initMap fills.
	/// </summary>
	public bool Active{set{this.active=value;
			PlayerPrefs.SetBool(MapActive+this.spriteName,value);
			PlayerPrefs.Flush ();

		}
		get{return this.active;}}
	public  GameObject getPref()
	{
		return this.pref;
	}
	public void setPref(GameObject go)
	{
		this.pref=go;
	}
	/// <summary>
	/// The key joins prefix, sprite name and level, so map2 at level 3 gives M.rankmap23. A rank
	/// that was never saved reads as 0.
	/// </summary>
	public  void setMapRank(int level, int stars)
	{
		PlayerPrefs.SetInt (MapRank+this.spriteName+level, stars);
		PlayerPrefs.Flush ();
	}
	public int getMapRank(int level)
	{
		return PlayerPrefs.GetInt (MapRank+this.spriteName+level, 0);
	}
    public int HasWatchedAdCount { set{this.hasWatchedAdCount=value;
            PlayerPrefs.SetInt(MapHasWatchedAdCount+spriteName, value);
            PlayerPrefs.Flush();
        }get{return this.hasWatchedAdCount;}}

    public void initMap()
    {
        // Missing keys give an inactive map and zero watched ads.
        this.active = PlayerPrefs.GetBool(MapActive + this.spriteName, false);
        this.hasWatchedAdCount = PlayerPrefs.GetInt(MapHasWatchedAdCount + this.spriteName, 0);
    }
}
