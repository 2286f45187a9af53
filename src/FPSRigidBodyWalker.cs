using UnityEngine;

// On the Player object (tag Player, with a Rigidbody). Scene sets: CameraObj (the FPS camera, carrying SmoothMouseLook).
public class FPSRigidBodyWalker : MonoBehaviour {

	public bool climbing;
	public bool lowerGunForClimb;
	public GameObject CameraObj;
	//the weapon is ready to fire: its model sends setShoot(true) when a draw, reload or shot has ended
	public bool bShoot;

	public void setShoot(bool b){
		bShoot=b;
	}

	//sent by GangsterS when its shot hits the player
	public void ApplyDamage(float damage){

		PlayerR player=PlayerRManager.player;
		if(GameR.gameState!=GameState.GAMEPLAY||player.blood<=0){
			return;
		}

		//the defense keeps off part of the damage
		int hurt=(int)(damage*player.defensePower);
		if(hurt<1){
			hurt=1;
		}
		player.setBlood(player.blood>hurt?player.blood-hurt:0);

		if(player.blood<=0){
			Die();
		}
	}

	void Die(){
		//ContinueUI.ContinueGame undoes these two
		CameraObj.GetComponent<SmoothMouseLook>().enabled=false;
		GetComponent<Rigidbody>().freezeRotation=false;

		GameR.gameManager.SetbGameOver(true);
		GameR.gameManager.SetbWin(false);
		//reason 2: killed (1 is time up)
		OverUI.overUIScript.ShowGameOver(2);
	}
}
