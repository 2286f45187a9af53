/*
 * Runs the end-of-match flow and its buttons. ShowGameOver stores the end reason that ShowOverWait
 * reads. ShowOverWait puts back trial weapons, records level unlocks on a win and wears down armor
 * and gloves. It then calls ShowQOver, which fills the stat labels, pays coins, schedules the star
 * reveal with Invoke and advances the per-mode level counter on a win. Restart undoes that advance
 * before reloading, while NextLevel keeps it. BackMenu starts a held async load whose progress
 * OnGUI shows during PROGRESS, and CompleteSlider then lets the scene activate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class OverUI : MonoBehaviour {
    /// <summary>
    /// Root of the end-of-match panel. It is hidden in Start, shown by ShowOverPanel, and hidden
    /// again by Restart and NextLevel.
    /// </summary>
    public GameObject qOver;

    public UILabel kills;
    public UILabel headShots;
    public UILabel time;
    public UILabel reward;

    public GameObject levelObj;
    public UILabel level;

    public GameObject nextLevelBtn;
    /// <summary>
    /// Cleared at the start of ShowQOver and set only by EnableBtn.
    /// </summary>
    private bool btnEnable;


    public UILabel result;
    public UILabel mode;
    public WpRecommend2 wpRecommend2;

    public GameObject loading;
    /// <summary>
    /// Set in Start to the live instance, so it is null until this object's Start has run.
    /// </summary>
    public static OverUI overUIScript;

    /// <summary>
    /// Why the match ended, as passed to ShowGameOver; it stays -1 until then. ShowOverWait treats
    /// 1 as time running out.
    /// </summary>
    private int reason = -1;
    private GameObject go1;
    private GameObject go2;
    private GameObject go3;
    public GameObject[] starsParent;

    /// <summary>
    /// Three star objects indexed 0 to 2, toggled by ClearAllStars and star1 to star3.
    /// </summary>
    public GameObject[] stars;
    public GameObject starBg;

    /// <summary>
    /// Scene that BackMenu loads asynchronously. It is static, so a value set anywhere applies to
    /// every instance.
    /// </summary>
    public static string LScene = "UI2";


    /// <summary>
    /// Loading bar, hidden in ShowQOver and shown by ShowProgressUI.
    /// </summary>
    public UISlider slider;
    private static Dictionary<string, int> cg;

    /// <summary>
    /// Hiding the panel here means ShowOverPanel is the only shown path that makes it visible.
    /// </summary>
    void Start () {
        qOver.SetActive(false);
        overUIScript = this;
    }
    /// <summary>
    /// Hides every star so a new result starts from zero before the timed reveals.
    /// </summary>
    private void ClearAllStars() {
        stars[0].SetActive(false);
        stars[1].SetActive(false);
        stars[2].SetActive(false);
    }
    /// <summary>
    /// star1 to star3 are called by name through Invoke in ShowQOver, so renaming them stops the
    /// reveal without any compile error.
    /// </summary>
    public void star1() {
        stars[0].SetActive(true);
    }  
    public void star2() {
        stars[1].SetActive(true);
    } 
    public void star3() {
        stars[2].SetActive(true);
    }

    /// <summary>
    /// Starts loading LScene but holds activation, so the load pauses at 0.9 progress until
    /// CompleteSlider sets allowSceneActivation. The operation is stored in GameR.async because
    /// OnGUI and CompleteSlider read it from there.
    /// </summary>
    IEnumerator loadScene() {
        GameR.async = Application.LoadLevelAsync(LScene);
        GameR.async.allowSceneActivation = false;

        yield return GameR.async;

    }
	void Update () {
	}

    /// <summary>
    /// Dispatches on the name that BtnClick.btnname holds for the clicked button. Names not listed
    /// do nothing.
    /// </summary>
    public void ResponseQOverBtn() {
        // Ignores every button while a scene is loading, so a second click cannot start another
        // load.
        if (GameR.gameState == GameState.PROGRESS) {
            return;
        }
        switch (BtnClick.btnname) {
            case "RestartBtn":
                Restart();
                break;
            case "MenuBtn":
                BackMenu();
                break;
            case "NextLevelBtn":
                NextLevel();
                break;
            case "RateBtn":
                GameManager.RateGame();
                break;
            case "ShareBtn":
                GameManager.ShareOther();
                break;
            case "RankBtn":
                // Map indexes 1 to 4 pick a leaderboard key; any other index leaves it null.
                string currentMapLb = null;
                switch (GameR.mapManager.curMapIndex) {
                    case 1:
                        currentMapLb = "LEADERBOARD_ID_LEVEL_1";
                        break;
                    case 2:
                        currentMapLb = "LEADERBOARD_ID_LEVEL_2";
                        break;
                    case 3:
                        currentMapLb = "LEADERBOARD_ID_LEVEL_3";
                        break;
                    case 4:
                        currentMapLb = "LEADERBOARD_ID_LEVEL_4";
                        break;
                }
                // Submits the sniper level stored for the map, using the map index minus one as
                // the slot, before opening the leaderboards.
                GameManager.submitScore(currentMapLb, GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1));
                GameManager.ShowLeaderboardsRequested();
                break;

            case "MoreBtn":

                // ShowMore is passed as the callback for the full-screen ad.
                AdsManager.ShowFullAds(ShowMore, true);
                break;
            case "GetFreeCoins":
                AdsManager.ShowRewardAds((int)RewardItem.RewardX10Coins, string.Empty + RewardItem.RewardX10Coins);
                break;
            case "WpReco":
                // Acts only when the small recommendation holds a gun: that view is closed and the
                // full WpRecommend view opens with the same gun.
                if (wpRecommend2.curGun != GUNS.NULL) {
                    wpRecommend2.Show(false, GUNS.NULL);
                    WpRecommend.wpRecommendScript.Show(true, wpRecommend2.curGun);
                }
                break;
        }
    }

    /// <summary>
    /// Reloads the current scene and keeps the level advance that ShowQOver made on a win, so the
    /// counter already points to the next level.
    /// </summary>
    void NextLevel() {

        ShowLoading();
        AdsManager.HideBanner();
        // The player object is reached through a static, so its health is reset to 100 before the
        // reload.
        PlayerRManager.player.blood = 100;
        qOver.SetActive(false);
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// StartCoroutine runs loadScene up to its first yield, so GameR.async is set before
    /// ShowProgressUI switches to PROGRESS and OnGUI starts reading it.
    /// </summary>
    void BackMenu() {
        ShowLoading();
        AdsManager.ShowBanner();
        ClearAllStars();
        StartCoroutine(loadScene());
        ShowProgressUI();
    }

    void Restart() {
        ShowLoading();
        AdsManager.HideBanner();
        PlayerRManager.player.blood = 100;
        qOver.SetActive(false);
        // On a win, ShowQOver has already added one to this mode's level counter, so the addition
        // is taken back here to replay the same level. For example, after winning level 3 the
        // counter is 4, and it returns to 3.
        if (GameR.gameManager.bWin) {
            switch (GameR.modeManager.curMode) {
                case GameMode.SniperMode:

                    GangsterManagerS.curSelectLevel--;
                    break;
                case GameMode.BreakBomb:
                    BreakBombModeManager.curSelectLevel--;
                    break;
                case GameMode.HostageRescue:
                    HostageRescueModeManager.curSelectLevel--;
                    break;
                case GameMode.ZombieMode:
                    ZombieQModeManager.curSelectLevel--;
                    break;
                case GameMode.CompetitiveMode:
                default:
                    break;
            }
        }
        Application.LoadLevel(Application.loadedLevel);
    }

    private void ShowLoading() {
        loading.SetActive(true);
    }

    /// <summary>
    /// Callback that AdsManager runs after the full-screen ad opened by MoreBtn.
    /// </summary>
    void ShowMore() {
        AdsManager.ShowAdsLc();
    }
    /// <summary>
    /// Shows the panel and, in the same step, may prompt for a rating.
    /// </summary>
    public void ShowOverPanel() {
        qOver.SetActive(true);
        wpRecommend2.Show(true, GUNS.NULL);
        ShowRateDelay();
    }
    /// <summary>
    /// Fills the result labels, pays the match reward and schedules the star reveal for the current
    /// mode. Each mode's level counter is read before one is added on a win, so the level labels
    /// show the level just played.
    /// </summary>
    void ShowQOver() {
        GameR.gameManager.AddYDCount();

        QDT.qdt.ShowResult(false, false);


        btnEnable = false;
        // Stars are cleared first because the scheduled Invoke calls turn them back on, one second
        // apart.
        ClearAllStars();
        GameR.gameManager.ClearEffect();

        slider.gameObject.SetActive(false);



        if (GameR.gameManager.bWin) {
            starBg.SetActive(true);
        } else {
            GamePlayR.gameSoundResPlay.PlayLost();
            starBg.SetActive(false);
        }
        PlayerRManager.player.addKillCount(GangsterManagerS.gCountKilled_DefaultMode);

        PlayerR player=null;
        switch (GameR.modeManager.curMode) {
            case GameMode.SniperMode:
                kills.text = string.Empty + GangsterManagerS.gCountKilled_DefaultMode;
                headShots.text = string.Empty + GangsterManagerS.headshots;
                // Elapsed seconds since the mode's recorded start, truncated; for example, 95.8
                // seconds shows 95.
                time.text = string.Empty + (int)(Time.time - GangsterManagerS.playTime);
                reward.text = string.Empty + GameManagerR.rewardCoins;
                levelObj.SetActive(true);

                

                player = PlayerRManager.player;
                // Coins are added as soon as the panel fills, on a win or a loss.
                player.setCoins(player.coins + GameManagerR.rewardCoins);
                level.text = "L" + GangsterManagerS.curSelectLevel;

                if (GameR.gameManager.bWin) {
                    // Advanced only on a win. Restart takes the advance back and NextLevel keeps
                    // it.
                    GangsterManagerS.curSelectLevel++;
                }
                break;
            case GameMode.CompetitiveMode:
            case GameMode.KnifeMode:
                kills.text = string.Empty + GangsterQModeManager.killedCount;
                headShots.text = string.Empty + GangsterQModeManager.headshots;
                time.text = string.Empty + (int)(Time.time - GangsterQModeManager.playTime);


                int rewardCoins = GameManagerR.rewardCoins;
                if (GameR.modeManager.curMode == GameMode.CompetitiveMode) {
                    reward.text = string.Empty + rewardCoins;
                    
                    PlayerRManager.player.setCTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
                } else if (GameR.modeManager.curMode == GameMode.SniperMode) {
                    reward.text = string.Empty + rewardCoins;
                    
                    PlayerRManager.player.setSTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
                } else if (GameR.modeManager.curMode == GameMode.KnifeMode ) {
                    reward.text = string.Empty + rewardCoins;
                   
                    PlayerRManager.player.setKTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
                }
                levelObj.SetActive(false);

                PlayerRManager.player.setCoins(PlayerRManager.player.coins + rewardCoins);

                if (GameR.gameManager.bWin) {
                    player = PlayerRManager.player;
                    // The hit ratio decides the stars: above 0.7 gives three, above 0.5 up to 0.7
                    // gives two, and anything else gives one. For example, 8 hits of 10 is 0.8 and
                    // three stars, 6 of 10 is two, and 5 of 10 is one because 0.5 is not above
                    // 0.5.
                    float score = (float)player.shoothited / (float)player.shootCount;
                    if (score > 0.7f) {
                        // Each star appears one second after the previous one, and ShowCBtn runs
                        // one second after the last star.
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("star3", 3);
                        Invoke("ShowCBtn", 4);
                    } else if (score <= 0.7f && score > 0.5f) {
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("ShowCBtn", 3);
                    } else {
                        Invoke("star1", 1);
                        Invoke("ShowCBtn", 2);
                    }
                } else {
                    // On a loss no star is shown; only ShowCBtn is scheduled, after one second.
                    Invoke("ShowCBtn", 1);
                }
                break;
            case GameMode.ZombieMode:
                kills.text = string.Empty + ZombieQModeManager.killedCount;
                headShots.text = string.Empty + ZombieQModeManager.headshots;
                time.text = string.Empty + (int)(Time.time - ZombieQModeManager.playTime);
                reward.text = string.Empty + GameManagerR.rewardCoins;
                levelObj.SetActive(true);



                player = PlayerRManager.player;
                player.setCoins(player.coins + GameManagerR.rewardCoins);
                level.text = "L:" + ZombieQModeManager.curSelectLevel;

                if (GameR.gameManager.bWin) {
                    float score = (float)player.shoothited / (float)player.shootCount;
                    Debug.Log(player.shoothited);
                    Debug.Log(player.shootCount);
                    // starvalue matches the number of stars scheduled below, so that number can be
                    // saved.
                    int starvalue = 0;
                    Debug.Log("score:" + score);
                    if (score > 0.7f) {
                        starvalue = 3;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("star3", 3);
                        Invoke("ShowCBtn", 4);
                    } else if (score <= 0.7f && score > 0.5f) {
                        starvalue = 2;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("ShowCBtn", 3);
                    } else {
                        starvalue = 1;
                        Invoke("star1", 1);
                        Invoke("ShowCBtn", 2);
                    }

                    // The saved star count for this mode, map slot and level is only raised here.
                    // For example, a stored 3 stays when this run earns 2.
                    int oldStars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, ZombieQModeManager.curSelectLevel);
                    if (starvalue > oldStars) {
                        GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, ZombieQModeManager.curSelectLevel, starvalue);
                    }
                    // Advanced after the stars are saved, so the record is kept under the level
                    // just played.
                    ZombieQModeManager.curSelectLevel++;
                } else {
                    Invoke("ShowCBtn", 1);
                }

                break;

            case GameMode.EliteMode:
                kills.text = string.Empty + EliteQModeManager.killedCount;
                headShots.text =   string.Empty+EliteQModeManager.headshots;
                time.text = string.Empty + (int)(Time.time - EliteQModeManager.playTime);
                reward.text = string.Empty + GameManagerR.rewardCoins;
                levelObj.SetActive(false);

                // Elite mode pays coins and records the result, but it shows no level and no
                // stars.
                PlayerRManager.player.setCoins(PlayerRManager.player.coins + GameManagerR.rewardCoins);
                PlayerRManager.player.setETJ(GameR.gameManager.bWin, EliteQModeManager.killedCount, EliteQModeManager.headshots);

                Invoke("ShowCBtn", 1);
                break;
            case GameMode.BreakBomb:
                kills.text = string.Empty + BreakBombModeManager.killedCount;
                headShots.text =  string.Empty + BreakBombModeManager.headshots;
                time.text =string.Empty + (int)(Time.time - BreakBombModeManager.playTime);
                reward.text = string.Empty + GameManagerR.rewardCoins;

                levelObj.SetActive(true);



                player = PlayerRManager.player;
                player.setCoins(player.coins + GameManagerR.rewardCoins);
                level.text = "L" + BreakBombModeManager.curSelectLevel;

                if (GameR.gameManager.bWin) {
                    float score = (float)player.shoothited / (float)player.shootCount;
                    Debug.Log(player.shoothited);
                    Debug.Log(player.shootCount);
                    int starvalue = 0;
                    Debug.Log("score:" + score);
                    // In this mode a win with no hits, which includes firing no shot, earns three
                    // stars.
                    if (score > 0.7f  || player.shoothited == 0 ) {
                        starvalue = 3;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("star3", 3);
                        Invoke("ShowCBtn", 4);
                    } else if (score <= 0.7f && score > 0.5f) {
                        starvalue = 2;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("ShowCBtn", 3);
                    } else {
                        starvalue = 1;
                        Invoke("star1", 1);
                        Invoke("ShowCBtn", 2);
                    }

                    int oldStars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex-1, BreakBombModeManager.curSelectLevel);
                    if (starvalue > oldStars) {
                        GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex-1, BreakBombModeManager.curSelectLevel, starvalue);
                    }
                    BreakBombModeManager.curSelectLevel++;
                } else {
                    Invoke("ShowCBtn", 1);
                }
                break;
            case GameMode.HostageRescue:
                kills.text = string.Empty + HostageRescueModeManager.killedCount;
                headShots.text = string.Empty + HostageRescueModeManager.headshots;
                time.text =  string.Empty + (int)(Time.time - HostageRescueModeManager.playTime);
                reward.text =string.Empty+GameManagerR.rewardCoins;

                levelObj.SetActive(true);



                player = PlayerRManager.player;
                player.setCoins(player.coins + GameManagerR.rewardCoins);
                level.text = "L"+HostageRescueModeManager.curSelectLevel;

                if (GameR.gameManager.bWin) {
                    float score = (float)player.shoothited / (float)player.shootCount;
                    Debug.Log(player.shoothited);
                    Debug.Log(player.shootCount);
                    int starvalue = 0;
                    Debug.Log("score:" + score);
                    // Same rule as bomb mode: a win with no hits earns three stars.
                    if (score > 0.7f || player.shoothited == 0) {
                        starvalue = 3;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("star3", 3);
                        Invoke("ShowCBtn", 4);
                    } else if (score <= 0.7f && score > 0.5f) {
                        starvalue = 2;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("ShowCBtn", 3);
                    } else {
                        starvalue = 1;
                        Invoke("star1", 1);
                        Invoke("ShowCBtn", 2);
                    }

                    int oldStars = GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1, HostageRescueModeManager.curSelectLevel);
                    if (starvalue > oldStars) {
                        GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1, HostageRescueModeManager.curSelectLevel, starvalue);
                    }
                    HostageRescueModeManager.curSelectLevel++;
                } else {
                    Invoke("ShowCBtn", 1);
                }
                break;
        }

        // Hides the in-match UI once the result is filled.
        PlayUI.playUIScript.ShowPlay(false);
    }

    void EnableBtn() {
        btnEnable = true;
    }
    /// <summary>
    /// Prompts for a rating at two points at most: the first from the third match on, and the
    /// second from the sixth. Once rateCount is above 1, no prompt is shown.
    /// </summary>
    private void ShowRateDelay() {
        if (PlayerRManager.player.rateCount == 0 && GameR.gameManager.PlayCount >= 3) {
            PlayRateFps1.playRateScript.ShowPlayRate();
            PlayerRManager.player.AddRateCount();
        } else if (PlayerRManager.player.rateCount == 1 && GameR.gameManager.PlayCount >= 6) {
            PlayRateFps1.playRateScript.ShowPlayRate();
            PlayerRManager.player.AddRateCount();
        }
    }

    /// <summary>
    /// Entry point when a match ends. It counts the match toward the rating prompt, stores the
    /// reason that ShowOverWait reads, and hands the result to OverResultUI.
    /// </summary>
    public void ShowGameOver(int endReason) {
        AudioManager.Instance.PlayMenu();
        GameR.gameManager.PlayCount++;
        reason = endReason;
        GameR.SetGameState(GameState.QGAMEOVER);
        PlayUI.playUIScript.ShowPlay(false);
        DefenseUI.result = GameR.gameManager.bWin ? 0 : 1;//0,win//1,lose
        OverResultUI.overResultUIScript.Show(true, GameR.gameManager.bWin, reason);

    }
    public void ShowContinue() {
        ContinueUI.continueUIScript.ShowContinue(true);

    }

    /// <summary>
    /// Builds the final result: it restores trial weapons, records level unlocks, wears down armor
    /// and gloves, then calls ShowQOver.
    /// </summary>
    public void ShowOverWait() {
        // A selected sub gun that is not active is put back to WpRecommend.preSubGun, and its
        // ad-watch count is reset to 0.
        if (!GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedSubGun()).active) {
            GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedSubGun()).tryGunWatchedAds = 0;
            GameR.weaponManager.EquipeGun((int)WpRecommend.preSubGun);
            PlayerRManager.player.setCurSelectedGun((int)WpRecommend.preSubGun);

        }
        // The main gun gets the same treatment and is restored to WpRecommend.preMainGun.
        if (!GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedMainGun()).active) {
            GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedMainGun()).tryGunWatchedAds = 0;
            GameR.weaponManager.EquipeGun((int)WpRecommend.preMainGun);
            PlayerRManager.player.setCurSelectedGun(GameR.weaponManager.getCurSelectedSubGun());

        }
        GameR.SetGameState(GameState.QGAMEOVER);

        if (GameR.gameManager.bWin) {

            result.text = "YOU WIN!";
            result.color = Color.green;
            int max;
            // Unlocks run before ShowQOver advances curSelectLevel, so they compare the level just
            // played. For example, winning level 3 while the stored max is 3 raises it to 4, and
            // replaying level 2 leaves it at 3.
            switch (GameR.modeManager.curMode) {
                case GameMode.SniperMode:
                    max = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
                    if (GangsterManagerS.curSelectLevel >= max) {
                        GameR.modeManager.setSniperModeLevel(GameR.mapManager.curMapIndex - 1, max + 1);
                    }
                    levelObj.SetActive(true);
                    level.text = "L" + GangsterManagerS.curSelectLevel;
                    nextLevelBtn.SetActive(true);
                    break;
                case GameMode.BreakBomb:
                    max = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
                    if (BreakBombModeManager.curSelectLevel >= max) {
                        GameR.modeManager.setBombBreakModeLevel(GameR.mapManager.curMapIndex - 1, max + 1);
                    }
                    levelObj.SetActive(true);
                    level.text = "L" + BreakBombModeManager.curSelectLevel;
                    nextLevelBtn.SetActive(true);
                    break;
                case GameMode.HostageRescue:
                    max = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
                    if (HostageRescueModeManager.curSelectLevel >= max) {
                        GameR.modeManager.setHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1, max + 1);
                    }
                    levelObj.SetActive(true);
                    level.text = "L" + HostageRescueModeManager.curSelectLevel;
                    nextLevelBtn.SetActive(true);
                    break;
                case GameMode.CompetitiveMode:
                    levelObj.SetActive(false);
                    nextLevelBtn.SetActive(false);
                    break;
                case GameMode.ZombieMode:
                    // Zombie levels use one stored value rather than one per map, and it becomes
                    // the played level plus one.
                    if (ZombieQModeManager.curSelectLevel >= GameR.modeManager.zombieModeLevel) {
                        GameR.modeManager.SetZombieModeLevel(ZombieQModeManager.curSelectLevel + 1);
                    }
                    break;
                default:
                    levelObj.SetActive(false);
                    nextLevelBtn.SetActive(false);
                    break;
            }
        } else {
            // Reason 1 from ShowGameOver shows that time ran out; any other losing reason shows a
            // general failure.
            if (reason == 1) {
                result.text = "TIME UP";
                result.color = Color.red;
            } else {
                result.text = "YOU FAIL";
                result.color = Color.gray;
            }

            nextLevelBtn.SetActive(false);
        }

        //防御道具
        PropR armor = GameR.propManager.getCurSelectedArmor();
        // Each match end wears the selected armor by one point of damage while it has any count
        // left, and reaching zero uses one up. For example, damage 1 and count 2 become damage 0
        // and count 1.
        if (armor.getCount() > 0) {
            armor.setDamage(armor.getDamage() - 1, false);
            if (armor.getDamage() <= 0) {
                armor.setCount(armor.getCount() - 1, false);
            }
            Debug.Log("armor.getDamage():" + armor.getDamage());
        }
        // Gloves wear the same way as armor.
        PropR gloves = GameR.propManager.getCurSelectedGloves();
        if (gloves.getCount() > 0) {
            gloves.setDamage(gloves.getDamage() - 1, false);
            if (gloves.getDamage() <= 0) {
                gloves.setCount(gloves.getCount() - 1, false);
            }
            Debug.Log("gloves.getDamage():" + gloves.getDamage());
        }


        // ShowQOver must come after the unlock checks above, because it advances the level
        // counters on a win.
        ShowQOver();
        if (GameR.gameManager.bWin) {
            ShowOverPanel();
        } else {
            ShowOverPanel();
        }
        AdsManager.ShowBanner();

    }


    void ShowCBtn() {
    }
   


    /// <summary>
    /// While a scene loads, the slider follows the load progress. With activation held, progress
    /// stops at 0.9, so reaching it fills the bar, and a tenth of a second later CompleteSlider
    /// lets the scene activate.
    /// </summary>
    void OnGUI() {
        if (GameR.gameState == GameState.PROGRESS) {
            slider.value = GameR.async.progress;
            if (GameR.async.progress >= 0.9f || GameR.async.isDone) {
                Invoke("CompleteSlider", 0.1f);
                slider.value = 1;
            }
        }
    }
    public void CompleteSlider() {
        GameR.async.allowSceneActivation = true;
    }

    /// <summary>
    /// Entering PROGRESS makes OnGUI drive the slider and makes ResponseQOverBtn ignore clicks.
    /// </summary>
    public void ShowProgressUI() {
        GameR.SetGameState(GameState.PROGRESS);
        slider.gameObject.SetActive(true);
    }
    /// <summary>
    /// Pays five times the match reward and shows how many coins were added; for example, a reward
    /// of 40 adds 200.
    /// </summary>
    public void Reward() {
        PlayerRManager.player.setCoins(PlayerRManager.player.coins + GameManagerR.rewardCoins * 5);
        GetMsg.getMsgScript.Show(true, Good.Coin, GameManagerR.rewardCoins * 5);
    }

}
