/*
 * Tracks the current game mode, which purchasable modes are unlocked, and per-mode, per-map level
 * and star progress stored in PlayerPrefs. The constructor loads the unlock flags and the zombie
 * level through initMode. Level and star keys join a prefix with the map's name from
 * GameR.mapManager, so map names form part of each save key. Raising the zombie or sniper level
 * also activates maps through MapManagerR. CreateModeRoles hands spawning for the current mode to
 * that mode's manager.
 */
using PreviewLabs;

public class ModeManagerR {

    /// <summary>
    /// Only knife and sniper modes have unlock flags, and initMode loads both.
    /// </summary>
    private bool sniperModeActive;

    private bool knifeModeActive;

    public const string ModeActive = "mode.active";

    public const string ZombieModeLevel = "ZombieModeLevel";

    public const string ZombieModeStars = "ZombieModeStars"; 

    public const string BombBreakModeLevel = "BombBreakModeLevel";

    public const string HostageRescueModeLevel = "HostageRescueModeLevel";

    public const string SniperModeLevel = "SniperModeLevel"; 

    public const string BombBreakModeStars = "BombBreakModeStars";

    public const string HostageRescueModeStars = "HostageRescueModeStars";

    public const string SniperModeStars = "SniperModeLevelStars";

    /// <summary>
    /// CreateModeRoles uses this mode. It starts as SniperMode until setCurMode changes it.
    /// </summary>
    public GameMode curMode = GameMode.SniperMode;

    private int zombieModeLeveltmp=1;

    /// <summary>
    /// The backing field holds the value minus 8943 and the getter adds it back, so callers see
    /// what they set. For example, setting 5 stores -8938 and reads back as 5.
    /// </summary>
    public int zombieModeLevel {  set{this.zombieModeLeveltmp=value-8943;   } get { return zombieModeLeveltmp+8943; } }

    public ModeManagerR()
    {
        initMode();
    }

    public void setCurMode(GameMode gm)
    {
        curMode = gm;
    }

    public GameMode getCurMode()
    {
        return curMode;
    }

    /// <summary>
    /// Only knife and sniper modes have a price; every other mode returns 0.
    /// </summary>
    public int getModePrice(GameMode gm)
    {
        switch (gm)
        {
            case GameMode.KnifeMode:
                return 20000;
            case GameMode.SniperMode:
                return 18000;
            default:
                return 0;
        }
    }

    public bool getModeActive(GameMode gm)
    {
        switch (gm)
        {
            case GameMode.KnifeMode:
                return this.knifeModeActive;
            case GameMode.SniperMode:
                return this.sniperModeActive;
            default:
                return false;
        }
    }

    /// <summary>
    /// The enum name is joined to the key, giving for example mode.activeKnifeMode. For modes other
    /// than knife and sniper no in-memory flag changes, but the key is still saved as true.
    /// </summary>
    public void setModeActive(GameMode gm)
    {
        switch (gm)
        {
            case GameMode.KnifeMode:
                this.knifeModeActive = true;
                break;
            case GameMode.SniperMode:
                this.sniperModeActive = true;
                break;
        }

        PlayerPrefs.SetBool(ModeActive + gm, true);
        PlayerPrefs.Flush();
    }

    /// <summary>
    /// Saves the raw level, then unlocks maps 1 to 4 at levels 10, 20, 30 and 40. For example,
    /// level 25 activates maps 1 and 2, and MapR saves each Active change.
    /// </summary>
    public void SetZombieModeLevel(int zml)
    {
        this.zombieModeLevel = zml;
        PlayerPrefs.SetInt(ZombieModeLevel, zml);
        PlayerPrefs.Flush();
        MapR map;
        if (this.zombieModeLevel >= 10)
        {
             map = GameR.mapManager.GetMapByIndex(1);
            if (!map.Active)
            {
                map.Active = true;                
            }
        }
        if (this.zombieModeLevel >= 20)
        {
            map = GameR.mapManager.GetMapByIndex(2);
            if (!map.Active)
            {
                map.Active = true;
            }
        }
        if (this.zombieModeLevel >= 30)
        {
            map = GameR.mapManager.GetMapByIndex(3);
            if (!map.Active)
            {
                map.Active = true;
            }
        }
        if (this.zombieModeLevel >= 40)
        {
            map = GameR.mapManager.GetMapByIndex(4);
            if (!map.Active)
            {
                map.Active = true;
            }
        }
    }

    /// <summary>
    /// Only bomb and hostage modes save stars, keyed by prefix, map name and level, for example
    /// BombBreakModeStars + Sea Fortress + 3. Other modes are ignored.
    /// </summary>
    public void setStars(GameMode gameMode, int mapIndex, int level, int stars)
    {
        switch (gameMode)
        {
            case GameMode.BreakBomb:
                PlayerPrefs.SetInt(BombBreakModeStars+GameR.mapManager.GetMapByIndex(mapIndex).name+""+level, stars);
                PlayerPrefs.Flush();
                break;
            case GameMode.HostageRescue:
                PlayerPrefs.SetInt(HostageRescueModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + "" + level, stars);
                PlayerPrefs.Flush();
                break;
        }
    }

    /// <summary>
    /// Entries that were never saved, and modes other than bomb and hostage, read as 0.
    /// </summary>
    public int getStars(GameMode gameMode, int mapIndex, int level)
    {
        switch (gameMode)
        {
            case GameMode.BreakBomb:
               return  PlayerPrefs.GetInt(BombBreakModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + "" + level, 0);
            case GameMode.HostageRescue:
               return PlayerPrefs.GetInt(HostageRescueModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + "" + level, 0);
            default:
                return 0;
        }
    }

    public void initMode()
    {
        this.knifeModeActive = PlayerPrefs.GetBool(ModeActive + GameMode.KnifeMode, false);
        this.sniperModeActive = PlayerPrefs.GetBool(ModeActive + GameMode.SniperMode, false);
        this.zombieModeLevel = PlayerPrefs.GetInt(ZombieModeLevel, 1);
    }
    /// <summary>
    /// A level that was never saved reads as 1, the same default as the zombie level.
    /// </summary>
    public int getBombBreakModeLevel(int mapindex)
    {

       return   PlayerPrefs.GetInt(BombBreakModeLevel+GameR.mapManager.GetMapByIndex(mapindex).name, 1);
    }
    public int getSniperModeLevel(int mapindex)
    {

        return PlayerPrefs.GetInt(SniperModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, 1);
    }
    public void setBombBreakModeLevel(int mapindex,int level)
    {
        PlayerPrefs.SetInt(BombBreakModeLevel  + GameR.mapManager.GetMapByIndex(mapindex).name, level);
    }
    public int getHostageRescueModeLevel(int mapindex)
    {
        return PlayerPrefs.GetInt(HostageRescueModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, 1); 
    }
    public void setHostageRescueModeLevel(int mapindex,int level)
    {
       PlayerPrefs.SetInt(HostageRescueModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, level); 
    }
    /// <summary>
    /// Checks map unlocks against the new level before saving it, so sniper progress past a map's
    /// passedLevel activates that map.
    /// </summary>
    public void setSniperModeLevel(int mapindex, int level)
    {
        GameR.mapManager.CheckUnlockMap(level);
        PlayerPrefs.SetInt(SniperModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, level);
    }
    /// <summary>
    /// Sends spawning to the manager for the current mode. Knife mode first equips the weapon
    /// manager's selected sub gun, then spawns the same way competitive mode does. Modes not listed
    /// here do nothing.
    /// </summary>
    public void CreateModeRoles()
    {
        switch (this.curMode)
        {
            case GameMode.ZombieMode:
                ZombieQModeManager.zombieQModeManager.CreateQZombies();
                break;
            case GameMode.CompetitiveMode:
                GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
                break;
            case GameMode.KnifeMode:
                PlayerRManager.player.setCurSelectedGun(GameR.weaponManager.getCurSelectedSubGun());
                GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
                break;
            case GameMode.EliteMode:
                EliteQModeManager.eliteQModeManager.CreateQGAndZ();
                break;
            case GameMode.HostageRescue:
                HostageRescueModeManager.hostageRescueModeManager.CreateQGangsters();
                break;
            case GameMode.BreakBomb:
                BreakBombModeManager.breakBombModeManager.CreateQGangsters();
                break;
            case GameMode.SniperMode:
              GangsterManagerS.gangsterManagerScript.makeGangsters();
                break;

        }
    }
}
