/*
 * The player's saved state: coins, levels, defense, the selected guns and the match results.
 * Every setter saves through PreviewLabs.PlayerPrefs and flushes; initPlayer loads the saved
 * values with the first-run defaults. blood and the shot counters live for one match only.
 */
using UnityEngine;

public class PlayerR {

	public int coins;
	public int blood = 100;
	public int level;
	public float levelUpgrade;
	public int deflevel;
	public float defensePower = 1f;
	public int defense;

	public int curSelectedGun;
	public int curSelectedMainGun;
	public int curSelectedSubGun;

	public int rateCount;
	private int killCount;

	//competitive wins of the map asked by getCTJ
	public int CWin;

	public int shootCount;
	public int shoothited;

	public const int InitCoins = 1000;
	public const int InitMainGun = 7;
	public const int InitSubGun = 0;

	public const string PlayerCoins = "P.coins";
	public const string PlayerLevel = "P.level";
	public const string PlayerLevelUpgrade = "P.levelUpgrade";
	public const string PlayerDefLevel = "P.deflevel";
	public const string PlayerDefense = "P.defense";
	public const string PlayerCurGun = "P.curGun";
	public const string PlayerCurMainGun = "P.curMainGun";
	public const string PlayerCurSubGun = "P.curSubGun";
	public const string PlayerRateCount = "P.rateCount";
	public const string PlayerKillCount = "P.killCount";
	//mode results: key + C(competitive, per map)/S(sniper)/K(knife)/E(elite)
	public const string PlayerWin = "P.win";
	public const string PlayerKills = "P.kills";
	public const string PlayerHeadshots = "P.headshots";

	public void initPlayer()
	{
		coins = PreviewLabs.PlayerPrefs.GetInt(PlayerCoins, InitCoins);
		level = PreviewLabs.PlayerPrefs.GetInt(PlayerLevel, 1);
		levelUpgrade = PreviewLabs.PlayerPrefs.GetFloat(PlayerLevelUpgrade, 0f);
		deflevel = PreviewLabs.PlayerPrefs.GetInt(PlayerDefLevel, 0);
		defensePower = getDefensePower(deflevel);
		defense = PreviewLabs.PlayerPrefs.GetInt(PlayerDefense, 0);
		curSelectedMainGun = PreviewLabs.PlayerPrefs.GetInt(PlayerCurMainGun, InitMainGun);
		curSelectedSubGun = PreviewLabs.PlayerPrefs.GetInt(PlayerCurSubGun, InitSubGun);
		curSelectedGun = PreviewLabs.PlayerPrefs.GetInt(PlayerCurGun, curSelectedMainGun);
		rateCount = PreviewLabs.PlayerPrefs.GetInt(PlayerRateCount, 0);
		killCount = PreviewLabs.PlayerPrefs.GetInt(PlayerKillCount, 0);
		blood = 100;
		shootCount = 0;
		shoothited = 0;
	}

	void SaveInt(string key, int v)
	{
		PreviewLabs.PlayerPrefs.SetInt(key, v);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setCoins(int coins)
	{
		this.coins = coins;
		SaveInt(PlayerCoins, coins);
	}

	public void addCoins(int count)
	{
		setCoins(coins + count);
	}

	//not saved: blood lasts one match
	public void setBlood(int blood)
	{
		this.blood = blood;
	}

	public void setLevel(int level)
	{
		this.level = level;
		SaveInt(PlayerLevel, level);
	}

	public void setLevelUpgrade(float lu)
	{
		levelUpgrade = lu;
		PreviewLabs.PlayerPrefs.SetFloat(PlayerLevelUpgrade, lu);
		PreviewLabs.PlayerPrefs.Flush();
	}

	//0-1: the part of the ads still shown; falls as the defense level rises
	float getDefensePower(int dl)
	{
		return 1f / (1f + 0.1f * dl);
	}

	public void setDefLevel(int dl)
	{
		deflevel = dl;
		defensePower = getDefensePower(dl);
		SaveInt(PlayerDefLevel, dl);
	}

	public void setDefense(int def)
	{
		defense = def;
		SaveInt(PlayerDefense, def);
	}

	public void setCurSelectedGun(int gun)
	{
		curSelectedGun = gun;
		SaveInt(PlayerCurGun, gun);
	}

	public void setCurSelectedMainGun(int gun)
	{
		curSelectedMainGun = gun;
		SaveInt(PlayerCurMainGun, gun);
	}

	public void setCurSelectedSubGun(int gun)
	{
		curSelectedSubGun = gun;
		SaveInt(PlayerCurSubGun, gun);
	}

	public void AddRateCount()
	{
		rateCount++;
		SaveInt(PlayerRateCount, rateCount);
	}

	public void addKillCount(int count)
	{
		killCount += count;
		SaveInt(PlayerKillCount, killCount);
	}

	void addTJ(string mode, bool bWin, int kills, int headshots)
	{
		if (bWin)
		{
			PreviewLabs.PlayerPrefs.SetInt(PlayerWin + mode, PreviewLabs.PlayerPrefs.GetInt(PlayerWin + mode, 0) + 1);
		}
		PreviewLabs.PlayerPrefs.SetInt(PlayerKills + mode, PreviewLabs.PlayerPrefs.GetInt(PlayerKills + mode, 0) + kills);
		PreviewLabs.PlayerPrefs.SetInt(PlayerHeadshots + mode, PreviewLabs.PlayerPrefs.GetInt(PlayerHeadshots + mode, 0) + headshots);
		PreviewLabs.PlayerPrefs.Flush();
	}

	//competitive, per current map
	public void setCTJ(bool bWin, int kills, int headshots)
	{
		addTJ("C" + GameR.mapManager.curMapIndex, bWin, kills, headshots);
	}

	public void setSTJ(bool bWin, int kills, int headshots)
	{
		addTJ("S", bWin, kills, headshots);
	}

	public void setKTJ(bool bWin, int kills, int headshots)
	{
		addTJ("K", bWin, kills, headshots);
	}

	public void setETJ(bool bWin, int kills, int headshots)
	{
		addTJ("E", bWin, kills, headshots);
	}

	//mapNo is 1-based, as curMapIndex
	public void getCTJ(int mapNo)
	{
		CWin = PreviewLabs.PlayerPrefs.GetInt(PlayerWin + "C" + mapNo, 0);
	}
}
