/*
 * Prepares a play session. Awake resets the player's health and shot counters, caches scene
 * components from the object tagged Games into static fields for other code, and picks which guns
 * to equip from the play count. Start then hands the prefab arrays from GameResR to the weapon,
 * map and prop managers once and starts the game.
 */
using UnityEngine;
public class GamePlayR : MonoBehaviour
{
    /// <summary>
    /// Static so other scripts reach these components without their own lookups; they are
    /// overwritten each time an instance wakes.
    /// </summary>
    public static GameResR gameRes;
    public static MoveR move;
    public static EffectsManagerR effectsManager;
    public static ArmR arm;
    public static GameSoundResPlayR gameSoundResPlay=null;

    bool bStartGame;
    bool bPrefabsSet;

    // Use this for initialization
    void Awake()
    {
        PlayerRManager.player.blood = 100;
        PlayerRManager.player.shootCount = PlayerRManager.player.shoothited = 0;

        // FindGameObjectWithTag returns one tagged object, so all five components must sit on that
        // same object.
        gameSoundResPlay = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResPlayR>();


        gameRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameResR>();
        move = GameObject.FindGameObjectWithTag("Games").GetComponent<MoveR>();
        effectsManager = GameObject.FindGameObjectWithTag("Games").GetComponent<EffectsManagerR>();
        arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();

        // Play counts 0 and 1 equip the same two guns in opposite order, and only when the current
        // gun is one of them. From the third session on, the stored selection is reapplied, or for
        // the bomb its sub-gun is equipped.
        if (GameR.gameManager.PlayCount == 0)
        {
            if (GameR.weaponManager.getCurSelectedGun() == (int)GUNS.M16
                || GameR.weaponManager.getCurSelectedGun() == (int)GUNS.deagle)
            {
                GameR.weaponManager.EquipeGun((int)GUNS.M16);
                GameR.weaponManager.EquipeGun((int)GUNS.deagle);
            }
        }
        else if (GameR.gameManager.PlayCount == 1)
        {
            if (GameR.weaponManager.getCurSelectedGun() == (int)GUNS.M16
                || GameR.weaponManager.getCurSelectedGun() == (int)GUNS.deagle)
            {
                GameR.weaponManager.EquipeGun((int)GUNS.deagle);
                GameR.weaponManager.EquipeGun((int)GUNS.M16);
            }
        }
        else
        {
            int curGun = PlayerRManager.player.curSelectedGun;

            if (curGun == Weapon.WEAPON_BOMB)
            {
                GameR.weaponManager.EquipeGun(GameR.weaponManager.getCurSelectedSubGun());
            }
            else
            {
                PlayerRManager.player.setCurSelectedGun(curGun);
            }
        }
    }

    void Start()
    {
        // bPrefabsSet guards against pushing prefabs twice, and bStartGame is raised only here, so
        // StartGame runs only in the Start that set the prefabs; with no weapon manager nothing
        // happens.
        if (GameR.weaponManager != null && !bPrefabsSet)
        {

            GameR.weaponManager.SetWeaponsPref(gameRes.weapons);
            GameR.mapManager.setMapsPref(gameRes.maps);
            GameR.propManager.SetDecoyPref(gameRes.decoy);

            bPrefabsSet = true;
            bStartGame = true;
        }
        if (bStartGame)
        {
            bStartGame = false;
            DefenseUI.result = -1;
            GameR.gameManager.StartGame();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
