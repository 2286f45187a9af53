/*
 * Tab bar of the equip, weapon, shop and upgrade screens. A tab button opens its screen and hides
 * the others; ShowWeapon opens the weapon screen on one weapon type (the equip screen's main and
 * sub gun slots). 3Nature is the upgrade tab: it opens the upgrade dialog unless it is open already
 * (the dialog's OK returns to this tab while it is still showing).
 */
using UnityEngine;

// Scene sets: nothing (EquipUI, WeaponUI, ShopUI, UpgradeUI must be in the scene); tab buttons 0Equip, 1Weapon, 2Shop, 3Nature, wired to CommBtnResponse.
public class AESWComm : MonoBehaviour {
	public static AESWComm aeswComm;

	void Awake()
	{
		aeswComm = this;
	}

	public void CommBtnResponse()
	{
		ShowCommBtn(BtnClick.btnname);
	}

	public void ShowCommBtn(string name)
	{
		switch (name)
		{
			case "0Equip":
				HideAll();
				EquipUI.equipUIScript.ShowEquip(true);
				break;
			case "1Weapon":
				HideAll();
				WeaponUI.weaponUIScript.ShowWeapon(true);
				break;
			case "2Shop":
				HideAll();
				ShopUI.shopUIScript.ShowShop(true);
				break;
			case "3Nature":
				HideAll();
				if (!UpgradeUI.upgradeUIScript.upgradeUI.activeSelf)
				{
					UpgradeUI.upgradeUIScript.ShowUpgrade(true);
				}
				break;
		}
	}

	public void ShowWeapon(QWPType qType)
	{
		HideAll();
		WeaponUI.weaponUIScript.ShowWeapon(qType);
	}

	void HideAll()
	{
		EquipUI.equipUIScript.ShowEquip(false);
		WeaponUI.weaponUIScript.ShowWeapon(false);
		ShopUI.shopUIScript.ShowShop(false);
	}
}
