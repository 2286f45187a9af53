/*
 * Runs a weapon screen. A type button sets qwpType, and SwitchWpArray points wpArray at the
 * matching array of weapon ids. ShowWeaponList then clones one row per id from a hidden template,
 * and ShowWpProperties fills the detail panel for wpArray[curSelectedGun]. WeaponBtnResponse tells
 * buttons apart by name and equips, unlocks, upgrades or buys clips for the selected weapon, then
 * refreshes the panel. wpArray and curSelectedGun must agree before ShowWpProperties runs, so each
 * type change resets the selection to 0 and rebuilds the list first.
 */
using UnityEngine;
using System.Collections;

public class WeaponUI : MonoBehaviour {

	public static WeaponUI weaponUIScript;
	public GameObject weaponObj;
	public Transform wpParent;
	public Transform weapon;
	public UIGrid uiGrid;
	public UIScrollView uiScrollView;
	
	//wp display
	private int curSelectedGun=0;
	public QWPType qwpType;
	/// <summary>
	/// SwitchWpArray assigns one of WeaponManagerR's static arrays here, so this refers to that
	/// array rather than a copy.
	/// </summary>
	public int[] wpArray=null;
	public UILabel damage;
	public UILabel wpName;
	public UILabel fRate;
	public UILabel reload;
	public UILabel clipCapacity;
	public UILabel clipSize;
	public UILabel unlockPrice;
	public UILabel unlockYuan;
	public GameObject equipBtn;
	public GameObject equip;
	/// <summary>
	/// Level markers. ShowWpProperties reads indices 0 to 4, so at least five are needed.
	/// </summary>
	public GameObject[] lvs;
	public UILabel upgradeTo;
	public UILabel upgradePrice;
	public UILabel maxedLv;
	public UISprite selectedWp;
	/// <summary>
	/// Type buttons, ordered by the int value of QWPType, because SelectTypeBtn highlights the
	/// entry whose position equals that value.
	/// </summary>
	public UISprite[] wpTypeSprites;
	private float wpScaleX;
	private float wpScaleY;
	public Transform upgradeEf;
	public UISlider attackSlider;
	
	private ArrayList wpInsArray=new ArrayList();
	
	void Awake(){
		weaponUIScript=this;
		
		// Stores the ratio between the preview's size and the "ak47_gold" sprite's size, so every
		// weapon sprite shown later keeps the same scale. For example, a 200-wide preview of a
		// 400-wide sprite gives 0.5, so a 300-wide sprite is drawn 150 wide.
		wpScaleX=selectedWp.localSize.x/selectedWp.atlas.GetSprite("ak47_gold").width;
		wpScaleY=selectedWp.localSize.y/selectedWp.atlas.GetSprite("ak47_gold").height;
	}
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Reads the pressed button's name from BtnClick.btnname; names that match no branch do
	/// nothing.
	/// </summary>
	public void WeaponBtnResponse()
    {
         string btnName = BtnClick.btnname;        
		if (btnName.StartsWith("Weapon"))
         {
			 // ShowWeaponList names rows "Weapon" + i, so "Weapon3" gives row 3, and only that row
			 // turns green.
			 int i=int.Parse(btnName.Replace("Weapon",string.Empty));
			 //切换所有按钮的颜色
			 for(int j=0;j<wpInsArray.Count;j++)
				{
			    Transform wpIns = wpInsArray[j] as Transform;
                UISprite sp = wpIns.GetComponent<UISprite>();
                if (j == i)
                   sp.color=Color.green;
                 else  
				   sp.color=Color.white;
				}
			 curSelectedGun=i;
			 ShowWpProperties();
		  }
	     else if (btnName.Equals("Equip"))
         {
           GameR.weaponManager.EquipeGun(wpArray[curSelectedGun]);
		   
		   ShowWpProperties();
		   GameR.gameSoundRes.PlayEquip();
         }
		 else if (btnName.Equals("UnLockGold"))
         {
		     // A price of 0 sends the weapon's enum name, lowercased, to GameManager.OpenPay
		     // instead of charging through Shop.Buy. A successful paid unlock activates the gun
		     // and equips it.
		     WeaponR curWp=GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			 if(curWp.price==0){
				GameManager.OpenPay((""+(GUNS)wpArray[curSelectedGun]).ToLower(),null,false);
			 }else if(Shop.Buy(1,curWp.price)>0){
				curWp.setActive(true);
				GameR.weaponManager.EquipeGun(wpArray[curSelectedGun]);
				UnlockWeaponSuccess();
			 }
         }
		  else if (btnName.Equals("Upgrade"))
         {
			 WeaponR curWp=GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			 // Level 5 is the cap; at or above it a message is shown and nothing is charged.
			 if(curWp.LV>=5){
			   ShowMessage.msg.showMsg(GameStringR.maxedLevel);
			   return;
			 }
			 // An upgrade costs 20% of the weapon price, truncated to int: a price of 1000 charges
			 // 200.
			 if(Shop.Buy(1,(int)(curWp.price*0.2f))>0){
				curWp.setLV(curWp.LV+1);
				ShowWpProperties();
				
				//out ef
				Transform efIns=Instantiate(upgradeEf);
				efIns.transform.parent=weaponObj.transform;
				efIns.transform.localPosition=Vector3.zero;
				Vector3 temp_vec; 
        	   temp_vec.x=temp_vec.y=temp_vec.z=1;
			   efIns.transform.localScale=temp_vec;
				GameR.gameSoundRes.PlayUpgrade();
			}
         }
		 else if (btnName.Equals("ClipSprite"))
         {
			WeaponR curWp=GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			 // Clips cannot be bought for a weapon that is not active.
			 if(curWp.active==false){
			   ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
			   return;
			 }
			 
			 int clipPrice=curWp.getClipPrice();
			 // The positive return from Shop.Buy is used as the number of clips added.
			 int itemnums=Shop.Buy(5,clipPrice);
			 if(itemnums>0){
				curWp.setClips(curWp.clips+itemnums);
				ShowWpProperties();
				GameR.gameSoundRes.PlayBuyBullet();
			 }
         }
		 else if (btnName.Equals("0All"))
         {
		   // Each type button resets the selection to row 0 before rebuilding, since the old index
		   // may lie past the end of the new array.
		   curSelectedGun=0;
		   qwpType=QWPType.ALLWP;
		   ShowWeaponList(); 
		   
		   ShowWpProperties();
			
		   // The highlight index for the type button is the enum's int value.
		   SelectTypeBtn((int)qwpType);
		 }
		 else if (btnName.Equals("1HeavyWeapon"))
         {
		   curSelectedGun=0;
		   qwpType=QWPType.HeavyMachineGun;
		   ShowWeaponList(); 
		   
		   ShowWpProperties();
			
		   SelectTypeBtn((int)qwpType);
		 }
		 else if (btnName.Equals("2Pace"))
         {
		   curSelectedGun=0;
		   qwpType=QWPType.RIFLEWP;
		   ShowWeaponList(); 
		   
		   ShowWpProperties();
			
		   SelectTypeBtn((int)qwpType);
		 }
		 else if (btnName.Equals("3Scatter"))
         {
		   curSelectedGun=0;
		   qwpType=QWPType.SHOTGUN;
		   
		   ShowWeaponList(); 
		   
		   ShowWpProperties();
			
		   SelectTypeBtn((int)qwpType);
		 }
		 else if (btnName.Equals("4Snipe"))
         {
		   curSelectedGun=0;
		   qwpType=QWPType.SNIPERWP;
		   
		   ShowWeaponList(); 
		   
		   ShowWpProperties();
	
			
		   SelectTypeBtn((int)qwpType);
		 }
		 else if (btnName.Equals("5HandGun"))
         {
		   curSelectedGun=0;
		   qwpType=QWPType.HANDGUN;
		   
		   ShowWeaponList(); 
		   
		   ShowWpProperties();
		   SelectTypeBtn((int)qwpType);
		 }
		 else if (btnName.Equals("6MainGun"))
        {
		   curSelectedGun=0;
		   qwpType=QWPType.MAINGUN;
		   
		   ShowWeaponList(); 
		   
		   ShowWpProperties();
			
		   SelectTypeBtn((int)qwpType);
		 }
		 else if (btnName.Equals("7SubGun"))
         {
		   curSelectedGun=0;
		   qwpType=QWPType.SUBGUN;
		   
		   ShowWeaponList(); 
		   
		   ShowWpProperties();
			
		   SelectTypeBtn((int)qwpType);
		 }
		 
          
      }
	
	/// <summary>
	/// Reopening keeps the previous type and selected row; closing only hides weaponObj.
	/// </summary>
	public void ShowWeapon(bool bShow){
	   if(bShow==true){
	     weaponObj.SetActive(true);
		 ShowWeaponList();
		   
		 ShowWpProperties();
		 
		 SelectTypeBtn((int)qwpType);
	   }
	   else {
	     weaponObj.SetActive(false);
	   }
	}
	
	public void ShowWeapon(QWPType qType){
	   curSelectedGun=0;
	   qwpType=qType;
	   
	   weaponObj.SetActive(true);
	   ShowWeaponList();
	   
	   ShowWpProperties();
		 
	   SelectTypeBtn((int)qType);
	}
	
	//进行武器列表动态显示
	private void ShowWeaponList(){
		 //hide
		 weapon.gameObject.SetActive(false);
           // Old rows are destroyed and the list is cleared before SwitchWpArray runs, so the new
           // rows match the current qwpType.
           foreach (Transform wpIns in wpInsArray)
         {
             DestroyObject(wpIns.gameObject);
         }
         wpInsArray.Clear();
		 SwitchWpArray();
         for (int i=0;i<wpArray.Length;i++)
         {
             Transform  ins= Instantiate(weapon, weapon.position, weapon.rotation);
             ins.parent = wpParent;
             Vector3 vec = weapon.localPosition;
			 // Rows stack downward 76 units apart: row 2 sits 152 below the template.
			 vec.y = vec.y - i * 76;
             ins.localPosition = vec;
             ins.localScale = weapon.localScale;

			 UISprite wpSprite=ins.Find("GunSprite").GetComponent<UISprite>();
			 wpSprite.spriteName=GameR.weaponManager.GetWeapon(wpArray[i]).spriteName;
			 
			 //initial select
			  UISprite btnSprite = ins.GetComponent<UISprite>();
                if (curSelectedGun == i)
                    btnSprite.color=Color.green;
                  else
                   btnSprite.color=Color.white;
				 
             ins.gameObject.SetActive(true);
			 
			 
             // WeaponBtnResponse parses this name back into curSelectedGun.
             ins.name = "Weapon" + i;
             wpInsArray.Add(ins);
		}
		// Resets the scroll view to its starting position after the rebuild.
		uiScrollView.ResetPosition();
	}
	
	//根据选择切换武器数组
	public void SwitchWpArray(){
		// A qwpType with no case leaves wpArray as it was.
		switch(qwpType){
		 case QWPType.ALLWP:
		     wpArray=WeaponManagerR.wpAll;
			 break;
		 case QWPType.RIFLEWP:
		     wpArray=WeaponManagerR.wpRifleIndex;
			 break;
		 case QWPType.SHOTGUN:
		     wpArray=WeaponManagerR.wpShotgunIndex;
			 break;
		 case QWPType.SNIPERWP:
		     wpArray=WeaponManagerR.wpSniperIndex;
			 break;
		 case QWPType.HANDGUN:
		     wpArray=WeaponManagerR.wpHandgunIndex;
			 break;
		 case QWPType.HeavyMachineGun:
		     wpArray=WeaponManagerR.wpHeavyMachineGunIndex;
			 break;
		 case QWPType.MAINGUN:
		     wpArray=WeaponManagerR.mainGunIndex;
			 break;
		 case QWPType.SUBGUN:
		     wpArray=WeaponManagerR.subGunIndex;
			 break;
		 }
	}
	
	private void SelectTypeBtn(int typeIndex){
	    for(int j=0;j<wpTypeSprites.Length;j++)
		 {
	      if (j == typeIndex)
              wpTypeSprites[j].color=Color.green;
           else  
              wpTypeSprites[j].color=Color.white;
		 }
	}
	
	public void ShowWpProperties(){
	   // Indexes wpArray with curSelectedGun, so wpArray must already match the list being shown.
	   WeaponR curWp=GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
	   damage.text=string.Empty+curWp.attackPower;
	   wpName.text=curWp.name;
	   fRate.text=string.Empty+curWp.FRATES;
	   reload.text=string.Empty+curWp.RELOAD;
	   clipCapacity.text=string.Empty+curWp.bulletsPerClip;
	   clipSize.text=string.Empty+curWp.clips;
	   
	  // For an active weapon, the unlock panel is hidden and either the equipped marker or the
	  // Equip button is shown, plus the upgrade panel.
	  if(curWp.active){
		unlockYuan.transform.parent.gameObject.SetActive(false);
		 if(GameR.weaponManager.CheckCurGunEquiped(wpArray[curSelectedGun])){
		   equip.SetActive(true);
		   equipBtn.SetActive(false);
		 }else{
		   equip.SetActive(false);
		   equipBtn.SetActive(true);
		 }
		 
		 upgradeTo.transform.parent.gameObject.SetActive(true);
		 if(curWp.LV>=5){
		    upgradeTo.gameObject.SetActive(false);
		    upgradePrice.gameObject.SetActive(false);
		    maxedLv.gameObject.SetActive(true);
		  }else{
		    upgradeTo.gameObject.SetActive(true);
		    upgradePrice.gameObject.SetActive(true);
		    maxedLv.gameObject.SetActive(false);
		    // The "$" in the level text is replaced by the next level, so at LV 2 it shows 3.
		    upgradeTo.text=GameStringR.upgradeLv.Replace("$",""+(curWp.LV+1));
		    upgradePrice.text=""+curWp.price*0.2f;
		  }
	  }
	  else{
	     unlockYuan.transform.parent.gameObject.SetActive(true);
		// A non-null pay item name shows the unlockYuan label instead of the price.
		if(GameR.weaponManager.getPayItemName((GUNS)wpArray[curSelectedGun])!=null){//hard coding
		   unlockPrice.transform.parent.gameObject.SetActive(false);
		   unlockYuan.gameObject.SetActive(true);
		}else{
		   unlockPrice.text=string.Empty+curWp.price;
		   unlockPrice.transform.parent.gameObject.SetActive(true);
		   unlockYuan.gameObject.SetActive(false);
		}
		equip.SetActive(false);
		equipBtn.SetActive(false);
		
		
		upgradeTo.transform.parent.gameObject.SetActive(false);
	  }
	    
	   // One marker per level: at LV 3, markers 0 to 2 are shown and markers 3 to 4 are hidden.
	   for(int i=0;i<5;i++){
	     if(i<curWp.LV){
		    lvs[i].SetActive(true);
		 }else{
		    lvs[i].SetActive(false);
		 }
	   }
	   
	   	selectedWp.spriteName=curWp.spriteName;
		// Applying the ratio from Awake keeps every weapon sprite at the same scale as the
		// reference sprite.
		selectedWp.width=(int)(wpScaleX*selectedWp.atlas.GetSprite(selectedWp.spriteName).width);
	    selectedWp.height=(int)(wpScaleY*selectedWp.atlas.GetSprite(selectedWp.spriteName).height);
		// The slider rises 0.2 per level, starting from 0.2: LV 0 gives 0.2 and LV 4 gives 1.0.
		attackSlider.value=curWp.LV*0.2f+0.2f;
	}
	/// <summary>
	/// After an unlock, refreshes the panel, plays the unlock sound and updates the shared common
	/// UI.
	/// </summary>
	public void UnlockWeaponSuccess(){
	        ShowWpProperties();
			GameSoundResR.gameSoundRes.PlayUnlock();
			CommonUI.commonUIScript.UpdateCommon();
	}
	
	void OnDestroy(){
		// Clears the shared reference that Awake set.
		weaponUIScript=null;
		print("Weapon UI Destroy");
	}
}
