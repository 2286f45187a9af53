/*
 * Supplies the English text for UI labels and messages. Callers fill the "$" placeholder with
 * string.Replace, and upgradeLevelNeedCoins also uses "c" for the coin amount. The const strings
 * are fixed at compile time, while the static ones are ordinary fields that can be reassigned at
 * runtime.
 */
using UnityEngine;

public class GameStringR {

	//common
	public const string unlock="Unlock";
	
	#region prop
	public const string LCoins="Coins";
	
	public const string LDecoy="Decoy";
	public const string LBlood="Blood";
	public const string LGrenade="Grenade";
	public const string LGloves="Gloves";
	public const string LArmor="Armor";
	public const string LAKGold="Glod AK";
	public const string LHK23Gold="Glod HK23";
	public const string equip="Equip";
	public const string equiped="Equiped";
	/// <summary>
	/// The leading CRLF puts "Buy" on its own line under the preceding label text.
	/// </summary>
	public const string buy="\r\nBuy";
	public const string getGift1Success="getGift1Success";
	#endregion
	
	public static string gCooling="Grenade Is Cooling...";
	public static string eCooling="Decoy Is Cooling...";

	/// <summary>
	/// GameManagerR.StartGame replaces "$" with the total number of enemies to kill in the selected
	/// level.
	/// </summary>
	public static string needKill="Protect SJ,Need Kill $ Zombie.";//mode zombie
	public static string buySuccess="Buy Success, Spend $ Coins.";
	
	public static string noCoins="Not Enough Coins.";
	
	public static string upgradeLv="Upgrade To LV$";
	
	public static string upgradeSuccess="Successfully Upgraded To $ Level.";
	
	/// <summary>
	/// The upgrade panels replace "$" first and then every lowercase "c". Any lowercase c added to
	/// this text would also be overwritten by the coin amount.
	/// </summary>
	public static string upgradeLevelNeedCoins="Upgrade To $ Level Need c Coins";

	public static string LvMax="LV Maxed";
	
	public static string QTY="QTY:";

	public static string TJResult="1";
	
	public static string TJBestResult="1:";
	
	public static string unlockMapSuccess="Successfully Unlock $ Map";
	public static string unlockAllMaps="Unlock All Maps";
	
	public static string getCoins="Got $ Coins";

	public static string unlockGunSuccess="Successfully Unlock $ Weapon";
	
	public static string invalidCode="Invalid Exchange Code";
	
	public static string curDefense="Defense Level:$";

	public static string upgradeToDefense="Please Upgrade Defense To $ Level.";

	public static string unlockSuccessGunAndEquiped="Successfully Unlock $,,And Equiped";

	public static string fCoins="Coins";
	public static string fLevel="Level";
	
	public static string fWin="Win";

	public static string maxKills="Kills Max:";
	
	public static string fPass="Level";
	
	public static string getGift2Success="Successfully Got Super Gift";
	
	public static string getGift3Success="Successfully Got Luxury Gift";
	
	public static string receiveCoins="Successfully Got $ Coins";
	
	public static string noBullets="No Bullets, Click Red Icon To Buy";
	
	public static string noBombs="No Grenades, Click Red Icon To Buy";

	public static string cantBuyBullet="Weapons Not Yet Unlocked Can't Buy Bullets";

	public static string maxedLevel="LV Maxed, Can't Upgrade";

	public static string coins="Coins";

	public static string task1="Kill Zombies:$";

	public static string task2="Kill Medium Bosses:$";

	public static string task3="Kill Ultimate Bosses:$";

	/// <summary>
	/// Has no placeholder; the upgrade panels append the zombie-mode level directly to it.
	/// </summary>
	public static string tjUpgradeTo="Please:Upgrade Defense To LV";
	
}
