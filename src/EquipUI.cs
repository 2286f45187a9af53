/*
 * Runs an equipment screen that lists props by class and handles buying, equipping and showing the
 * current loadout. A category button stores a prop class in pc, and a row is then cloned from a
 * hidden template for each prop of that class. A buy or equip press inside a row acts on the prop
 * whose index is parsed back from the row's "FrameN" name. The handler reads the pressed button's
 * name from BtnClick.btnname. After each change it rebuilds the rows with ShowEquipItemOrList and
 * the loadout slots with ShowEquiped, so counts and equipped markers stay current. The static
 * equipUIScript is set in Awake and cleared in OnDestroy.
 */
using UnityEngine;
using System.Collections;

public class EquipUI : MonoBehaviour {

	/// <summary>
	/// Holds whichever instance ran Awake last, and is nulled again in OnDestroy.
	/// </summary>
	public static EquipUI equipUIScript;
	public GameObject equipObj;
	public Transform propItemTran;
	/// <summary>
	/// ShowEquiped reads these loadout slots by fixed index: 0 gloves, 1 armor, 2 medical, 3
	/// grenades, 4 decoy, 5 main gun and 6 sub gun. There must be at least seven. Each needs a
	/// "prop" sprite child, and the first five also need a "Label" child.
	/// </summary>
	public Transform[] equipProps;
	/// <summary>
	/// Holds the row clones currently shown. Both list builders destroy every entry and clear this
	/// list before cloning new rows.
	/// </summary>
	public ArrayList propItemsArray=new ArrayList();
	/// <summary>
	/// The current prop class, starting at Gloves. It picks which list is shown and which getter
	/// the Buy and Equip rows call.
	/// </summary>
	private PropsClassify pc=PropsClassify.Gloves;
	
	void Awake(){
		equipUIScript=this;
	}
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Category buttons change pc and rebuild the rows. Buy and equip buttons sit inside a row and
	/// act on that row's prop under the current pc. Names that match no branch do nothing.
	/// </summary>
	public void EuipeBtnResponse(){
		 
         string btnName = BtnClick.btnname;        
		if (btnName.Equals("0Glove")){
		   pc=PropsClassify.Gloves;
		   ShowEquipItemOrList();
		 }
		 else if (btnName.Equals("1Bulletproof")){
		   pc=PropsClassify.Armor;
		    ShowEquipItemOrList();
		 } 
		 else if (btnName.Equals("2Item1")){
		   pc=PropsClassify.Medical;
		    ShowEquipItemOrList();
		 }
		 else if (btnName.Equals("3Item2")){
		   pc=PropsClassify.Grenade;
		    ShowEquipItemOrList();
		 }
		 else if (btnName.Equals("4Item3")){
		   pc=PropsClassify.Decoy;
		    ShowEquipItemOrList();
		 }
		 else if (btnName.Equals("ButtonBuy"))
         {           
		   // The list builders name each row "Frame" + index, so stripping "Frame" from the
		   // button's parent name gives the index back: "Frame2" gives 2. int.Parse throws if the
		   // parent name holds anything else.
		   int index=int.Parse(UIButton.current.transform.parent.name.Replace("Frame",string.Empty));
		   PropR prop=null;
		   switch(pc){
		    case PropsClassify.Armor:
				 prop=GameR.propManager.getArmor(index);
				 // A positive return from Shop.Buy counts as a successful purchase. The count
				 // rises by one, and for armor, gloves and grenades the bought prop is also
				 // equipped.
				 if(Shop.Buy(1,prop.price)>0){
					prop.setCount(prop.count+1,false);
					GameR.propManager.EquipProp(prop);
					
					ShowEquipItemOrList();
					ShowEquiped();
				 }
			  break;
		    case PropsClassify.Decoy:
				 // Decoy and medical each have a single prop, so the parsed index goes unused and
				 // only the count rises.
				 prop=GameR.propManager.getDecoy();
				 if(Shop.Buy(1,prop.price)>0){
					prop.setCount(prop.count+1,false);
					
					ShowEquipItemOrList();
					ShowEquiped();
				 }
			  break;
		    case PropsClassify.Gloves:
				 prop=GameR.propManager.getGlove(index);
				 if(Shop.Buy(1,prop.price)>0){
					prop.setCount(prop.count+1,false);
					GameR.propManager.EquipProp(prop);
					
					ShowEquipItemOrList();
					ShowEquiped();
				 }
			  break;
		    case PropsClassify.Grenade:
				 prop=GameR.propManager.getGrenade(index);
				 if(Shop.Buy(1,prop.price)>0){
					prop.setCount(prop.count+1,false);
				   GameR.propManager.EquipProp(prop);
					
					ShowEquipItemOrList();
					ShowEquiped();
				 }
			  break;
		    case PropsClassify.Medical:
				 prop=GameR.propManager.getMedical();
				 if(Shop.Buy(1,prop.price)>0){
					prop.setCount(prop.count+1,false);
					
					ShowEquipItemOrList();
					ShowEquiped();
				 }
			  break;
			}
		 }
		 else if (btnName.Equals("ButtonEquip"))
         {
		   int index=int.Parse(UIButton.current.transform.parent.name.Replace("Frame",string.Empty));
		   PropR prop=null;
		   // Only armor, gloves and grenades have cases here, so with pc at Decoy or Medical an
		   // Equip press changes nothing.
		   switch(pc){
		    case PropsClassify.Armor:
				 prop=GameR.propManager.getArmor(index);
				 GameR.propManager.EquipProp(prop);
				
				ShowEquipItemOrList();
				ShowEquiped();
			  break;
		    case PropsClassify.Gloves:
				 prop=GameR.propManager.getGlove(index);
				 GameR.propManager.EquipProp(prop);
				
				ShowEquipItemOrList();
				ShowEquiped();
			  break;
		    case PropsClassify.Grenade:
				 prop=GameR.propManager.getGrenade(index);
				 GameR.propManager.EquipProp(prop);
				
				ShowEquipItemOrList();
				ShowEquiped();
			  break;
			}
		  }
		  else if (btnName.Equals("5MainWeapon")){
		     AESWComm.aeswComm.ShowWeapon(QWPType.MAINGUN);
		  }
		  else if (btnName.Equals("6SubWeapon")){
		     AESWComm.aeswComm.ShowWeapon(QWPType.SUBGUN);
		  }
	}
	
	/// <summary>
	/// Opening refreshes the rows for the current pc and the loadout slots. Closing only hides
	/// equipObj and leaves the row clones in place.
	/// </summary>
	public void ShowEquip(bool bShow){
	   if(bShow==true){
	     equipObj.SetActive(true);
		 ShowEquipItemOrList();
		 ShowEquiped();
	   }
	   else {
	     equipObj.SetActive(false);
	   }
	}
	
	/// <summary>
	/// pc is set before the two refresh calls because both of them read it.
	/// </summary>
	public void ShowEquip(PropsClassify pc){
		this.pc=pc;
	    equipObj.SetActive(true);
		ShowEquipItemOrList();
		ShowEquiped();
	}
	//根据pc判断调用ShowEquipItemList还是ShowEquipItem
	public void ShowEquipItemOrList(){
		// Armor, gloves and grenades are shown as lists; decoy and medical are single props. A pc
		// outside these five cases leaves the old rows as they were.
		switch(pc){
		    case PropsClassify.Armor:
			 ShowEquipItemList(GameR.propManager.getArmors());
			break;
		    case PropsClassify.Decoy:
			 ShowEquipItem(GameR.propManager.getDecoy());
			break;
		    case PropsClassify.Gloves:
			 ShowEquipItemList(GameR.propManager.getGloves());
			break;
		    case PropsClassify.Grenade:
			 ShowEquipItemList(GameR.propManager.getGrenades());
			break;
		    case PropsClassify.Medical:
			 ShowEquipItem(GameR.propManager.getMedical());
			break;
		}
	}
	
	public void ShowEquipItemList(ArrayList props){
	    // Old clones are destroyed and the list is cleared first, so afterwards the list holds
	    // only the new rows.
	    foreach (Transform propIns in propItemsArray)
         {
             DestroyObject(propIns.gameObject);
         }
         propItemsArray.Clear();
         for (int i=0;i<props.Count;i++)
         {
			 PropR pr=props[i] as PropR;
             //隐藏wpItem
             propItemTran.gameObject.SetActive(false);
             // The template stays inactive so that only clones show. A clone made from an inactive
             // template also starts inactive, and it is switched on after positioning.
             Transform  ins= Instantiate(propItemTran, propItemTran.position, propItemTran.rotation);
             ins.parent = propItemTran.parent;
             Vector3 vec = propItemTran.localPosition;
             // Rows stack downward 100 units apart: row 0 sits at the template's y and row 2 at y
             // - 200.
             vec.y = vec.y - i * 100;
             ins.localPosition = vec;
             ins.localScale = propItemTran.localScale;
             ins.gameObject.SetActive(true);

			 // Each row needs children named Mine, Num, Title, desc, price, buycount and equip.
			 // Find returns null for a missing child, and GetComponent on that null throws.
			 UISprite propSprite=ins.Find("Mine").GetComponent<UISprite>();
			 propSprite.spriteName=pr.spriteName;
			  UILabel numLabel=ins.Find("Num").GetComponent<UILabel>();
			 numLabel.text=GameStringR.QTY+pr.getCount();
			  UILabel titleLabel=ins.Find("Title").GetComponent<UILabel>();
			 titleLabel.text=pr.name;
			 UILabel desc=ins.Find("desc").GetComponent<UILabel>();
			 desc.text=pr.desc;
			 UILabel price=ins.Find("price").GetComponent<UILabel>();
			 price.text=""+pr.price;
			 
			 UILabel buycount=ins.Find("buycount").GetComponent<UILabel>();
			 // This label text is the same for every row.
			 buycount.text="X5\r\nBuy";
			 
			 UILabel equip=ins.Find("equip").GetComponent<UILabel>();
			 // The label follows whether the prop manager reports this prop as equipped.
			 if(GameR.propManager.IfEquipThisProp(pr))
				equip.text="Equiped";
			    else
				equip.text="Equip";
			 
             // ButtonBuy and ButtonEquip parse this name back into the prop index.
             ins.name = "Frame" + i;
             propItemsArray.Add(ins);
		}
	}
	
	
	/// <summary>
	/// Does the same teardown and field filling as ShowEquipItemList, but builds one row at the
	/// template's own position and names it Frame0.
	/// </summary>
	public void ShowEquipItem(PropR prop){
		foreach (Transform propIns in propItemsArray)
         {
             DestroyObject(propIns.gameObject);
         }
         propItemsArray.Clear();
		    //隐藏wpItem
           propItemTran.gameObject.SetActive(false);
           Transform  ins= Instantiate(propItemTran, propItemTran.position, propItemTran.rotation);
           ins.parent = propItemTran.parent;
           Vector3 vec = propItemTran.localPosition;
           ins.localPosition = vec;
           ins.localScale = propItemTran.localScale;
           ins.gameObject.SetActive(true);

			 UISprite propSprite=ins.Find("Mine").GetComponent<UISprite>();
			 propSprite.spriteName=prop.spriteName;
			  UILabel numLabel=ins.Find("Num").GetComponent<UILabel>();
			 numLabel.text=GameStringR.QTY+prop.getCount();
			  UILabel titleLabel=ins.Find("Title").GetComponent<UILabel>();
			 titleLabel.text=prop.name;
			 UILabel desc=ins.Find("desc").GetComponent<UILabel>();
			 desc.text=prop.desc;
			 UILabel price=ins.Find("price").GetComponent<UILabel>();
			 price.text=""+prop.price;
			 
			 UILabel buycount=ins.Find("buycount").GetComponent<UILabel>();
			 buycount.text="X5\r\nBuy";
			 
			 UILabel equip=ins.Find("equip").GetComponent<UILabel>();
			 if(GameR.propManager.IfEquipThisProp(prop))
				equip.text="Equiped";
			    else
				equip.text="Equip";
			 
           ins.name = "Frame0";
           propItemsArray.Add(ins);
	}
	
	/// <summary>
	/// For each prop slot, a positive count shows the prop's sprite and hides the slot's label. A
	/// count of zero or less shows the label instead. The two gun slots always take the sprite of
	/// the currently selected main gun and sub gun.
	/// </summary>
	public void ShowEquiped(){
	     // Gloves, armor and grenades come from the current selections; medical and decoy use
	     // their single props.
	     PropR prop_gloves=GameR.propManager.getCurSelectedGloves();
		 UISprite prop_gloves_sprite=equipProps[0].Find("prop").GetComponent<UISprite>();
		 UILabel prop_gloves_label=equipProps[0].Find("Label").GetComponent<UILabel>();
		 if(prop_gloves.count>0){
		   prop_gloves_label.gameObject.SetActive(false);
		   prop_gloves_sprite.gameObject.SetActive(true);
		   prop_gloves_sprite.spriteName=prop_gloves.spriteName;
		 }
		 else{
		   prop_gloves_label.gameObject.SetActive(true);
		   prop_gloves_sprite.gameObject.SetActive(false);
		 }
		 
		 PropR prop_armor=GameR.propManager.getCurSelectedArmor();
		 UISprite prop_armor_sprite=equipProps[1].Find("prop").GetComponent<UISprite>();
		 UILabel prop_armor_label=equipProps[1].Find("Label").GetComponent<UILabel>();
		 if(prop_armor.count>0){
		   prop_armor_label.gameObject.SetActive(false);
		   prop_armor_sprite.gameObject.SetActive(true);
		   prop_armor_sprite.spriteName=prop_armor.spriteName;
		 }
		 else{
		   prop_armor_label.gameObject.SetActive(true);
		   prop_armor_sprite.gameObject.SetActive(false);
		 }
		 
		 PropR prop_medical=GameR.propManager.getMedical();
		 UISprite prop_medical_sprite=equipProps[2].Find("prop").GetComponent<UISprite>();
		 UILabel prop_medical_label=equipProps[2].Find("Label").GetComponent<UILabel>();
		 if(prop_medical.count>0){
		   prop_medical_label.gameObject.SetActive(false);
		   prop_medical_sprite.gameObject.SetActive(true);
		   prop_medical_sprite.spriteName=prop_medical.spriteName;
		 }
		 else{
		   prop_medical_label.gameObject.SetActive(true);
		   prop_medical_sprite.gameObject.SetActive(false);
		 }
		 
		 PropR prop_grenades=GameR.propManager.getCurSelectedGrenades();
		 UISprite prop_grenades_sprite=equipProps[3].Find("prop").GetComponent<UISprite>();
		 UILabel prop_grenades_label=equipProps[3].Find("Label").GetComponent<UILabel>();
		 if(prop_grenades.count>0){
		   prop_grenades_label.gameObject.SetActive(false);
		   prop_grenades_sprite.gameObject.SetActive(true);
		   prop_grenades_sprite.spriteName=prop_grenades.spriteName;
		 }
		 else{
		   prop_grenades_label.gameObject.SetActive(true);
		   prop_grenades_sprite.gameObject.SetActive(false);
		 }
		 
		 PropR prop_decoy=GameR.propManager.getDecoy();
		 UISprite prop_decoy_sprite=equipProps[4].Find("prop").GetComponent<UISprite>();
		 UILabel prop_decoy_label=equipProps[4].Find("Label").GetComponent<UILabel>();
		 if(prop_decoy.count>0){
		   prop_decoy_label.gameObject.SetActive(false);
		   prop_decoy_sprite.gameObject.SetActive(true);
		   prop_decoy_sprite.spriteName=prop_decoy.spriteName;
		 }
		 else{
		   prop_decoy_label.gameObject.SetActive(true);
		   prop_decoy_sprite.gameObject.SetActive(false);
		 }
		 
		 // GetWeapon takes the selected gun identifier. Slots 5 and 6 have no empty-state label.
		 WeaponR weaponR=GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedMainGun());
		 UISprite weapon_sprite=equipProps[5].Find("prop").GetComponent<UISprite>();
		 weapon_sprite.spriteName=weaponR.spriteName;
		 
		 weaponR=GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedSubGun());
		 weapon_sprite=equipProps[6].Find("prop").GetComponent<UISprite>();
		 weapon_sprite.spriteName=weaponR.spriteName;
	}
	void OnDestroy(){
		// Clears the shared reference together with this instance.
		equipUIScript=null;
		print("Weapon UI Destroy");
	}	
}
