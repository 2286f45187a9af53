using UnityEngine;

// The in-play HUD. Scene sets: coins (UILabel "+n"), enemyBlood (UISlider), headShot (GameObject), result (UILabel).
public class QDT : MonoBehaviour {

	public static QDT qdt;

	public UILabel coins;
	public UISlider enemyBlood;
	public GameObject headShot;
	public UILabel result;

	void Awake () {
		qdt=this;

		coins.gameObject.SetActive(false);
		enemyBlood.gameObject.SetActive(false);
		headShot.SetActive(false);
		result.gameObject.SetActive(false);
	}

	//coins paid for a kill
	public void ShowCoins(int n){
		coins.text="+"+n;
		coins.gameObject.SetActive(true);
		CancelInvoke("HideCoins");
		Invoke("HideCoins",1.5f);
	}

	void HideCoins(){
		coins.gameObject.SetActive(false);
	}

	//the enemy's health 0-1, hidden at 0
	public void showEnemyBlood(float f){
		enemyBlood.value=f;
		enemyBlood.gameObject.SetActive(f>0);
	}

	public void ShowHeadShot(){
		headShot.SetActive(true);
		CancelInvoke("HideHeadShot");
		Invoke("HideHeadShot",1.5f);
	}

	void HideHeadShot(){
		headShot.SetActive(false);
	}

	public void ShowResult(bool bShow,bool bWin){
		result.text=bWin?"YOU WIN!":"YOU FAIL";
		result.gameObject.SetActive(bShow);
	}
}
