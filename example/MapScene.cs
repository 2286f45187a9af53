// The play scene "map"+n (Unity's scene file, as a builder): the tagged play objects, the play screens,
// the mode managers and the prefabs (enemies, weapon models, maps, effects) the scripts use.
using System;
using UnityEngine;
using UnityEngine.AI;
using B = Build;

public static class MapScene
{
	// weapon model per weapon index (GameResR.weapons): name, animation script, sound controller
	static readonly (string name, Type anim, Type sound)[] weapons = {
		("v_m16", typeof(WeaponAnimR), typeof(SfgunSoundController)),
		("v_awp", typeof(SniperAnim), typeof(Trg42SoundController)),
		("v_ak47", typeof(WeaponAnimR), typeof(SfgunSoundController)),
		("v_sl8g", typeof(SniperAnim), typeof(Trg42SoundController)),
		("v_as50", typeof(SniperAnim), typeof(Trg42SoundController)),
		("v_m400", typeof(SniperAnim), typeof(Trg42SoundController)),
		("v_wa2000", typeof(SniperAnim), typeof(Trg42SoundController)),
		("v_deagle", typeof(WeaponAnimR), typeof(SfgunSoundController)),
		("v_p90", typeof(WeaponAnimR), typeof(SfgunSoundController)),
		("v_m249", typeof(SniperAnim), typeof(Mg3SoundController)),
		("v_mg3", typeof(WeaponAnimR), typeof(Mg3SoundController)),
		("v_gatling", typeof(WeaponAnimR), typeof(QbarrelSoundController)),
		("v_bomb", typeof(WeaponAnimR), typeof(SfgunSoundController)),
		("v_none", typeof(WeaponAnimR), typeof(SfgunSoundController)),
		("v_m4a1", typeof(WeaponAnimR), typeof(SfgunSoundController)),
		("v_scar", typeof(WeaponAnimR), typeof(SfgunSoundController)),
		("v_pkm", typeof(WeaponAnimR), typeof(Mg3SoundController)),
		("v_spas12ex2_2", typeof(SniperAnim), typeof(Spas12ex2SoundController)),
		("v_sfgun", typeof(SniperAnim), typeof(SfgunSoundController)),
		("v_qbz95", typeof(WeaponAnimR), typeof(SfgunSoundController)),
	};
	// the guns WpRecommend2 shows under front/
	static readonly string[] recoGuns = { "M16", "AWP", "AK47", "SL8G", "AS50", "M400", "WA2000", "Deagle", "P90", "M249", "MG3", "Gatling", "Bomb" };
	static readonly string[] enemies = { "Gangster", "Zombie", "ZombieMediumBoss", "ZombieBoss" };
	// spawn points of a level position (FreePoint children, HidePoint children), relative to it
	static readonly Vector3[] freePoints = { new Vector3(-10, 0, 40), new Vector3(-4, 0, 46), new Vector3(4, 0, 46), new Vector3(10, 0, 40) };
	static readonly Vector3[] hidePoints = { new Vector3(-14, 0, 52), new Vector3(0, 0, 56), new Vector3(14, 0, 52) };
	const int positions = 9;   // MapR.playerPosCount

	public static void Build(int n)
	{
		B.Obj(null, "GameR", typeof(GameR));
		B.Obj(null, "AudioManager", typeof(AudioManager));
		// as in the menu; kept across loads, so made only when the play scene is the first one loaded
		if (!LoadLevelUnDestroy.Instance)
			B.Obj(null, "AdsManager", typeof(LoadLevelUnDestroy), typeof(Ads), typeof(AndroidRecMsg));

		// the player, its camera (weapon models go under it) and the point the gangsters aim at
		GameObject player = Tagged(null, "Player", "Player", typeof(Rigidbody), typeof(FPSRigidBodyWalker));
		player.GetComponent<Rigidbody>().freezeRotation = true;
		GameObject cam = Tagged(player, "FPSCamera", "FPSCamera", typeof(Camera), typeof(SmoothMouseLook));
		cam.transform.localPosition = new Vector3(0, 1.6f, 0);
		player.GetComponent<FPSRigidBodyWalker>().CameraObj = cam;
		Tagged(player, "TowardTo", "TowardTo").transform.localPosition = new Vector3(0, 1.5f, 0);

		// the level positions of this map: the player's place and the gangsters' points
		GameObject playerPos = Tagged(null, "PlayerPosition", "PlayerPosition");
		GameObject points = Tagged(null, "GenerateGangstersPoints", "GenerateGangstersPoints");
		for (int k = 0; k < positions; k++) {
			Vector3 at = new Vector3(100 * k, 0, 0);
			B.Obj(playerPos, "Map" + n + "/PlayerPos" + k).transform.localPosition = at;
			string pos = "Map" + n + "/Pos" + k;
			B.Obj(points, pos).transform.localPosition = at;
			for (int i = 0; i < freePoints.Length; i++)
				B.Obj(points, pos + "/FreePoint/P" + i).transform.localPosition = freePoints[i];
			for (int i = 0; i < hidePoints.Length; i++)
				B.Obj(points, pos + "/HidePoint/H" + i).transform.localPosition = hidePoints[i];
		}
		Tagged(null, "Map" + n, "MAP");

		BuildScreens(B.Obj(null, "UI Root", typeof(PanelAll)));

		// the mode managers and their enemy prefabs
		GameObject[] e = Array.ConvertAll(enemies, Enemy);
		GameObject managers = B.Obj(null, "Managers");
		B.Add<GangsterManagerS>(managers, "").gangster = e[0];
		B.Add<GangsterQModeManager>(managers, "").gangster = e[0];
		ZombieQModeManager zombies = B.Add<ZombieQModeManager>(managers, "");
		zombies.zombie = e[1];
		zombies.mediumBoss = e[2];
		zombies.boss = e[3];
		EliteQModeManager elite = B.Add<EliteQModeManager>(managers, "");
		elite.gangster = e[0];
		elite.zombie = e[1];
		B.Add<HostageRescueModeManager>(managers, "").gangster = e[0];
		B.Add<BreakBombModeManager>(managers, "").gangster = e[0];

		// last, so that every screen has started when GamePlayR.Start starts the match
		GameObject games = Tagged(null, "Games", "Games", typeof(GameResR), typeof(GameSoundResPlayR), typeof(GameSoundManagerPlay),
			typeof(MoveR), typeof(EffectsManagerR), typeof(ArmR), typeof(GamePlayR));
		GameResR res = games.GetComponent<GameResR>();
		res.weapons = Array.ConvertAll(weapons, WeaponModel);
		res.maps = new GameObject[5];
		for (int i = 0; i < res.maps.Length; i++) {
			res.maps[i] = B.Prefab("Map" + (i + 1));
			res.maps[i].tag = "MAP";
		}
		res.hitWallEffect = B.Prefab("HitWallEffect", typeof(ParticleSystem));
		res.bloodOutEffectGreen = B.Prefab("BloodOutEffectGreen", typeof(ParticleSystem));
		res.bloodOutEffectRed = B.Prefab("BloodOutEffectRed", typeof(ParticleSystem));
		res.playerbloodOutEffect = B.Prefab("PlayerBloodOutEffect", typeof(ParticleSystem));
		res.zombieDieExplosion = B.Prefab("ZombieDieExplosion", typeof(ParticleSystem));
		res.fireEffect = B.Add<ParticleSystem>(games, "FireEffect");
		res.decoy = B.Prefab("Decoy");
		res.lineEf = B.Prefab("LineEf", typeof(Move)).transform;   // a gangster's tracer
		res.lineEf.tag = "EF";
		res.skybox1 = new Material();
		res.skybox2 = new Material();
		res.bombalone = B.Prefab("BombAlone", typeof(ParticleSystem)).transform;
	}

	static void BuildScreens(GameObject ui)
	{
		PlayUI play = B.Add<PlayUI>(ui, "PlayUI");
		play.playObj = Panel(ui, "PlayUI/Play");
		play.rader = B.Obj(ui, "PlayUI/Rader");
		B.Buttons(ui, "PlayUI/Play", "FireBtn", "PauseBtn", "MedicalBtn", "GenageBtn", "ClipCount", "ReloadBtn", "SwitchBtn", "Crouch");
		play.coins = B.Label(ui, "PlayUI/Play/Coins");
		play.time = B.Label(ui, "PlayUI/Play/Time");
		play.bullets = B.Label(ui, "PlayUI/Play/Bullets");
		play.clips = B.Label(ui, "PlayUI/Play/ClipCount/Count");
		play.medical = B.Label(ui, "PlayUI/Play/MedicalBtn/Count");
		play.grenade = B.Label(ui, "PlayUI/Play/GenageBtn/Count");

		QDT qdt = B.Add<QDT>(ui, "QDT");
		qdt.coins = B.Label(ui, "QDT/Coins");
		qdt.enemyBlood = B.Add<UISlider>(ui, "QDT/EnemyBlood");
		qdt.headShot = B.Label(ui, "QDT/HeadShot", "HEADSHOT!").gameObject;
		qdt.result = B.Label(ui, "QDT/Result");

		PauseUI pause = B.Add<PauseUI>(ui, "PauseUI");
		pause.qPause = B.Obj(ui, "PauseUI/QPause");
		pause.ts = B.Add<TweenScale>(ui, "PauseUI/QPause");
		pause.pauseUi = B.Label(ui, "PauseUI/QPause/Wait", "PAUSE").gameObject;
		pause.pauseObj = B.Obj(ui, "PauseUI/QPause/Pause");
		B.Label(ui, "PauseUI/QPause/Pause/Title", "PAUSE");
		B.Buttons(ui, "PauseUI/QPause/Pause", "Resume", "Exit", "More", "GetFreeCoins", "Game1");
		pause.sensitivity = B.Slider(ui, "PauseUI/QPause/Pause/Sensitivity", pause, "SensitivityChange");
		pause.sensitivityValue = B.Label(ui, "PauseUI/QPause/Pause/Sensitivity/Value");
		pause.smoothSpeedSlider = B.Slider(ui, "PauseUI/QPause/Pause/SmoothSpeed", pause, "SmoothSpeedChange");
		pause.smoothSpeedLabel = B.Label(ui, "PauseUI/QPause/Pause/SmoothSpeed/Value");
		pause.slider = B.Add<UISlider>(ui, "PauseUI/QPause/Progress");
		pause.wpRecommend2 = Reco2(ui, "PauseUI", "PauseUI/QPause/Pause/WpReco2");

		OverResultUI overResult = B.Add<OverResultUI>(ui, "OverResultUI");
		overResult.overResultUIObj = Panel(ui, "OverResultUI/Panel");
		overResult.result = B.Label(ui, "OverResultUI/Panel/Result");
		overResult.ctnBtn = B.Button(ui, "OverResultUI/Panel/CtnBtn").transform;

		const string q = "OverUI/QOver/";
		OverUI over = B.Add<OverUI>(ui, "OverUI");
		over.qOver = B.Obj(ui, "OverUI/QOver");
		over.result = B.Label(ui, q + "Result");
		over.mode = B.Label(ui, q + "Mode");
		over.kills = B.Label(ui, q + "Kills");
		over.headShots = B.Label(ui, q + "HeadShots");
		over.time = B.Label(ui, q + "Time");
		over.reward = B.Label(ui, q + "Reward");
		over.levelObj = B.Obj(ui, q + "Level");
		over.level = B.Label(ui, q + "Level/Value");
		over.starBg = B.Obj(ui, q + "StarBg");
		over.starsParent = new[] { B.Obj(ui, q + "Stars") };
		over.stars = new[] { B.Label(ui, q + "Stars/Star1", "*").gameObject, B.Label(ui, q + "Stars/Star2", "*").gameObject,
			B.Label(ui, q + "Stars/Star3", "*").gameObject };
		over.nextLevelBtn = B.Button(ui, q + "NextLevelBtn");
		B.Buttons(ui, "OverUI/QOver", "RestartBtn", "MenuBtn", "RateBtn", "ShareBtn", "RankBtn", "MoreBtn", "GetFreeCoins");
		over.slider = B.Add<UISlider>(ui, q + "Progress");
		over.loading = Panel(ui, "OverUI/Loading");
		B.Label(ui, "OverUI/Loading/Text", "Loading...");
		over.wpRecommend2 = Reco2(ui, "OverUI", q + "WpReco2");

		ContinueUI cont = B.Add<ContinueUI>(ui, "ContinueUI");
		cont.continueObj = B.Obj(ui, "ContinueUI/Panel");
		B.Label(ui, "ContinueUI/Panel/Title", "CONTINUE?");
		B.Buttons(ui, "ContinueUI/Panel", "Continue", "Close");

		B.Add<MedicalUI>(ui, "MedicalUI").panelObj = Shop(ui, "MedicalUI/Panel", "MEDKITS");
		B.Add<GrenadeUI>(ui, "GrenadeUI").panelObj = Shop(ui, "GrenadeUI/Panel", "GRENADES");

		FreeMOrGUI free = B.Add<FreeMOrGUI>(ui, "FreeMOrGUI");
		free.FreeMOrGObj = Panel(ui, "FreeMOrGUI/Panel");
		free.prop = B.Add<UISprite>(ui, "FreeMOrGUI/Panel/Prop");
		free.desc = B.Label(ui, "FreeMOrGUI/Panel/Desc");
		B.Buttons(ui, "FreeMOrGUI/Panel", "Continue", "Close");

		// the play tutorial: guide1 points at the play buttons (sfy/...), guide2 at moving and looking
		GuidePlay guide = B.Add<GuidePlay>(ui, "GuidePlay");
		guide.guidePlayObj = B.Obj(ui, "GuidePlay/Guide");
		foreach (string b in new[] { "guide1/sfy/SwitchBtn", "guide1/sfy/MedicalBtn", "guide1/sfy/Crouch", "guide1/sfy/ReloadBtn",
			"guide1/sfy/GenageBtn", "guide1/sfy/FireBtn", "guide1/ClipCount", "guide2/MoveAround", "guide2/RotateAround" })
			B.Button(ui, "GuidePlay/Guide/" + b).SetActive(false);
		Panel(ui, "GuidePlay/Guide/guide1");
		Panel(ui, "GuidePlay/Guide/guide2");

		B.Add<WpRecommend>(ui, "WpRecommend");   // its view comes from Resources (UIPrefs/WpRecommend)
		B.Add<NoCoins>(ui, "NoCoins");           // its view comes from Resources (UIPrefs/NoCoinsDlg)

		ShopZZ shop = B.Add<ShopZZ>(ui, "ShopZZ");
		shop.shopObj = B.Obj(ui, "ShopZZ/Panel");
		B.Label(ui, "ShopZZ/Panel/Title", "COINS");
		B.Button(ui, "ShopZZ/Panel/Close");
		foreach (string item in Enum.GetNames(typeof(PAYITEM)))
			if (item.StartsWith("coins"))
				B.Button(ui, "ShopZZ/Panel/" + item);

		GetMsg msg = B.Add<GetMsg>(ui, "GetMsg");
		msg.getMsgObj = B.Obj(ui, "GetMsg/Panel");
		msg.goodName = B.Label(ui, "GetMsg/Panel/Name");
		msg.goodCount = B.Label(ui, "GetMsg/Panel/Count");
		B.Buttons(ui, "GetMsg/Panel", "OK", "Close");

		PlayRateFps1 rate = B.Add<PlayRateFps1>(ui, "PlayRate");
		rate.playRateFps1 = Panel(ui, "PlayRate/Panel");
		B.Label(ui, "PlayRate/Panel/Title", "RATE US");
		B.Buttons(ui, "PlayRate/Panel", "Rate", "Close");

		ShowMessage show = B.Add<ShowMessage>(ui, "ShowMessage");
		show.msgPanel = Panel(ui, "ShowMessage/Panel");
		show.guiText = B.Label(ui, "ShowMessage/Panel/Text");
		TweenAlpha fade = show.guiText.gameObject.AddComponent<TweenAlpha>();
		fade.from = 0;
		show.ta = new[] { fade };
	}

	// a small weapon recommendation (WpRecommend2) on holder, its view at panel
	static WpRecommend2 Reco2(GameObject ui, string holder, string panel)
	{
		WpRecommend2 reco = B.Add<WpRecommend2>(ui, holder);
		reco.wpRecommendObj = B.Obj(ui, panel);
		B.Obj(ui, panel + "/Bg1");
		B.Label(ui, panel + "/front/GunName");
		foreach (string g in recoGuns)
			B.Obj(ui, panel + "/front/" + g).SetActive(false);
		B.Button(ui, panel + "/WpReco");
		return reco;
	}

	// a medkit/grenade shop panel (with the tween the screen plays)
	static GameObject Shop(GameObject ui, string path, string title)
	{
		GameObject panel = B.Obj(ui, path, typeof(TweenScale));
		B.Label(ui, path + "/Title", title);
		B.Buttons(ui, path, "Watch", "PayItem1", "PayItem2", "PayItem3", "Close");
		panel.SetActive(false);
		return panel;
	}

	static GameObject Panel(GameObject root, string path)
	{
		GameObject go = B.Obj(root, path);
		go.SetActive(false);
		return go;
	}

	static GameObject Tagged(GameObject root, string path, string tag, params Type[] comps)
	{
		GameObject go = B.Obj(root, path, comps);
		go.tag = tag;
		return go;
	}

	// an enemy prefab: GangsterS with the parts it looks up (fire effect, the two guns and their muzzles, the textured body),
	// its body collider (the CharacterController) and a head with its own collider
	static GameObject Enemy(string name)
	{
		GameObject e = B.Prefab(name, typeof(CharacterController), typeof(NavMeshAgent), typeof(Animation), typeof(AudioSource));
		e.tag = "Gangsters";
		e.GetComponent<CharacterController>().radius = 0.8f;
		SphereCollider head = B.Add<SphereCollider>(e, "Head");
		head.radius = 0.25f;
		head.transform.localPosition = new Vector3(0, 1.7f, 0);
		GangsterS g = e.AddComponent<GangsterS>();
		e.AddComponent<GangsterAnimS>();
		e.AddComponent<DieClips>();
		g.fireEffect = B.Obj(e, "FireEffect", typeof(ParticleSystem));
		g.ak47Obj = B.Obj(e, "AK47");
		g.ak47ShootPos = B.Obj(e, "AK47/ShootPos").transform;
		g.shotGunObj = B.Obj(e, "ShotGun");
		g.shotGunShootPos = B.Obj(e, "ShotGun/ShootPos").transform;
		g.bfObj = B.Obj(e, "Body", typeof(Renderer));
		return e;
	}

	// a weapon model: its Animation (states by name), sound controller and animation script
	static GameObject WeaponModel((string name, Type anim, Type sound) w)
	{
		return B.Prefab(w.name, typeof(Animation), w.sound, w.anim);
	}
}

// The gangster model's die clips (art the scene would hold): the body falls, so its head lies on the
// ground and no longer stands in the line of fire.
public class DieClips : MonoBehaviour
{
	void playAnimByName(string animName)
	{
		if (animName.StartsWith("die"))
			transform.Find("Head").localPosition = new Vector3(0, 0.2f, 1f);
	}
}
