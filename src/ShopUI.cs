/*
 * Sells four fixed bundles. A pressed "buyN" button is parsed to N and a fixed price is charged
 * through Shop.Buy. On success, the counts of grenades, gloves, armor, decoys and medical props go
 * up, and the grenade, glove and armor entries used are also made the current selection. ShowShop
 * only toggles the panel, and the static shopUIScript is set in Awake and cleared in OnDestroy.
 */
using UnityEngine;

public class ShopUI : MonoBehaviour {

	public static ShopUI shopUIScript;
	public GameObject shopObj;
	
	void Awake(){
		shopUIScript=this;
	}
	// Update is called once per frame
	void Update () {
	}
	
	public void ShopBtnResponse()
    {
         string btnName = BtnClick.btnname;       
		 
		 if (btnName.StartsWith("buy"))
         {
			 // Replace strips the prefix, so "buy3" gives 3. A non-numeric remainder makes
			 // int.Parse throw, and numbers other than 1 to 4 match no case and charge nothing.
			 string level=btnName.Replace("buy",string.Empty);
			 
			 int index=int.Parse(level);
			 switch(index)
			  {
			    // Bundle 1 costs 20000 and adds 10 grenades, 5 gloves, 5 armor, 5 decoys and 10
			    // medical props, taking grenade, glove and armor entries at index 2.
			    case 1:
			    // Nothing is granted unless Shop.Buy returns a positive value.
			    if(Shop.Buy(1,20000)>0)
				 {
				    //增加物质
				    PropR prop_grenades=GameR.propManager.getGrenade(2);
			        prop_grenades.setCount(prop_grenades.count+10,false);
				    GameR.propManager.setCurSelectedGrenade(2); ;
				
				    PropR prop_Gloves=GameR.propManager.getGlove(2);
			        prop_Gloves.setCount(prop_Gloves.count+5,false);
				    GameR.propManager.setCurSelectedGlove(2); ;
			    
				    PropR prop_Armors=GameR.propManager.getArmor(2);
			        prop_Armors.setCount(prop_Armors.count+5,false);
				    GameR.propManager.setCurSelectedArmor(2); ;
				
					PropR prop_decoy=GameR.propManager.getDecoy();
			        prop_decoy.setCount(prop_decoy.count+5,false);
				
				    PropR prop_medical=GameR.propManager.getMedical();
			        prop_medical.setCount(prop_medical.count+10,false);
	                }
				 break;
				 
			 // Bundle 2 costs 15000 and gives the same quantities as bundle 1, but uses the
			 // entries at index 1.
			 case 2:
			    if(Shop.Buy(1,15000)>0)
				 {
				 //增加物质
				PropR prop_grenades=GameR.propManager.getGrenade(1);
			   prop_grenades.setCount(prop_grenades.count+10,false);
				GameR.propManager.setCurSelectedGrenade(1);
				
				PropR prop_Gloves=GameR.propManager.getGlove(1);
			   prop_Gloves.setCount(prop_Gloves.count+5,false);
				GameR.propManager.setCurSelectedGlove(1);
			    
				PropR prop_Armors=GameR.propManager.getArmor(1);
			   prop_Armors.setCount(prop_Armors.count+5,false);
				GameR.propManager.setCurSelectedArmor(1);
				
				PropR prop_decoy=GameR.propManager.getDecoy();
			   prop_decoy.setCount(prop_decoy.count+5,false);
				
				PropR prop_medical=GameR.propManager.getMedical();
			   prop_medical.setCount(prop_medical.count+10,false);
	             }
				 break;
				 
			 // Bundle 3 costs 10000 and gives the same quantities again, using the entries at
			 // index 0.
			 case 3:
			   if(Shop.Buy(1,10000)>0)
				 {
				 //增加物质
				 PropR prop_grenades=GameR.propManager.getGrenade(0);
			   prop_grenades.setCount(prop_grenades.count+10,false);
				GameR.propManager.setCurSelectedGrenade(0);
				
				PropR prop_Gloves=GameR.propManager.getGlove(0);
			   prop_Gloves.setCount(prop_Gloves.count+5,false);
				GameR.propManager.setCurSelectedGlove(0);
			    
				PropR prop_Armors=GameR.propManager.getArmor(0);
			   prop_Armors.setCount(prop_Armors.count+5,false);
				GameR.propManager.setCurSelectedArmor(0);
				
				PropR prop_decoy=GameR.propManager.getDecoy();
			   prop_decoy.setCount(prop_decoy.count+5,false);
				
				PropR prop_medical=GameR.propManager.getMedical();
			   prop_medical.setCount(prop_medical.count+10,false);
	              }
				 break;
				 
			 // Bundle 4 costs 5000 and gives smaller amounts at index 0: 5 grenades, 2 gloves, 2
			 // armor, 2 decoys and 5 medical props.
			 case 4:
			    if(Shop.Buy(1,5000)>0)
				 {
				  //增加物质
				PropR prop_grenades=GameR.propManager.getGrenade(0);
			    prop_grenades.setCount(prop_grenades.count+5,false);
				GameR.propManager.setCurSelectedGrenade(0);
				
				PropR prop_Gloves=GameR.propManager.getGlove(0);
			    prop_Gloves.setCount(prop_Gloves.count+2,false);
				GameR.propManager.setCurSelectedGlove(0);
			    
				PropR prop_Armors=GameR.propManager.getArmor(0);
			    prop_Armors.setCount(prop_Armors.count+2,false);
				GameR.propManager.setCurSelectedArmor(0);
				
				PropR prop_decoy=GameR.propManager.getDecoy();
			    prop_decoy.setCount(prop_decoy.count+2,false);
				
				PropR prop_medical=GameR.propManager.getMedical();
			    prop_medical.setCount(prop_medical.count+5,false);
	              }
				 break;
		      }
          }
    }	
	
	/// <summary>
	/// Only shows or hides shopObj; no content is rebuilt here.
	/// </summary>
	public void ShowShop(bool bShow){
	   if(bShow==true){
	     shopObj.SetActive(true);
	   }
	   else {
	     shopObj.SetActive(false);
	   }
	}
	void OnDestroy(){
		shopUIScript=null;
		print("Weapon UI Destroy");
	}
}
