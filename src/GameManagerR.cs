/*
 * Holds in-game flags and saved player progress, and sets up each new match. The constructor reads
 * every saved field from PreviewLabs.PlayerPrefs, supplying its own default where it passes one.
 * Each property setter updates the cached field, writes the value back and flushes at once, so a
 * change survives even if the app quits right after. StartGame clears leftover objects and then
 * builds the match: map, mode roles, equipped gun, player blood, arm size and play UI. GameR.Awake
 * constructs this class only after loading the sensitivity setting, which the first-launch check
 * in the constructor reads.
 */
using UnityEngine;

public class GameManagerR {
	public bool bGameOver = false;

	public bool bWin = false;
	
	/// <summary>
	/// The stored key is the literal value, not the constant's name, so the two must not be
	/// confused when reading saves elsewhere.
	/// </summary>
	public const string STARTED_GAME = "STARTED_GAME2";
	public bool bStartedGame=false;
	
	public GameObject gui;
	

	public const string YDSTR="YDSTR";
	/// <summary>
	/// Counter persisted under YDSTR; AddYDCount stops saving it once it reaches 8.
	/// </summary>
	public int ydcount=0;
	/// <summary>
	/// Static, so it is shared across scenes; StartGame resets it to 0 for each match.
	/// </summary>
	public static int rewardCoins=0;
	public const string PLAY_COUNT="PLAYER_COUNT";
	private int playCount = 0;
	public const string GUIDE_PLAY_STR="GUIDE_PLAY_STR";
	private bool guidePlay = true;
	public const string GUIDED_PLAY_STEP_STR="GUIDED_PLAY_STEP_STR";
	private int guidedPlayStep=0;

	public const string GUIDE_MENU_STR="GUIDE_MENU_STR";
	
	private bool guideMenu = true;
	
	public const string GUIDED_MENU_STEP_STR="GUIDED_MENU_STEP_STR";
	private int guidedMenuStep=0;

	public const string BOOL_START_GIFT="BOOL_START_GIFT";
	
	private bool bStartGift = false;

	public const string BOOL_RECOMMAND_WP="BOOL_RECOMMAND_WP";

	private bool bRecommandWp = false;
	
	public GameManagerR(){
		ydcount=PreviewLabs.PlayerPrefs.GetInt(YDSTR,0);
		

		
		guidePlay=PreviewLabs.PlayerPrefs.GetBool(GUIDE_PLAY_STR,true);
		guidedPlayStep=PreviewLabs.PlayerPrefs.GetInt(GUIDED_PLAY_STEP_STR,0);

		guideMenu=PreviewLabs.PlayerPrefs.GetBool(GUIDE_MENU_STR,true);
		guidedMenuStep=PreviewLabs.PlayerPrefs.GetInt(GUIDED_MENU_STEP_STR,0);

		
		// The stored key is "PLAYER_COUNT", the constant's value, and no default is passed here,
		// unlike the other reads.
		playCount=PreviewLabs.PlayerPrefs.GetInt(PLAY_COUNT);
		
		bStartGift=PreviewLabs.PlayerPrefs.GetBool(BOOL_START_GIFT,false);
		bRecommandWp=PreviewLabs.PlayerPrefs.GetBool(BOOL_RECOMMAND_WP,false);

		bStartedGame=PreviewLabs.PlayerPrefs.GetBool(STARTED_GAME,false);
		
		// Runs only while the first-launch flag is unset. A stored sensitivity below 0.2 is raised
		// to 0.5 through SetSensitivityValue, which also saves and flushes it. The flag is then
		// set so later launches skip this block.
		if(!bStartedGame){
			
			if(GameR.sensitivityValue<0.2){
				GameR.SetSensitivityValue(0.5f);
			}
			PreviewLabs.PlayerPrefs.SetBool(STARTED_GAME, true);
			
		}
	}

	/// <summary>
	/// Same pattern as the properties below: the getter returns the value cached by the
	/// constructor, and the setter saves and flushes on every assignment.
	/// </summary>
	public bool BRecommandWp
	{
		get {
			return bRecommandWp;
		}
		set {
			bRecommandWp = value;
			PreviewLabs.PlayerPrefs.SetBool(BOOL_RECOMMAND_WP,value);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}

	public bool BStartGift
	{
		get {
			return bStartGift;
		}
		set {
			bStartGift = value;
			PreviewLabs.PlayerPrefs.SetBool(BOOL_START_GIFT,value);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}

	//============================
	public bool GuideMenu
	{
		get {
			return guideMenu;
		}
		set {
			guideMenu = value;
			PreviewLabs.PlayerPrefs.SetBool(GUIDE_MENU_STR,value);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	public int GuidedMenuStep
	{
		get {
			return guidedMenuStep;
		}
		set {
			guidedMenuStep = value;
			PreviewLabs.PlayerPrefs.SetInt(GUIDED_MENU_STEP_STR,value);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}

	public bool GuidePlay
	{
		get {
			return guidePlay;
		}
		set {
			guidePlay = value;
			PreviewLabs.PlayerPrefs.SetBool(GUIDE_PLAY_STR,value);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	
	public int GuidedPlayStep
	{
		get {
			return guidedPlayStep;
		}
		set {
			guidedPlayStep = value;
			PreviewLabs.PlayerPrefs.SetInt(GUIDED_PLAY_STEP_STR,value);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	
	public int PlayCount
	{
		get {
			return playCount;
		}
		set {
			playCount = value;
			PreviewLabs.PlayerPrefs.SetInt(PLAY_COUNT,value);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	
	/// <summary>
	/// The counter always rises in memory but is saved only while it is below 8. From 7 it becomes
	/// 8 in memory and returns, so the stored value stays at 7 and the next launch loads 7 again.
	/// </summary>
	public void AddYDCount(){
		ydcount++;
		if(ydcount>=8){
			return ;
		}
		PreviewLabs.PlayerPrefs.SetInt(YDSTR,ydcount);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	// Use this for initialization
	public void StartGame () {

		rewardCoins=0;

		// Cleanup runs before CreateMap, so enemies, pickups and live grenades from the previous
		// match do not carry over into the new one.
		ClearAll();
		ClearEffect();
		
		//create map..
		GameR.mapManager.CreateMap();
		GameR.modeManager.CreateModeRoles();

		//equip gun
		GameR.weaponManager.EquipeCurSelectedGun();

		Debug.Log("GameR.weaponManager.getCurSelectedGun:"+GameR.weaponManager.getCurSelectedGun());
		//set blood,player initial blood maybe 100,but with a new armor blood maybe 100+a*40,how show to player.


		PlayerR player=PlayerRManager.GetPlayer();

		//set player blood
		if( GameR.propManager.getCurSelectedArmorCount()>0){
			// Armor adds its power on top of the base 100; for example, armor with power 40 gives
			// 140 blood.
			player.setBlood(100+GameR.propManager.getCurSelectedArmor().getPower());
		}else{
			player.setBlood(100);
		}

		//set ArmR.lsize
		int glovesCount=GameR.propManager.getCurSelectedGlovesCount();
		if(glovesCount>0){
			PropR gloves=GameR.propManager.getCurSelectedGloves();
			// Arm size comes from the gloves' power scaled by the horizontal GUI scale, or 20
			// times that scale when no gloves are selected.
			ArmR.lSize=gloves.power*AdjustGui.xScale;
		}else{
			ArmR.lSize=20f*AdjustGui.xScale;
		}

		// Zombie mode adds a defense bonus based on player level and selected level. It then shows
		// the kill target with "$" replaced by the sum of boss, ordinary and medium-boss counts;
		// for example, 1+20+3 gives 24.
		if(GameR.modeManager.curMode==GameMode.ZombieMode){
			player.setBlood(player.blood+NumericalZombieModeManager.getPlayerDefense(player.level,ZombieQModeManager.curSelectLevel));

			//show msg
			ShowMessage.msg.showMsg(GameStringR.needKill.Replace("$",""+(NumericalZombieModeManager.getEnemyCountBoss(ZombieQModeManager.curSelectLevel)
				+NumericalZombieModeManager.getEnemyCountUnBoss(ZombieQModeManager.curSelectLevel)
				+NumericalZombieModeManager.getEnemyCountMediumBoss(ZombieQModeManager.curSelectLevel))));
		}

		Debug.Log("player blood:"+player.blood);

		// Resets the game-over flag left set by the previous match before the play UI is shown.
		bGameOver = false;
		//show play ui...
		PlayUI.playUIScript.ShowPlay(true);

		Debug.Log("player.curSelectedGun"+player.curSelectedGun);
		Debug.Log("player.curSelectedMainGun"+player.curSelectedMainGun);
		Debug.Log("player.curSelectedSubGun"+player.curSelectedSubGun);

		RenderSettings.skybox=GamePlayR.gameRes.skybox1;
	}

	//clear the grenades and missile which have not exploded!
	public void ClearEffect(){
		// FindGameObjectsWithTag returns only active objects, and Object.Destroy removes them at
		// the end of the frame, not at once.
		GameObject[] gos=GameObject.FindGameObjectsWithTag("EF");
		foreach(GameObject go in gos){
			Object.Destroy(go.gameObject);
		}
		gos=GameObject.FindGameObjectsWithTag("Egg");
		foreach(GameObject egg in gos){
			Object.Destroy(egg.gameObject);
		}
	}
	
	public void ClearMap(){
		// Removes every active object tagged "MAP".
		GameObject[] gos=GameObject.FindGameObjectsWithTag("MAP");
		foreach(GameObject go in gos){
			Object.Destroy(go.gameObject);
		}
	}
	
	public void ClearAll(){
		// Destroys gangsters, zombies, their death objects and medical pickups, covering both game
		// modes.
		GameObject[] obs=GameObject.FindGameObjectsWithTag("GangstersDeath");
		foreach(GameObject ob in obs){
			Object.Destroy(ob.gameObject);
		}
		obs=GameObject.FindGameObjectsWithTag("Gangsters");
		foreach(GameObject ob in obs){
			Object.Destroy(ob.gameObject);
		}
		obs=GameObject.FindGameObjectsWithTag("Medical");
		foreach(GameObject ob in obs){
			Object.Destroy(ob.gameObject);
		}
		
		GameObject[] obsz=GameObject.FindGameObjectsWithTag("Zombie");
		foreach(GameObject ob in obsz){
			Object.Destroy(ob);
		}
		
		obsz=GameObject.FindGameObjectsWithTag("ZombieDeath");
		foreach(GameObject ob in obsz){
			Object.Destroy(ob);
		}
	}
	
	public void SetPlayerPosition(){
		// Walks PlayerPosition to the child "Map" plus the current map index, then to "PlayerPos"
		// plus (level−1) modulo that map's position count. The map data is read at index−1. For
		// example, level 5 with 3 positions gives "PlayerPos1". A missing child makes
		// Transform.Find return null and throws, and a count of 0 throws DivideByZeroException.
		GameObject go=GameObject.FindGameObjectWithTag("PlayerPosition").transform.Find("Map"+GameR.mapManager.GetCurMapIndex()).transform.Find("PlayerPos"+((GangsterManagerS.curSelectLevel-1)%GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex()-1).playerPosCount)).gameObject;
		
		Transform cameraTrans=GameObject.FindGameObjectWithTag("FPSCamera").transform;
		Transform playerTrans=GameObject.FindGameObjectWithTag("Player").transform;
		
		// Only the player's position and the camera's rotation are taken from the spawn point.
		playerTrans.position=go.transform.position;
		cameraTrans.rotation=go.transform.rotation;
	}
	
	public void SetbGameOver(bool bOver){
		this.bGameOver = bOver;
	}
	
	public void SetbWin(bool bWin){
		this.bWin = bWin;
	}
	
	public static string codePart="QG";

}
