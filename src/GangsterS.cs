/*
 * Drives one enemy gunman in a Unity scene as a per-frame state machine. It picks a random
 * animation variant for the current state, moves a NavMeshAgent between random waypoints, turns
 * toward a target and fires at the player with a per-shot hit chance. Start rolls the weapon and
 * level-scaled stats. Update then runs DoPlay (animation by SendMessage "playAnimByName"),
 * DoNavMeshAgent (movement and shooting) and DoAI (moving gunmen into Fighting or Hide once a
 * crossfire starts). The static fields are shared by every instance: waypoints, crossFireState,
 * fighter counters and the aim target. ApplyDamage and Killed handle hits, rewards and the end of
 * a wave or level.
 */
using UnityEngine;
using UnityEngine.AI;

public class GangsterS : MonoBehaviour
{
	/// <summary>
	/// Shared by all gunmen. ApplyDamage sets it to CrossFire on the first hit; DoAI does nothing
	/// until then.
	/// </summary>
	public static CrossFireState crossFireState;
	private CharacterController cc;
	public GameObject fireEffect;
	public Transform ak47ShootPos;
	public Transform shotGunShootPos;
	private ParticleSystem fireEffectParticleSystem;
	private Transform shootPos;
	/// <summary>
	/// High-level state. The enum fields below hold the variant chosen inside that state, and None
	/// means DoPlay rolls a new variant on its next call.
	/// </summary>
	public GangsterStateS gState;
	public IDLE gIdle;
	public READYFIGHT gReadyFight;
	public FIGHTING gFighting;
	private DIE gDie;
	public HIDE gHide;
	private RELOAD gReload;
	public FINDINGPLAYER gFindingPlayer;
	/// <summary>
	/// Start overwrites this with a roll, so the initializer only matters before Start runs.
	/// </summary>
	private GunType gunType = GunType.ShotGun;
	public GameObject ak47Obj;
	public GameObject shotGunObj;
	public GameObject bfObj;
	
	private NavMeshAgent agent;
	private Transform moveTarget;
	private Transform hideTarget;
	/// <summary>
	/// Static and only loaded while null, so the first gunman to start fills it for every later
	/// one. GetComponentsInChildren also returns the parent "FreePoint" transform, so that parent
	/// is a possible destination too.
	/// </summary>
	public static Transform[] gangsterPoints;
	public static Transform[] hidePoints;
	/// <summary>
	/// Computed in Start as 5 / defense, truncated; defense 0.5 gives 10 and defense 1.1 gives 4.
	/// </summary>
	private int rewardCoins;
	private static GameObject playerObj;
	/// <summary>
	/// Start time of the current timed pose or search; 0 means "not started" and lets the next
	/// state routine start a fresh timer.
	/// </summary>
	private float startTime;



	private float gBlood = 100.0f;
	private float defense = 1.0f;
	
	private float attackforce = 5.0f;
	private float hitPlayRandom = 0.5f;
	
	/// <summary>
	/// Length in seconds of the current timed pose, rerolled whenever startTime is restarted.
	/// </summary>
	private float stateDuration = 10.5f;
	/// <summary>
	/// Seconds between shots; setGunProperty rerolls it on every fighting or searching frame.
	/// </summary>
	private float shootTimeInterval = 10.0f;
	/// <summary>
	/// 0 means the shot timer has not started, so ShootGun's first call only records the time.
	/// </summary>
	private float beginShootTime;
	/// <summary>
	/// Decremented once per shot; reaching 0 sends the gunman to Reload.
	/// </summary>
	private float bulletsInClip = 20.0f;
	/// <summary>
	/// Maximum number of gunmen DoAI lets fight at once; hasFightingGCount counts the slots in use.
	/// </summary>
	public static int fightingGCount = 1;
	private static int hasFightingGCount = 0;
	private static int readyFightGCount = 2;
	private static int hasReadyFightGCount = 0;
	/// <summary>
	/// When false, it forces the moving range of fight variants in DoPlay.
	/// </summary>
	private bool bShootPlayer = true;
	/// <summary>
	/// Static, yet each Start overwrites it, so all gunmen read the value rolled by the most recent
	/// one to start.
	/// </summary>
	private static float moveFight = 0.3f;
	private static float moveToMoveFight = 0.15f;
	private float intervalShootingTime ;
	/// <summary>
	/// Static aim target, found once by the "TowardTo" tag. All turning, line-of-sight checks and
	/// tracer directions use it.
	/// </summary>
	private static Transform towardPlayer;
	[HideInInspector]
	public static bool bLookDownMap;

	/// <summary>
	/// The AK47 waits 0.5–1.1 s between shots and the shotgun 0.8–1.5 s. Because callers reroll
	/// this every frame, a shot fires on the first frame whose fresh roll is at most the elapsed
	/// time.
	/// </summary>
	void setGunProperty()
	{
		if (gunType == GunType.Ak47) {
			shootTimeInterval = Random.Range (0.5f, 1.1f);
		} else {
			shootTimeInterval = Random.Range (0.8f, 1.5f);
		}
	}
	// Use this for initialization
	void Start ()
	{
		cc = GetComponent<CharacterController> ();
		fireEffectParticleSystem = fireEffect.GetComponent<ParticleSystem> ();
		// The integer Random.Range excludes its upper bound, so this yields only 0 or 1. Clip size
		// and muzzle point follow from that weapon.
		gunType = (GunType)Random.Range(0, 2);
		if (gunType == GunType.Ak47) {
			shotGunObj.SetActiveRecursively(false);
			bulletsInClip=20.0f;
			shootPos = ak47ShootPos;
		}else
		{
			ak47Obj.SetActiveRecursively(false);
			bulletsInClip=12.0f;
			shootPos = shotGunShootPos;
		}


		if (gangsterPoints == null) {
			// The path is Map{curMapIndex}/Pos{(level-1) % playerPosCount}/FreePoint; for example,
			// level 5 with playerPosCount 3 reads Pos1.
			gangsterPoints = GameObject.FindGameObjectWithTag ("GenerateGangstersPoints").transform.Find("Map"+GameR.mapManager.curMapIndex).Find("Pos"+(GangsterManagerS.curSelectLevel-1)%GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex()-1).playerPosCount).Find("FreePoint").GetComponentsInChildren<Transform> ();
		}

		if (hidePoints == null) {
			hidePoints = GameObject.FindGameObjectWithTag ("GenerateGangstersPoints").transform.Find("Map"+GameR.mapManager.curMapIndex).Find("Pos"+(GangsterManagerS.curSelectLevel-1)%GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex()-1).playerPosCount).Find("HidePoint").GetComponentsInChildren<Transform> ();
		}

		agent = GetComponent<NavMeshAgent> ();
		
		BfTexture();
		int level = GangsterManagerS.curSelectLevel; 
		
		// Defense scales incoming damage, so lower is tougher. For level 6 it is 1 - 0.3 = 0.7,
		// then a roll in 0.7..1.1. The floor of 0.2 is reached at level 16, and levels up to 2 are
		// forced back to 1.0.
		defense = 1.0f - level * 0.05f;
		if (defense < 0.2f) {
			defense = 0.2f;
		}
		defense = Random.Range (defense, 1.1f);

		if (level <= 2) {
			defense = 1.0f;
		}
		
		// Chance of choosing a moving fight variant. Level 10 gives a cap of 0.3 and a roll in
		// 0.1..0.3; the cap stops at 0.5 from level 20.
		moveFight = level * 0.02f + 0.1f;
		if (moveFight > 0.5f) {
			moveFight = 0.5f;
		}
		moveFight = Random.Range (0.1f, moveFight);
		
		// Level 4 gives 0.3 and a roll in 0.1..0.3; the cap of 0.8 is reached at level 14.
		moveToMoveFight = level * 0.05f + 0.1f;
		if (moveToMoveFight >= 0.8f) {
			moveToMoveFight = 0.8f;
		}
		moveToMoveFight = Random.Range (0.1f, moveToMoveFight);
		
		// Damage sent to the player per hit. At level 10 the cap is 5 + 2 = 7, so a roll in 5..7.
		// Level 2 uses the lower base: 2.5 + 0.4 = 2.9, so a roll in 2.5..2.9. The cap stops at
		// 45.
		float minAttackForce = 5.0f;
		if (level <= 2) {
			minAttackForce = 2.5f;
		}
		attackforce = level * 0.2f + minAttackForce;
		if (attackforce > 45.0f) {
			attackforce = 45.0f;
		}
		attackforce = Random.Range (minAttackForce, attackforce);
		
		// Per-shot hit chance. Level 10 gives 0.45 + 0.15 = 0.6, so a roll in 0.45..0.6; the 0.8
		// cap first applies at level 24.
		hitPlayRandom = 0.45f + level * 0.015f;
		if (hitPlayRandom > 0.8f) {
			hitPlayRandom = 0.8f;
		}
		hitPlayRandom = Random.Range (0.45f, hitPlayRandom);
		
		rewardCoins = (int)(5.0f / defense);
		
		
	}
	
	/// <summary>
	/// Gives this gunman one of four body textures at random; the integer range 0..3 covers each
	/// case once.
	/// </summary>
	void BfTexture()
	{
		switch (Random.Range (0, 4)) 
		{
		case 0: bfObj.GetComponent<Renderer> ().material.mainTexture=(Texture)Resources.Load("JuJi_BangFei");break;
		case 1: bfObj.GetComponent<Renderer> ().material.mainTexture=(Texture)Resources.Load("JuJi_BangFei_02");break;
		case 2: bfObj.GetComponent<Renderer> ().material.mainTexture=(Texture)Resources.Load("JuJi_BangFei_03");break;
		case 3: bfObj.GetComponent<Renderer> ().material.mainTexture=(Texture)Resources.Load("2_2");break;
		}
	}
	/// <summary>
	/// Throttles DoPlay to every 0.2 s while the game is not in GAMEPLAY.
	/// </summary>
	float DoPlayTime = 0.0f;
	float DoNavTime = 0.0f;
	/// <summary>
	/// Hits taken; RoleDie turns it into the coin reward.
	/// </summary>
	int hitCount = 0;
	// Update is called once per fram
	void Update ()
	{
		// Outside GAMEPLAY only the animation is refreshed, with no movement, shooting or AI.
		if (GameR.gameState != GameState.GAMEPLAY) {
			if (Time.time - DoPlayTime > 0.2f) {
				DoPlay ();
				DoPlayTime = Time.time;
			}
			return;
		}

		if (gState == GangsterStateS.Idle && GangsterS.crossFireState == CrossFireState.Null) {
			gState = GangsterStateS.Idle;
		}

		
		// DoPlay runs first so a variant that is None gets chosen before the movement code
		// switches on it. DoAI runs last, so a state change it makes is animated and moved from
		// the next frame.
		DoPlay ();
		DoPlayTime = Time.time;
		DoNavMeshAgent ();
		DoAI ();
	}

	
	/// <summary>
	/// For each state, rolls a variant only when the current one is None, from integer ranges tied
	/// to the weapon. The upper bound is excluded, so (5,9) yields 5..8. It then plays the matching
	/// clip.
	/// </summary>
	void DoPlay ()
	{
		switch (gState) {

		case GangsterStateS.Idle:
		{
			if(gIdle == IDLE.None)
			{
				if(gunType == GunType.Ak47)
				{
					gIdle=(IDLE)Random.Range(5,9);
				}else
				{
					gIdle=(IDLE)Random.Range(1,5);
				}
			}
			PlayIdle();
			break;
		}
		case GangsterStateS.ReadyFight:
		{
			if(gReadyFight==READYFIGHT.None)
			{
				if(gunType == GunType.Ak47)
				{
					gReadyFight=(READYFIGHT)Random.Range(1,4);
				}else
				{
					gReadyFight=(READYFIGHT)Random.Range(4,7);
				}
			}
			PlayReadyFight();
			break;
		}
		case GangsterStateS.Hide:
		{
			if(gHide==HIDE.None)
			{
				if(gunType == GunType.Ak47)
				{
					gHide=(HIDE)Random.Range(1,3);
				}else
				{
					gHide=(HIDE)Random.Range(3,5);
				}
			}
			PlayHide();
			break;
		}
		case GangsterStateS.Fighting:
		{
			if(gFighting==FIGHTING.None)
			{
				if(bLookDownMap)
				{
					if(gunType == GunType.Ak47)
					{
						// With moveFight 0.2, about 20% of rolls take the first range of three
						// values (13, 14 or 15). The rest take the second range of two values.
						if(Random.value< moveFight || !bShootPlayer)
						{
							gFighting=(FIGHTING)Random.Range(13,16);
						}else
						{
							gFighting=(FIGHTING)Random.Range(16,18);
						}
					}else
					{
						if(Random.value< moveFight || !bShootPlayer)
						{
							gFighting=(FIGHTING)Random.Range(18,21);
						}else
						{
							gFighting=(FIGHTING)Random.Range(21,23);
						}
					}
				}else
				{
				if(gunType == GunType.Ak47)
				{
					if(Random.value< moveFight || !bShootPlayer)
					{
						gFighting=(FIGHTING)Random.Range(3,6);
					}else
					{
						gFighting=(FIGHTING)Random.Range(6,8);
					}
				}else
				{
					if(Random.value< moveFight || !bShootPlayer)
					{
						gFighting=(FIGHTING)Random.Range(8,11);
					}else
					{
						gFighting=(FIGHTING)Random.Range(11,13);
					}
				}
				}
			}
		
			PlayFight();
			break;
		}
		case GangsterStateS.Reload:
		{
			// Maps the fight variant to the reload pose of the same posture and weapon. RUN_ and
			// None variants match no case, so gReload stays None and PlayReload plays nothing.
			switch(gFighting)
			{
			case FIGHTING.Walk_ShootFront_AK47:
			case FIGHTING.Run_ShootFront_AK47:
			case FIGHTING.Walk_ShootUp_Ak47:
			case FIGHTING.Run_ShootUp_AK47:
				gReload=RELOAD.Run_Reload_AK47;
				break;
			case FIGHTING.Walk_ShootFront_ShotGun:
			case FIGHTING.Run_ShootFront_ShotGun:
			case FIGHTING.Walk_ShootUp_ShotGun:
			case FIGHTING.Run_ShootUp_ShotGun:
				gReload=RELOAD.Run_Reload_ShotGun;
				break;
			case FIGHTING.Stand_ShootFront_AK47:
			case FIGHTING.Stand_ShootUp_AK47:
				gReload=RELOAD.Stand_Reload_AK47;
				break;
			case FIGHTING.Stand_ShootFront_ShotGun:
			case FIGHTING.Stand_StootUp_ShotGun:
				gReload=RELOAD.Stand_Reload_ShotGun;
				break;
			case FIGHTING.Crouch_ShootFront_AK47:
			case FIGHTING.Crouch_ShootUp_Ak47:
				gReload=RELOAD.Crouch_Reload_AK47;
				break;
			case FIGHTING.Crouch_ShootFront_ShotGun:
			case FIGHTING.Crouch_ShootUp_ShotGun:
				gReload=RELOAD.Crouch_Reload_ShotGun;
				break;
			}
			PlayReload();
			break;
		}
		case GangsterStateS.Die:
		{
			// gDie only leaves None here, so the death clip and PlayDie2 run once.
			if(gDie==DIE.None)
			{
				gDie=(DIE)Random.Range(1,7);
				PlayDie2();
			}
			break;
		}
		case GangsterStateS.FindingPlayer:
		{
			if(gFindingPlayer == FINDINGPLAYER.None)
			{
				if(gunType == GunType.Ak47)
				{
					gFindingPlayer = (FINDINGPLAYER)Random.Range(1,3);
				}else
				{
					gFindingPlayer = (FINDINGPLAYER)Random.Range(3,5);
				}
			}
			PlayFindPlayer();
			break;
		}
		}
		
	}

	
	/// <summary>
	/// Moving idle variants walk or run to moveTarget. Within 1 unit horizontally, they switch to a
	/// standing variant and clear moveTarget, so DoNavMeshAgent picks a new point. Standing
	/// variants stop the agent and wait 5.5–10.5 s, then return to None so DoPlay rolls again.
	/// </summary>
	void DoNavMeshAgentIdle ()
	{
		switch (gIdle) {
		case IDLE.Walk_Free:
		case IDLE.RUN_ShotGun:
		case IDLE.Walk_Free2:
			agent.Resume();
			agent.SetDestination (moveTarget.position);
			if (gIdle == IDLE.RUN_ShotGun) {
				agent.speed = 3.5f;
			} else {
				agent.speed = 1.8f;
			}
			// Distance2Pos ignores height, so a waypoint on a slope or step still counts as
			// reached.
			if (Distance2Pos(transform.position, agent.destination) < 1.0f){
				// The integer roll gives 2 or 3.
				gIdle = (IDLE)Random.Range (2, 4);
				moveTarget=null;
				startTime=Time.time;
				stateDuration=Random.Range(2.0f,5.1f);
			}
			break;
		case IDLE.Walk_Free_AK47:
		case IDLE.RUN_AK47:
			
			agent.Resume ();
			agent.SetDestination (moveTarget.position);
			
			if (gIdle == IDLE.RUN_AK47) {
				agent.speed = 3.5f;
			} else {
				agent.speed = 1.8f;
			}
			
			if (Distance2Pos(transform.position,agent.destination) < 1.0f){
				gIdle =IDLE.Idle_Stand12;
				moveTarget=null;
				startTime=Time.time;
				stateDuration=Random.Range(2.0f,5.1f);
			}
			break;
		default:
			agent.Stop ();
			if (startTime == 0.0f) {
				startTime=Time.time;
				stateDuration=Random.Range(5.5f,10.5f);
			}
			if (Time.time - startTime >= stateDuration) {
				gIdle=IDLE.None;
				startTime=0.0f;
			}
			break;
		}
	}
	
	
	/// <summary>
	/// Keeps the first hide point chosen until this gunman dies.
	/// </summary>
	void DoHide ()
	{
		if (!hideTarget) {
			hideTarget = hidePoints [Random.Range (0, hidePoints.Length)].transform;
		}
		agent.Resume ();
		agent.SetDestination (hideTarget.position);
		// Uses full 3D distance, unlike the other arrival checks. The && means TowardPlayer2 only
		// runs and turns the body after arrival, and the switch to ReadyFight waits until it
		// reports the turn finished.
		if (Vector3.Distance (transform.position, agent.destination) < 1.0f && !TowardPlayer2()) {
			gState = GangsterStateS.ReadyFight;
		}
	}


	/// <summary>
	/// Called on Fighting frames. The first call only starts the timer. After the interval, a shot
	/// needs line of sight (FindPlayer, which may switch to FindingPlayer). It then plays the
	/// muzzle effect and rolls against hitPlayRandom; with 0.6, about 60% of shots damage the
	/// player.
	/// </summary>
	void ShootGun ()
	{
		if (beginShootTime == 0.0f) {
			beginShootTime = Time.time;
		}
		if (Time.time - beginShootTime >= shootTimeInterval) {
			// A blocked shot returns before the timer reset, so the gunman retries on the next
			// Fighting frame.
			if(!FindPlayer())
			{
				return;
			}
			fireEffect.transform.position = shootPos.position;
			fireEffect.transform.rotation = shootPos.rotation;
			fireEffectParticleSystem.Play ();
			
			// Cached in a static; the first shot by any gunman looks up the "Player" tag.
			if (!playerObj)
			{
				playerObj =GameObject.FindGameObjectWithTag ("Player");
			}
			
			if (Random.value <= hitPlayRandom) {

				// The damage amount is this gunman's rolled attackforce; DontRequireReceiver
				// avoids an error if the player has no ApplyDamage.
				playerObj.SendMessage ("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);

				Instantiate (GamePlayR.gameRes.lineEf, fireEffectParticleSystem.transform.position,
				                        Quaternion.LookRotation (-fireEffectParticleSystem.transform.position + towardPlayer.position));
			} else {
				// A miss aims the tracer up to 0.8 units off the target in x and y; z is
				// unchanged.
				Vector3 missPos = towardPlayer.position;
				missPos.y += Random.Range(-0.8f, 0.8f);
				missPos.x += Random.Range(-0.8f, 0.8f);
				
				Instantiate (GamePlayR.gameRes.lineEf, fireEffectParticleSystem.transform.position,
				                        Quaternion.LookRotation (-fireEffectParticleSystem.transform.position + missPos));
			}
			
			bulletsInClip -= 1.0f;
			
			beginShootTime = Time.time;
			
			if (gunType == GunType.Ak47) {
				SendMessage ("AK47ShootSound");
			}else
			{
				SendMessage ("GunShootSound");
			}
		}
		// Checked on every call, not just after a shot. Resetting beginShootTime makes the first
		// shot after reloading wait a full interval.
		if (bulletsInClip <= 0.0f) {
			gState = GangsterStateS.Reload;
			
			beginShootTime = 0.0f;
			
			if (gunType == GunType.Ak47) {
				SendMessage ("AK47ClipSound");
			} else {
				SendMessage ("GunClipSound");
			}
		}
	}

	/// <summary>
	/// Ignored once dead. Otherwise it refills the clip to 20 (AK47) or 12 (shotgun) and returns to
	/// Fighting, with gFighting unchanged.
	/// </summary>
	void ReloadComplete ()
	{
		if (gState != GangsterStateS.Die) {
			bulletsInClip = gunType == GunType.Ak47 ? 20 : 12; 
			gState = GangsterStateS.Fighting;
		} 
	}
	
	void DoNavMeshAgentReadyFight ()
	{
		agent.Stop ();
	}

	/// <summary>
	/// Moving variants head to moveTarget. On arrival they switch to a stationary range of the same
	/// weapon and aim, then clear moveTarget and start a 5.1–10.1 s timer. Stationary variants stop
	/// the agent and return to None when their timer ends, so DoPlay rerolls.
	/// </summary>
	void DoNavMeshAgentFighting ()
	{
		switch (gFighting) {
		case FIGHTING.Walk_ShootFront_AK47:
		case FIGHTING.Run_ShootFront_AK47:
		case FIGHTING.RUN_AK47:
			agent.Resume();
			agent.SetDestination (moveTarget.position);

			if(gFighting == FIGHTING.Walk_ShootFront_AK47)
			{
				agent.speed = 1.8f;
			}else
			{
				agent.speed = 3.5f;
			}

			if (Distance2Pos(transform.position,agent.destination) < 1.0f){
				gFighting = (FIGHTING)Random.Range(6, 8);
				moveTarget=null;
				startTime=Time.time;
				stateDuration=Random.Range(5.1f,10.1f);
			}
			// Rerolled every frame; see setGunProperty for how this sets the shot gap.
			setGunProperty();
			break;
		case FIGHTING.Walk_ShootFront_ShotGun:
		case FIGHTING.Run_ShootFront_ShotGun:
		case FIGHTING.RUN_ShotGun:
			agent.Resume();
			agent.SetDestination (moveTarget.position);
			
			if(gFighting == FIGHTING.Walk_ShootFront_ShotGun)
			{
				agent.speed = 1.8f;
			}else
			{
				agent.speed = 3.5f;
			}
			
			if (Distance2Pos(transform.position,agent.destination) < 1.0f){
				gFighting = (FIGHTING)Random.Range(11, 13);
				moveTarget=null;
				startTime=Time.time;
				stateDuration=Random.Range(5.1f,10.1f);
			}
			setGunProperty();
			break;
		case FIGHTING.Walk_ShootUp_Ak47:
		case FIGHTING.Run_ShootUp_AK47:
		case FIGHTING.RUN_AK472:
		{
			agent.Resume();
			agent.SetDestination (moveTarget.position);
			
			if(gFighting == FIGHTING.Walk_ShootUp_Ak47)
			{
				agent.speed = 1.8f;
			}else
			{
				agent.speed = 3.5f;
			}
			
			if (Distance2Pos(transform.position,agent.destination) < 1.0f){
				gFighting = (FIGHTING)Random.Range(16, 18);
				moveTarget=null;
				startTime=Time.time;
				stateDuration=Random.Range(5.1f,10.1f);
			}
			setGunProperty();
			break;
		}
		case FIGHTING.Walk_ShootUp_ShotGun:
		case FIGHTING.Run_ShootUp_ShotGun:
		case FIGHTING.RUN_ShotGun2:
		{
			agent.Resume();
			agent.SetDestination (moveTarget.position);
			
			if(gFighting == FIGHTING.Walk_ShootUp_ShotGun)
			{
				agent.speed = 1.8f;
			}else
			{
				agent.speed = 3.5f;
			}
			
			if (Distance2Pos(transform.position,agent.destination) < 1.0f){
				gFighting = (FIGHTING)Random.Range(21, 23);
				moveTarget=null;
				startTime=Time.time;
				stateDuration=Random.Range(5.1f,10.1f);
			}
			setGunProperty();
			break;
		}
		case FIGHTING.Stand_ShootFront_AK47:
		case FIGHTING.Crouch_ShootFront_AK47:
		case FIGHTING.Stand_ShootFront_ShotGun:
		case FIGHTING.Crouch_ShootFront_ShotGun:
		case FIGHTING.Stand_ShootUp_AK47:
		case FIGHTING.Crouch_ShootUp_Ak47:
		case FIGHTING.Stand_StootUp_ShotGun:
		case FIGHTING.Crouch_ShootUp_ShotGun:
		{
			agent.Stop ();
			if (startTime == 0.0f) {
				startTime=Time.time;
				stateDuration=Random.Range(5.5f,10.5f);
			}
			if (Time.time - startTime >= stateDuration) {
				gFighting=FIGHTING.None;
				startTime=0.0f;
			}
			setGunProperty();
			break;
		}
		}
		// The four RUN_ variants never shoot. TowardPlayer always returns false, so this call only
		// turns the body, and every other variant turns and shoots in the same frame.
		if (gFighting != FIGHTING.RUN_ShotGun2 
            && gFighting != FIGHTING.RUN_AK472
            && gFighting != FIGHTING.RUN_ShotGun
            && gFighting != FIGHTING.RUN_AK47
            && !TowardPlayer ()) {
			ShootGun ();
		}
	}
	
	/// <summary>
	/// Every 3–5 s moveTarget is cleared, so DoNavMeshAgent picks a new search point next frame.
	/// The agent is only given a destination while a target is set.
	/// </summary>
	void DoNavMeshAgentFindingPlayer()
	{
		if (!playerObj) {
			playerObj = GameObject.FindGameObjectWithTag ("Player");
		}
		if (startTime == 0.0f) {
			startTime=Time.time;
			stateDuration=Random.Range(3.0f,5.0f);
		}
		if (Time.time - startTime >= stateDuration) {
			moveTarget=null;
			startTime=0.0f;
		}
		switch(gFindingPlayer)
		{
		case FINDINGPLAYER.Hide_Stand_Walk_AK47:
		case FINDINGPLAYER.RUN_AK47:

			if(moveTarget)
			{
				agent.Resume();
				agent.SetDestination (moveTarget.position);
			}
			
			if(gFindingPlayer == FINDINGPLAYER.Hide_Stand_Walk_AK47)
			{
				agent.speed = 1.8f;
			}else
			{
				agent.speed = 3.5f;
			}
			
			// As soon as the line to the target is clear, the gunman enters Fighting with a
			// stationary front variant (6 or 7) and a new pose timer.
			if(FindPlayer())
			{
				gState = GangsterStateS.Fighting;
				gFighting = (FIGHTING)Random.Range(6, 8);
				moveTarget=null;
				startTime=Time.time;
				stateDuration=Random.Range(5.1f,10.1f);
			}
			
			// Clearing the target here only stops new destinations until DoNavMeshAgent supplies
			// the next point.
			if(Distance2Pos(transform.position,agent.destination) < 1.0f){
				moveTarget=null;
			}
			setGunProperty();
			break;
		case FINDINGPLAYER.Hide_Stand_Walk_ShotGun:
		case FINDINGPLAYER.RUN_ShotGun:
			if(moveTarget)
			{
				agent.Resume();
				agent.SetDestination (moveTarget.position);
			}
			
			if(gFindingPlayer == FINDINGPLAYER.Hide_Stand_Walk_ShotGun)
			{
				agent.speed = 1.8f;
			}else
			{
				agent.speed = 3.5f;
			}
			
			if(FindPlayer())
			{
				gState = GangsterStateS.Fighting;
				gFighting = (FIGHTING)Random.Range(11, 13);
				moveTarget=null;
				startTime=Time.time;
				stateDuration=Random.Range(5.1f,10.1f);
			}
			
			if(Distance2Pos(transform.position,agent.destination) < 1.0f){
				moveTarget=null;
			}
			setGunProperty();
			break;
		}
	}
	
	
	/// <summary>
	/// Refills moveTarget before the state routines read it, choosing free or hide points with even
	/// odds. `if(point)` skips a destroyed transform. Reload and Die have no case, so the agent
	/// keeps its last orders while reloading.
	/// </summary>
	void DoNavMeshAgent ()
	{
		if (!moveTarget) {
			Transform point;
			if(Random.value >0.5f)
			{
			point = gangsterPoints [Random.Range (0, gangsterPoints.Length)];
			}else
			{
			point = hidePoints [Random.Range (0, hidePoints.Length)];
			}
			if(point)
			{
				moveTarget = point.transform;
			}
		}
		
		switch (gState) {
		case GangsterStateS.Idle:
		{
			DoNavMeshAgentIdle();
			break;
		}
		case GangsterStateS.Fighting:
		{
			DoNavMeshAgentFighting();
			break;
		}
		case GangsterStateS.ReadyFight:
		{
			DoNavMeshAgentReadyFight();
			break;
		}
		case GangsterStateS.Hide:
		{
			DoHide();
			break;
		}
		case GangsterStateS.FindingPlayer:
		{
			DoNavMeshAgentFindingPlayer();
			break;
		}
		}
	}

	/// <summary>
	/// Once a crossfire has started, an Idle or ReadyFight gunman takes a free fighting slot. With
	/// no slot free, an Idle one hides instead. With fightingGCount 1, the first gunman to get here
	/// fights and the others hide, then wait in ReadyFight until Killed frees the slot.
	/// </summary>
	void DoAI ()
	{
		if (crossFireState == CrossFireState.CrossFire) {
			if (hasFightingGCount < fightingGCount) {
				if(gState == GangsterStateS.Idle ||
				   gState == GangsterStateS.ReadyFight)
				{
					gState = GangsterStateS.Fighting;
					hasFightingGCount += 1;
				}
			} else {

				if(gState == GangsterStateS.Idle)
				{
					gState = GangsterStateS.Hide;
				}
			}
		}
	}

	
	/// <summary>
	/// Called when this gunman is hit; it does nothing until GuidePlay's GuidedStep1 is true or
	/// once dead. The first hit starts the crossfire for every gunman. A victim not already
	/// fighting switches to Fighting half the time, without taking a slot through DoAI.
	/// </summary>
	public void ApplyDamage (bool bHitHead)
	{
		
		if (!GuidePlay.guidePlayScript.GuidedStep1) {
			return;
		}
		if (gState != GangsterStateS.Die) {
			if(crossFireState == CrossFireState.Null)
			{
				crossFireState = CrossFireState.CrossFire;
			}
			if(gState != GangsterStateS.Fighting && Random.value > 0.5f)
			{
				gState = GangsterStateS.Fighting;
			}
			
			hitCount ++;
			Killed (bHitHead);
		}
	}

	/// <summary>
	/// The reward depends on the hits taken, not on rewardCoins. It is added to both the level
	/// total and the player's coins, then shown.
	/// </summary>
	protected void RoleDie ()
	{
		int addCoins=0;
		addCoins= NumericalZombieModeManager.rewardCoins(hitCount);
		GameManagerR.rewardCoins +=addCoins;
		PlayerRManager.player.coins+=addCoins;
		QDT.qdt.ShowCoins(addCoins);
	}
	
	/// <summary>
	/// Damage is the current weapon's attackPower times defense, doubled for a head hit. With
	/// attackPower 40 and defense 0.8, a body hit removes 32 and a head hit 64, so two head hits
	/// (128) kill from 100.
	/// </summary>
	public void Killed (bool bHitHead)
	{
		if (bHitHead) {
			gBlood -= 2.0f * GameR.weaponManager.GetCurSelectWeapon().attackPower*defense;
		} else {
			gBlood -= GameR.weaponManager.GetCurSelectWeapon().attackPower*defense;
		}
		
		if (gBlood > 0.0f) {
			
			// The enemy bar takes a 0..1 fraction; 100 health shows as 1.0.
			QDT.qdt.showEnemyBlood (0.01f * gBlood);
			GameSoundResPlayR.gameSoundResPlayR. PlayHit ();
			
			return;
		}
		
		gBlood = 0.0f;
		if (bHitHead) {
			QDT.qdt.ShowHeadShot ();
			GangsterManagerS.headshots++;
			GameSoundResPlayR.gameSoundResPlayR. PlayNiceSound ();
		}
		GameSoundResPlayR.gameSoundResPlayR. PlayMoneyTake ();
		RoleDie ();
		GangsterManagerS.gCountKilled_DefaultMode++;
		QDT.qdt.showEnemyBlood (0.0f);
		// Changing the tag keeps this body out of the "Gangsters" search below, so the last kill
		// sees an empty array.
		this.gameObject.tag = "GangstersDeath";
		agent.Stop ();
		if (agent) {
			Destroy (agent);
			agent = null;
		}
		
		// Frees the slot this gunman held so waiting gunmen can take it. Reload counts as fighting
		// because ShootGun enters it from Fighting.
		if (gState == GangsterStateS.Fighting || gState == GangsterStateS.Reload) {
			hasFightingGCount -= 1;
		} else if (gState == GangsterStateS.ReadyFight) {
			hasReadyFightGCount -= 1;
		}

		gState = GangsterStateS.Die;
		
		GameSoundResPlayR.gameSoundResPlayR. PlayGDie ();
		
		GameObject[] gangsters = GameObject.FindGameObjectsWithTag ("Gangsters");
		// With no live gunmen left, the level is won once the kill count reaches the level quota;
		// otherwise the next wave is spawned.
		if (gangsters.Length == 0) {
			if (GangsterManagerS.gCountKilled_DefaultMode >= GangsterManagerS.gCountOneLevel_DefaultMode) {
	
				GameR.gameManager.SetbGameOver( true);
				GameR.gameManager.SetbWin( true);
				OverUI.overUIScript.ShowGameOver(0);
			} else {
				GangsterManagerS.gangsterManagerScript.makeGangstersWaveDefaultMode ();
			}
		}
	}
	
	
	/// <summary>
	/// Clears only the slot counters. The waypoint arrays, crossFireState and the cached targets
	/// keep their values.
	/// </summary>
	public static void ResetGangster ()
	{
		hasFightingGCount = 0;
		hasReadyFightGCount = 0;
	}
	
	
	/// <summary>
	/// Turns the idle variant into a clip name. The run variants also set the agent to 3.5 here.
	/// </summary>
	void PlayIdle ()
	{
		switch (gIdle) {
		case IDLE.Walk_Free:
		case IDLE.Walk_Free2:
			SendMessage ("playAnimByName", "walk_free",SendMessageOptions.DontRequireReceiver);
			break;
		case IDLE.Idle_Stand1:
		case IDLE.Idle_Stand12:
			SendMessage ("playAnimByName", "idle_stand_free1",SendMessageOptions.DontRequireReceiver);
			break;
		case IDLE.Idle_Stand2_ShotGun:
			SendMessage ("playAnimByName", "idle_stand_free2",SendMessageOptions.DontRequireReceiver);
			break;
		case IDLE.Walk_Free_AK47:
			SendMessage ("playAnimByName", "walk_free_AK47",SendMessageOptions.DontRequireReceiver);
			
			break;
		case IDLE.RUN_AK47:
			agent.speed=3.5f;
			SendMessage ("playAnimByName", "run_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case IDLE.RUN_ShotGun:
			agent.speed=3.5f;
			SendMessage ("playAnimByName", "run_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		}
	}
	void PlayReadyFight ()
	{
		switch (gReadyFight) {
		case READYFIGHT.Idle_Crouch_AK47:
			SendMessage ("playAnimByName", "idle_crouch_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case READYFIGHT.Idle_Stand_AK47:
			SendMessage ("playAnimByName", "idle_stand_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case READYFIGHT.Hide_Stand_Idle_AK47:
			SendMessage ("playAnimByName", "hide_stand_idle_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case READYFIGHT.Idle_Crouch_ShotGun:
			SendMessage ("playAnimByName", "idle_crouch_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case READYFIGHT.Idle_Stand_ShotGun:
			SendMessage ("playAnimByName", "idle_stand_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case READYFIGHT.Hide_Stand_Idle_ShotGun:
			SendMessage ("playAnimByName", "hide_stand_idle_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		}
	}
	void PlayHide ()
	{
		switch (gHide) {
		case HIDE.Hide_Stand_Walk_ShotGun:
			agent.speed=1.8f;
			SendMessage ("playAnimByName", "hide_stand_walk_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case HIDE.Hide_Stand_Walk_AK47:
			agent.speed=1.8f;
			SendMessage ("playAnimByName", "hide_stand_walk_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case HIDE.RUN_AK47:
			agent.speed=3.5f;
			SendMessage ("playAnimByName", "run_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case HIDE.RUN_ShotGun:
			agent.speed=3.5f;
			SendMessage ("playAnimByName", "run_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		}
	}
	void PlayFindPlayer()
	{
		switch (gFindingPlayer) {
		case FINDINGPLAYER.Hide_Stand_Walk_ShotGun:
			agent.speed=1.8f;
			SendMessage ("playAnimByName", "hide_stand_walk_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case FINDINGPLAYER.Hide_Stand_Walk_AK47:
			agent.speed=1.8f;
			SendMessage ("playAnimByName", "hide_stand_walk_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FINDINGPLAYER.RUN_AK47:
			agent.speed=3.5f;
			SendMessage ("playAnimByName", "run_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FINDINGPLAYER.RUN_ShotGun:
			agent.speed=3.5f;
			SendMessage ("playAnimByName", "run_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		}
	}
	
	
	void PlayFight ()
	{
		switch (gFighting) {
		case FIGHTING.Walk_ShootFront_AK47:
			SendMessage ("playAnimByName", "walk_shootfront_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Run_ShootFront_AK47:
			SendMessage ("playAnimByName", "run_shootfront_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Stand_ShootFront_AK47:
			SendMessage ("playAnimByName", "stand_shootfront_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Crouch_ShootFront_AK47:
			SendMessage ("playAnimByName", "crouch_shootfront_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Walk_ShootFront_ShotGun:
			SendMessage ("playAnimByName", "walk_shootfront_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Run_ShootFront_ShotGun:
			SendMessage ("playAnimByName", "run_shootfront_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Stand_ShootFront_ShotGun:
			SendMessage ("playAnimByName", "stand_shootfront_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Crouch_ShootFront_ShotGun:
			SendMessage ("playAnimByName", "crouch_shootfront_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
			
			
		case FIGHTING.Walk_ShootUp_Ak47:
			SendMessage ("playAnimByName", "walk_shootup_Ak47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Run_ShootUp_AK47:
			SendMessage ("playAnimByName", "run_shootup_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Stand_ShootUp_AK47:
			SendMessage ("playAnimByName", "stand_shootup_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Crouch_ShootUp_Ak47:
			SendMessage ("playAnimByName", "crouch_shootup_Ak47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Walk_ShootUp_ShotGun:
			SendMessage ("playAnimByName", "walk_shootup_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Run_ShootUp_ShotGun:
			SendMessage ("playAnimByName", "run_shootup_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Stand_StootUp_ShotGun:
			SendMessage ("playAnimByName", "stand_stootup_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.Crouch_ShootUp_ShotGun:
			SendMessage ("playAnimByName", "crouch_shootup_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.RUN_AK47:
		case FIGHTING.RUN_AK472:
			SendMessage ("playAnimByName", "run_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case FIGHTING.RUN_ShotGun:
		case FIGHTING.RUN_ShotGun2:
			SendMessage ("playAnimByName", "run_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		}
	}
	
	void PlayReload ()
	{
		switch (gReload) {
		case RELOAD.Run_Reload_AK47:
			SendMessage ("playAnimByName", "run_reload_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case RELOAD.Stand_Reload_AK47:
			SendMessage ("playAnimByName", "stand_reload_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case RELOAD.Crouch_Reload_AK47:
			SendMessage ("playAnimByName", "crouch_reload_AK47",SendMessageOptions.DontRequireReceiver);
			break;
		case RELOAD.Run_Reload_ShotGun:
			SendMessage ("playAnimByName", "run_reload_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case RELOAD.Stand_Reload_ShotGun:
			SendMessage ("playAnimByName", "stand_reload_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case RELOAD.Crouch_Reload_ShotGun:
			SendMessage ("playAnimByName", "crouch_reload_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		}
		// Cleared after each play, so DoPlay works the reload pose out again from gFighting every
		// frame.
		gReload = RELOAD.None;
	}

	void PlayDie2 ()
	{
		switch (gDie) {
		case DIE.Die_Crouch_AK47:
			SendMessage ("playAnimByName", "die_crouch_AK47",SendMessageOptions.DontRequireReceiver);
			
			break;
		case DIE.Die_Crouch_ShotGun:
			SendMessage ("playAnimByName", "die_crouch_ShotGun",SendMessageOptions.DontRequireReceiver);
			break;
		case DIE.Die_FrontDown:
			SendMessage ("playAnimByName", "die_frontdown",SendMessageOptions.DontRequireReceiver);
			break;
		case DIE.Die_BackDown:
			SendMessage ("playAnimByName", "die_backdown",SendMessageOptions.DontRequireReceiver);
			break;
		case DIE.Die_LeftDown:
			SendMessage ("playAnimByName", "die_leftdown",SendMessageOptions.DontRequireReceiver);
			break;
		case DIE.Die_RightDown:
			SendMessage ("playAnimByName", "die_rightdown",SendMessageOptions.DontRequireReceiver);
			break;
		}
		// Sent without DontRequireReceiver, so a component on this object must handle
		// "PlayerdDie".
		SendMessage ("PlayerdDie");
	}
	
	
	/// <summary>
	/// Turns toward the target at 5 times deltaTime per frame and reports whether the yaw moved
	/// more than 0.1 degree. At 60 fps each frame covers about 8% of the remaining angle, so it
	/// reports done once about 1.2 degrees remain. Crossing 0/360 degrees gives a large Euler
	/// difference and counts as turning.
	/// </summary>
	bool TowardPlayer2 ()
	{
		if (towardPlayer == null) {
			towardPlayer = GameObject.FindGameObjectWithTag ("TowardTo").transform;
		}
		Vector3 dir = towardPlayer.position - transform.position;
		dir.y = 0;
		
		Quaternion lookRot = Quaternion.LookRotation (dir, Vector3.up);
		Vector3 rotationCur = transform.rotation.eulerAngles;
		
		transform.rotation = Quaternion.Slerp (transform.rotation, lookRot, Time.deltaTime * 5.0f);
		rotationCur -= transform.rotation.eulerAngles;
		if (Mathf.Abs (rotationCur.y) > 0.1f) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Turns twice as fast as TowardPlayer2 but always reports false, so callers only use it for
	/// its turning.
	/// </summary>
	bool TowardPlayer ()
	{
		if (towardPlayer == null) {
			towardPlayer = GameObject.FindGameObjectWithTag ("TowardTo").transform;
		}
		Vector3 dir = towardPlayer.position - transform.position;
		dir.y = 0;
		
		Quaternion lookRot = Quaternion.LookRotation (dir, Vector3.up);
		transform.rotation = Quaternion.Slerp (transform.rotation, lookRot, Time.deltaTime * 10.0f);
		return false;
	}

	/// <summary>
	/// Horizontal distance with height ignored; (0,0,0) to (3,5,4) gives 5.
	/// </summary>
	float Distance2Pos(Vector3 pos1,Vector3 pos2)
	{
		pos1.y =pos2.y= 0;
		return Vector3.Distance(pos1,pos2);
	}
	/// <summary>
	/// Casts a line from the muzzle to the target. It returns false and switches to FindingPlayer
	/// only when the first thing hit is not tagged "Player". A clear line, or one where the
	/// player's own collider is hit first, counts as seeing the player.
	/// </summary>
	bool FindPlayer ()
	{
		if (!towardPlayer) {
			towardPlayer = GameObject.FindGameObjectWithTag ("TowardTo").transform;
		}
		Vector3 playerPos = towardPlayer.position;
		RaycastHit hit ;
		
		if (Physics.Linecast (shootPos.position, playerPos, out hit))
		{
			if(hit.collider.gameObject.tag != "Player"){
				gState = GangsterStateS.FindingPlayer;
				print("noplayer" + hit.collider.gameObject.tag);
				return false;
			}else
			{
				return true;
			}
		}
		return true;
	}

}
