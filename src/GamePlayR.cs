using UnityEngine;
public class GamePlayR : MonoBehaviour
{
    public static GameResR gameRes;
    public static MoveR move;
    public static EffectsManagerR effectsManager;
    public static ArmR arm;
    public static GameSoundResPlayR gameSoundResPlay=null;

    bool bStartGame;
    bool bGame;

    // Use this for initialization
    void Awake()
    {
        PlayerRManager.player.blood = 100;
        PlayerRManager.player.shootCount = PlayerRManager.player.shoothited = 0;

        gameSoundResPlay = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResPlayR>();


        gameRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameResR>();
        move = GameObject.FindGameObjectWithTag("Games").GetComponent<MoveR>();
        effectsManager = GameObject.FindGameObjectWithTag("Games").GetComponent<EffectsManagerR>();
        arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();

        if (GameR.gameManager.PlayCount == 0)
        {
            if (GameR.weaponManager.getCurSelectedGun() == 0
                || GameR.weaponManager.getCurSelectedGun() == 7)
            {
                GameR.weaponManager.EquipeGun(0);
                GameR.weaponManager.EquipeGun(7);
            }
        }
        else if (GameR.gameManager.PlayCount == 1)
        {
            if (GameR.weaponManager.getCurSelectedGun() == 0
                || GameR.weaponManager.getCurSelectedGun() == 7)
            {
                GameR.weaponManager.EquipeGun(7);
                GameR.weaponManager.EquipeGun(0);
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
        if (GameR.weaponManager != null && !bGame)
        {

            GameR.weaponManager.SetWeaponsPref(gameRes.weapons);
            GameR.mapManager.setMapsRref(gameRes.maps);
            GameR.propManager.SetDecoyPref(gameRes.decoy);

            bGame = true;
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
