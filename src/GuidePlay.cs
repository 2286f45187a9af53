/*
 * Runs the in-game tutorial. It highlights one control at a time and moves on as the player
 * presses it, either at once or after a delay set with Invoke. Each Show(true) saves the current
 * game state and sets GUIDEPLAY, so BtnClick routes clicks to GuidePlayBtnResponse and presses to
 * GuidePlayBtnPressed. The movement part runs MoveAround, RotateAround, FireBtn, ClipCount,
 * ReloadBtn, and the grenade part runs GenageBtn, FireBtn, SwitchBtn; fireFrom tells the two
 * FireBtn steps apart. Two step flags are saved to PreviewLabs.PlayerPrefs, with a flush on every
 * set.
 */
using UnityEngine;
public class GuidePlay : MonoBehaviour {
	public static GuidePlay guidePlayScript = null;
	public GameObject guidePlayObj;
	private GameState preGameState;
	
	private int curGuide;

	private bool guidedSwitchBtn;
	private bool guidedMedical;
	private bool guidedCrouch;
	private bool guidedReloadBtn;
	private bool guidedGenageBtn;
	private bool guidedClipCount;
	private bool guidedFireBtn;

	private bool guidedMoveAround;
	private bool guidedRotateAround;

	/// <summary>
	/// Both step flags are written through their properties, which save them to PlayerPrefs at
	/// once.
	/// </summary>
	private bool guidedStep1 = false;

	private bool guidedStep2 = false;
	public const string GuidedStep1Str = "GuidedStep1";


    public const string GuidedStep2Str = "GuidedStep2";

	private GUIDEINDEX fireFrom;

	public  bool GuidedStep1{
		get{
			return guidedStep1;
		}
		set{
			guidedStep1 = value;
			PreviewLabs.PlayerPrefs.SetBool(GuidedStep1Str,value);
			PreviewLabs.PlayerPrefs.Flush();
			
		}
	}

	public  bool GuidedStep2{
		get{
			return guidedStep2;
		}
		set{
			guidedStep2 = value;
			PreviewLabs.PlayerPrefs.SetBool(GuidedStep2Str,value);
			PreviewLabs.PlayerPrefs.Flush();
			
		}
	}


	void Awake(){
		
		guidedStep1 = PreviewLabs.PlayerPrefs.GetBool(GuidedStep1Str,false);
		guidedStep2 = PreviewLabs.PlayerPrefs.GetBool(GuidedStep2Str,false);
		
		guidedStep1 = true;
		guidedStep2 = true;
		
	}

	/// <summary>
	/// Static, so the count carries over across instances and scene loads and alternates weapon
	/// pop-ups over the whole session.
	/// </summary>
	static int popCount = 0;

	void ShowMoveAroundDelay(){
		Show (true, 2, GUIDEINDEX.MoveAround);
	}
	// Use this for initialization
	void Start () {
		guidePlayScript = this;
		guidePlayObj.SetActive(false);
	}

	void ShowWpRecoDelay(){
		// The bomb offer wins whenever at least one play is done and its reward is unclaimed;
		// otherwise from two plays on, AK47 shows on every second call, e.g. popCount 0 shows, 1
		// skips, 2 shows.
		if(GameR.gameManager.PlayCount >= 1 && !WpRecommend.wpRecommendScript.RewardBombGeted){
			WpRecommend.wpRecommendScript.Show(true,GUNS.BOMB);
		}
		else if(GameR.gameManager.PlayCount >= 2){
			if(popCount%2==0){
				WpRecommend.wpRecommendScript.Show(true,GUNS.AK47);
			}
			popCount++;
		}
	}
	public void Show (bool bShow , int guide,GUIDEINDEX index = GUIDEINDEX.Null){
		if (bShow) {
			// The state is saved on every open, so each step is closed with Show(false) before the
			// next opens, which keeps the saved state from becoming GUIDEPLAY.
			preGameState = GameR.gameState;
			curGuide = guide;
			GameR.gameState = GameState.GUIDEPLAY;
		} else {
			GameR.gameState = preGameState;
		}

		guidePlayObj.SetActive(bShow);

		ShowGuide(bShow,guide,index);
	}
	void ShowGuide (bool bShow , int guide,GUIDEINDEX index = GUIDEINDEX.Null){
				
		// Child names come from the enum's ToString; in guide 1, every element except ClipCount
		// sits under "sfy", and GUIDEINDEX.Null toggles only the window.
		Transform window = guidePlayObj.transform.Find("guide"+guide);
		window.gameObject.SetActive(bShow);
		switch(guide){
		case 1:
			switch(index){
			case GUIDEINDEX.SwitchBtn:
				window.Find("sfy/"+ GUIDEINDEX.SwitchBtn).gameObject.SetActive(bShow);
				break;
			case GUIDEINDEX.MedicalBtn:
				window.Find("sfy/"+ GUIDEINDEX.MedicalBtn).gameObject.SetActive(bShow);
				break;
			case GUIDEINDEX.Crouch:
				window.Find("sfy/"+ GUIDEINDEX.Crouch).gameObject.SetActive(bShow);
				break;
			case GUIDEINDEX.ReloadBtn:
				window.Find("sfy/"+ GUIDEINDEX.ReloadBtn).gameObject.SetActive(bShow);
				break;
			case GUIDEINDEX.GenageBtn:
				window.Find("sfy/"+GUIDEINDEX.GenageBtn).gameObject.SetActive(bShow);
				break;
			case GUIDEINDEX.ClipCount:
				window.Find(""+ GUIDEINDEX.ClipCount).gameObject.SetActive(bShow);
				break;
			case GUIDEINDEX.FireBtn:
				window.Find("sfy/"+GUIDEINDEX.FireBtn).gameObject.SetActive(bShow);
				break;
			}
			break;
			
		case 2:
			switch(index){
			case GUIDEINDEX.MoveAround:
				window.Find(""+ GUIDEINDEX.MoveAround).gameObject.SetActive(bShow);
				break;
			case GUIDEINDEX.RotateAround:
				window.Find(""+ GUIDEINDEX.RotateAround).gameObject.SetActive(bShow);
				break;
			}
			break;
			
			
		}
	}
	
	public void GuidePlayBtnPressed(){
		
		// These buttons advance on being pressed rather than clicked, and each bool makes the step
		// fire only once.
		switch(	BtnClick.btnname){
			
		case "MoveAround":
			if(!guidedMoveAround){
				guidedMoveAround = true;
				// Invoke finds methods by name, so renaming these delayed methods silently breaks
				// the chain.
				Invoke("ShowRotateAroundDelay",2f);
			}
			break;
			
		case "RotateAround":
			if(!guidedRotateAround){
				
				guidedRotateAround = true;
				Invoke("HideRotateAroundDelay",2f);
				
			}
			break;

		}
		
	}

	public void GuidePlayBtnResponse(){
		switch(BtnClick.btnname){
		case "MedicalBtn":
			PlayUI.playUIScript.PlayBtnResponse("MedicalBtn");
			Show (false,curGuide,GUIDEINDEX.MedicalBtn);
			guidedMedical = true;
			GuidedStep2 = true;
			break;
			
	
		case "FireBtn":
			// The first FireBtn after the rotate step leads to the clip step after 3 s; FireBtn
			// reached from the grenade step leads to the weapon-switch step after 2 s.
			if(!guidedFireBtn&& fireFrom==GUIDEINDEX.RotateAround){
				Invoke("ShowClipDelay",3f);
				guidedFireBtn = true;
			}
			else if(fireFrom==GUIDEINDEX.GenageBtn){
				Invoke("ShowSwitchDelay",2f);
			}
			break;
		case "ClipCount":
			if(!guidedClipCount){
				// Grants coins equal to five clips of the current weapon before PlayUI buys them,
				// then moves on to the reload step.
				PlayerRManager.player.addCoins( GameR.weaponManager.GetCurSelectWeapon().getClipPrice()*5);
				Show (false,curGuide,GUIDEINDEX.ClipCount);
				PlayUI.playUIScript.PlayBtnResponse("ClipCount");
				Show (true,1,GUIDEINDEX.ReloadBtn);
				guidedClipCount = true;
			}
			break;
			
		case "GenageBtn":
			PlayUI.playUIScript.PlayBtnResponse("GenageBtn");
			Show (false,curGuide,GUIDEINDEX.GenageBtn);
			guidedGenageBtn = true;
			fireFrom = GUIDEINDEX.GenageBtn;
			Show (true,curGuide,GUIDEINDEX.FireBtn);
			break;
			
			
			
		case "ReloadBtn":
			PlayUI.playUIScript.PlayBtnResponse("ReloadBtn");
			Show (false,curGuide,GUIDEINDEX.ReloadBtn);
			
			guidedReloadBtn = true;
			// Finishing the reload step sets and saves the first step flag.
			GuidedStep1= true;
			
			break;
		case "Crouch":
			PlayUI.playUIScript.PlayBtnResponse("Crouch");
			Show (false,curGuide,GUIDEINDEX.Crouch);
			
			guidedCrouch = true;
			
			
			break;
			
		case "SwitchBtn":
			
			PlayUI.playUIScript.PlayBtnResponse("SwitchBtn");
			Show(false,curGuide,GUIDEINDEX.SwitchBtn);
			
			guidedSwitchBtn = true;
			break;
		}

	}
	
	void ShowRotateAroundDelay(){

		// Uses ShowGuide, not Show, so the swap between the two movement hints leaves the game
		// state and the saved state alone.
		ShowGuide(false,2,GUIDEINDEX.MoveAround);
		ShowGuide(true,2,GUIDEINDEX.RotateAround);
		
	}
	
	void HideRotateAroundDelay(){

		Show(false,2,GUIDEINDEX.RotateAround);	
		// After the movement guide closes and the prior state returns, the fire hint appears 1.2 s
		// later.
		Invoke("ShowFireBtnDelay",1.2f);
	}
	
	void ShowFireBtnDelay(){
		fireFrom = GUIDEINDEX.RotateAround;
		Show(true,1,GUIDEINDEX.FireBtn);
	}
	
	void ShowClipDelay(){
		Show(false,1,GUIDEINDEX.FireBtn);
		Show(true,1,GUIDEINDEX.ClipCount);	
	}
	
	void ShowSwitchDelay(){
		// The delayed switch step is skipped if the game has left GUIDEPLAY during the 2 s wait.
		if(GameR.gameState != GameState.GUIDEPLAY){
			return;
		}
		Show(false,1,GUIDEINDEX.FireBtn);
		Show(true,1,GUIDEINDEX.SwitchBtn);
	}
	

}
