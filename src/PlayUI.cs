using UnityEngine;

// The play screen. Scene sets: playObj (the play panel with the play buttons), rader, and the labels
// coins, medical, grenade, bullets, clips, time. Weapon models are placed under the object tagged FPSCamera.
public class PlayUI : MonoBehaviour {

	public static PlayUI playUIScript;

	public GameObject playObj;
	public GameObject rader;

	public UILabel coins;
	public UILabel medical;
	public UILabel grenade;
	public UILabel bullets;
	public UILabel clips;
	public UILabel time;

	private GameObject curWpObj;
	private int curWpIndex=-1;
	private bool bShowTime;
	private bool bCrouch;

	void Awake () {
		playUIScript=this;
	}

	void Update () {
		if(GameR.gameState!=GameState.GAMEPLAY){
			return;
		}

		updatePlayData();

		if(bShowTime){
			int left=(int)(GangsterManagerS.timeLimit-(Time.time-GangsterManagerS.playTime));
			if(left<0){
				left=0;
			}
			time.text=left/60+":"+(left%60).ToString("00");

			if(left<=0){
				//time up: the match is lost with reason 1
				bShowTime=false;
				GameR.gameManager.SetbGameOver(true);
				GameR.gameManager.SetbWin(false);
				OverUI.overUIScript.ShowGameOver(1);
			}
		}
	}

	public void ShowPlay(bool bShow){
		playObj.SetActive(bShow);
		if(bShow){
			GameR.SetGameState(GameState.GAMEPLAY);
			if(AudioManager.Instance){
				AudioManager.Instance.StopMenu();
			}
			if(curWpIndex!=GameR.weaponManager.getCurSelectedGun()){
				SelectWp();
			}
			updatePlayData();
		}
	}

	public void updatePlayData(){
		WeaponR w=GameR.weaponManager.GetCurSelectWeapon();

		coins.text=""+PlayerRManager.player.coins;
		medical.text=""+GameR.propManager.getMedical().getCount();
		//the grenade weapon's clips count the grenades
		grenade.text=""+GameR.weaponManager.GetWeapon((int)GUNS.BOMB).getClips();
		bullets.text=""+w.getBullets();
		clips.text=""+w.getClips();
	}

	//the countdown of GangsterManagerS.timeLimit from GangsterManagerS.playTime
	public void StartShowTime(){
		bShowTime=true;
	}

	//shows the current weapon's model and draws it
	public void SelectWp(){
		if(curWpObj){
			Destroy(curWpObj);
		}
		curWpObj=null;
		curWpIndex=GameR.weaponManager.getCurSelectedGun();

		GameObject pref=GameR.weaponManager.GetCurSelectWeapon().getPref();
		if(!pref){
			return;
		}
		curWpObj=Instantiate(pref);
		GameObject cam=GameObject.FindGameObjectWithTag("FPSCamera");
		if(cam){
			curWpObj.transform.parent=cam.transform;
			curWpObj.transform.localPosition=Vector3.zero;
		}
		SendWp("draw");
	}

	//the model's draw, reload or shot: not ready to fire until it sends setShoot(true) to the player
	void SendWp(string anim){
		GameObject.FindGameObjectWithTag("Player").GetComponent<FPSRigidBodyWalker>().setShoot(false);
		curWpObj.transform.SendMessage(anim);
	}

	public void SwitchWp(GUNS gun){
		GameR.weaponManager.EquipeGun((int)gun);
		SelectWp();
		updatePlayData();
	}

	//the owned main/sub guns are the ones given back after a trial gun
	public void SetRecoWp(){
		int main=GameR.weaponManager.getCurSelectedMainGun();
		int sub=GameR.weaponManager.getCurSelectedSubGun();
		if(GameR.weaponManager.GetWeapon(main).active){
			WpRecommend.preMainGun=(GUNS)main;
		}
		if(GameR.weaponManager.GetWeapon(sub).active){
			WpRecommend.preSubGun=(GUNS)sub;
		}
	}

	public void PlayBtnResponse(string name=null){
		if(name==null){
			name=BtnClick.btnname;
		}

		WeaponR w=GameR.weaponManager.GetCurSelectWeapon();
		switch(name){
		case "PauseBtn":
			ShowPlay(false);
			PauseUI.pauseUIScript.ShowQPause();
			break;

		case "MedicalBtn":
			PropR medicalProp=GameR.propManager.getMedical();
			if(medicalProp.getCount()>0){
				medicalProp.setCount(medicalProp.getCount()-1,false);
				PlayerRManager.player.setBlood(100);
			}else{
				ShowPlay(false);
				MedicalUI.medicalUIScript.Show(true);
			}
			break;

		case "GenageBtn":
			if(GameR.weaponManager.GetWeapon((int)GUNS.BOMB).getClips()>0){
				SwitchWp(GUNS.BOMB);
			}else{
				ShowPlay(false);
				GrenadeUI.grenadeUIScript.Show(true);
			}
			break;

		case "ClipCount":
			int bought=Shop.Buy(5,w.getClipPrice(),true);
			if(bought>0){
				w.setClips(w.getClips()+bought,false);
			}
			break;

		case "ReloadBtn":
			if(w.getClips()>0&&w.getBullets()<w.getBulletsPerClip()){
				w.setClips(w.getClips()-1,false);
				w.setBullets(w.getBulletsPerClip(),false);
				if(curWpObj){
					SendWp("reload");
				}
			}
			break;

		case "FireBtn":
			if(!curWpObj||!GameObject.FindGameObjectWithTag("Player").GetComponent<FPSRigidBodyWalker>().bShoot){
				break;
			}
			//the grenade's clips are the grenades the grenade button counts: one is thrown
			bool bomb=GameR.weaponManager.getCurSelectedGun()==(int)GUNS.BOMB;
			int left=bomb?w.getClips():w.getBullets();
			if(left<=0){
				curWpObj.transform.SendMessage("shootEmpty");
				ShowMessage.msg.showMsg(GameStringR.noBullets);
				break;
			}
			if(bomb){
				w.setClips(left-1,false);
			}else{
				w.setBullets(left-1,false);
			}
			PlayerRManager.player.shootCount++;
			SendWp("shoot1");
			//the shot lands on what the sights are on: a living gangster's body or head
			Transform sights=GameObject.FindGameObjectWithTag("FPSCamera").transform;
			RaycastHit hit;
			if(Physics.Raycast(sights.position,sights.forward,out hit)&&hit.collider.transform.root.tag=="Gangsters"){
				PlayerRManager.player.shoothited++;
				hit.collider.transform.root.gameObject.SendMessage("ApplyDamage",hit.collider.name=="Head");
			}
			break;

		case "SwitchBtn":
			int main=GameR.weaponManager.getCurSelectedMainGun();
			int sub=GameR.weaponManager.getCurSelectedSubGun();
			SwitchWp((GUNS)(GameR.weaponManager.getCurSelectedGun()==main?sub:main));
			break;

		case "Crouch":
			bCrouch=!bCrouch;
			//the view goes down while crouching
			GameObject cam=GameObject.FindGameObjectWithTag("FPSCamera");
			if(cam){
				Vector3 p=cam.transform.localPosition;
				p.y+=bCrouch?-0.6f:0.6f;
				cam.transform.localPosition=p;
			}
			break;
		}

		updatePlayData();
	}
}
