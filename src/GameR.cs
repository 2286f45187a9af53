/*
 * Keeps game-wide static state: current GameState, sound and control settings, and the single
 * instances of the managers and the player. Awake first registers the package and stops if the
 * package check fails. Otherwise it keeps the screen awake and creates each missing manager.
 * Because these are static, they survive scene loads, so only the first Awake creates them.
 * Setting changes are saved through PreviewLabs.PlayerPrefs with an immediate flush, and AddCoins
 * credits coins passed in as text.
 */
using UnityEngine;
using System.Collections;

public class GameR : MonoBehaviour {
	
	public static GameState gameState = GameState.MENU;
	
	public static string codePart="U3";
	#region for setting
	
	public static bool bSound = true;
	
	#endregion
	
	public static float sensitivityValue = 0.65f;
	public static float smoothSpeed = 0.5f;
	
	public static float fov = 30f;
	public static float fovmin = 5f;
	public static float fovmax = 50f;
	
	public static Purchase purchase=null;

	/// <summary>
	/// Shared handle for an asynchronous scene load, assigned by UpgradeTjUI when it starts loading
	/// a map scene.
	/// </summary>
	public static AsyncOperation async;

	public static GameState playBackMenuFrom=GameState.NONE;

	//for sub gun unlock
	public static bool bShowedFirstAd=false;
	public static MapManagerR mapManager=null;
	public static WeaponManagerR weaponManager=null;
	public static PropManagerR propManager=null;
	public static ModeManagerR modeManager=null;
	public static GameManagerR gameManager=null;
	public static GameSoundResR gameSoundRes=null;



	public static string nextSceneName;



	public static System.Collections.Hashtable gameStateHashtable=new System.Collections.Hashtable();

	public static bool bBackGameState=false;

	public static void SetGameState(GameState gs){
		gameState=gs;
	}
	
	
	// Use this for initialization
	void Start () {

	}
	
	/// <summary>
	/// If CheckPackage fails, the method returns before any manager or player is created, so the
	/// static references stay null.
	/// </summary>
	void Awake(){

			GameManager.SetPackage(packageName);
			GameImp gameImp=new GameImp();
			gameImp.SetInterface(gameImp);
			if(!GameManager.CheckPackage())
			{
				return;
			}

		Screen.sleepTimeout=SleepTimeout.NeverSleep;



		// Each manager is created only when null, so scene reloads that run Awake again reuse the
		// existing instances and their loaded state.
		if(mapManager==null){
			mapManager=new MapManagerR();
		}
		if(weaponManager==null){
			weaponManager=new WeaponManagerR();
		}
		if(propManager==null){
			propManager=new PropManagerR();
		}
		if(modeManager==null){
			modeManager=new ModeManagerR();
		}
		// Sensitivity and smooth speed are loaded before GameManagerR is constructed, because its
		// first-launch check reads sensitivityValue. The 0.5 fallback here replaces the field's
		// 0.65 initializer when nothing is stored.
		if(gameManager==null){
			sensitivityValue=0.5f;
			smoothSpeed=0.5f;
			//first init game ,need load playerprefs setting.
			sensitivityValue=PreviewLabs.PlayerPrefs.GetFloat(sensitivityStr,sensitivityValue);
			smoothSpeed=PreviewLabs.PlayerPrefs.GetFloat(smoothSpeedStr,smoothSpeed);

			gameManager=new GameManagerR();
		}

		// Creates and initialises the player once; later Awakes keep the same player.
		if(PlayerRManager.player==null){
			PlayerRManager.player=new PlayerR();
			PlayerRManager.player.initPlayer();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	



	public const string sensitivityStr="sensitivity";

	/// <summary>
	/// Updates the live value and saves it with a flush, so the setting persists across launches.
	/// </summary>
	public static void SetSensitivityValue(float sv){
		sensitivityValue=sv;

		//store.
		PreviewLabs.PlayerPrefs.SetFloat(sensitivityStr,sv);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public const string smoothSpeedStr="smoothSpeed";

	public static void SetSmoothSpeed(float ss){
		smoothSpeed=ss;
		
		//store.
		PreviewLabs.PlayerPrefs.SetFloat(smoothSpeedStr,ss);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void AddCoins(string coins){

		// int.Parse throws on null or non-numeric text, and negative text would subtract coins.
		int coinCount=int.Parse(coins);

		PlayerRManager.player.setCoins(PlayerRManager.player.coins+coinCount);

		ShowMessage.msg.showMsg("Got "+coinCount+" Coins.");

		// The store view is refreshed only while scene index 0 is loaded.
		if(Application.loadedLevel==0){
			Store.storeScript.UpdateStore();
		}
	}
	#region basic

	public const string packageName="com.antiterrorism.shooter.as";

	#endregion

	#region store
	//======================================for store====================================

	public const float myAdPopupDelay = 0.5f;

	#endregion

}
