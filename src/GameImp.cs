/*
 * The game's receiver of the Android side's reward and purchase messages (made in GameR.Awake).
 * pendingRewardId is the RewardItem number of the rewarded ad last asked for (-1 and 0 mean
 * coins). Reward grants what pendingRewardId names through the screen that asked; Pay grants the
 * item bought. Each then refreshes the coin labels on screen and runs and clears rewardAction /
 * payAction.
 */
using UnityEngine;

public class GameImp : GameInterface {

	public static int pendingRewardId = -1;

	public const int RewardProps = 3;
	public static int[] payPropCounts = { 5, 10, 20 };

	public override void Reward(string rewardItem)
	{
		int rewardId = pendingRewardId;
		pendingRewardId = -1;
		switch ((RewardItem)rewardId)
		{
		case RewardItem.Revive:
			if (ContinueUI.continueUIScript)
				ContinueUI.continueUIScript.ContinueGame();
			break;
		case RewardItem.GetFreeMorG:
			if (FreeMOrGUI.freeMOrGUIScript)
				FreeMOrGUI.freeMOrGUIScript.GetFreeMorG();
			break;
		case RewardItem.UnlockMap:
			if (MapDlg.mapDlgScript)
				MapDlg.mapDlgScript.Reward();
			break;
		case RewardItem.Grenade:
			AddGrenades(RewardProps);
			break;
		case RewardItem.Medical:
			AddMedicals(RewardProps);
			break;
		case RewardItem.WpRecommend:
			if (WpRecommend.wpRecommendScript)
				WpRecommend.wpRecommendScript.Reward();
			break;
		case RewardItem.RecommendUI:
			if (RecommendUI.recommendUIScript)
				RecommendUI.recommendUIScript.Reward();
			break;
		case RewardItem.WpFromStore:
			if (Store.storeScript)
				Store.storeScript.RewardWp();
			break;
		case RewardItem.Defense:
			if (GameR.gameState == GameState.DEFENSEDLG && DefenseUI.defenseUIScript)
				DefenseUI.defenseUIScript.Reward();
			else if (Store.storeScript)
				Store.storeScript.RewardDefense();
			else
				PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel + 1);
			break;
		case RewardItem.RewardX10Coins:
			if (OverUI.overUIScript)
				OverUI.overUIScript.Reward();
			break;
		case RewardItem.TryGun:
			if (WpRecommend.wpRecommendScript)
				WpRecommend.wpRecommendScript.TryGun();
			break;
		case RewardItem.TryGunFromStore:
			if (Store.storeScript)
				Store.storeScript.TryGun();
			break;
		default:
			AddCoins(AdsIds.rewardCount);
			break;
		}
		UpdateCoins();

		System.Action action = rewardAction;
		rewardAction = null;
		if (action != null)
			action();
	}

	public override void Pay(string pId)
	{
		switch (pId)
		{
		case "startnewgift":
			if (StartGift.startGiftScript)
				StartGift.startGiftScript.Pay();
			break;
		case "DesertMap":
			UnlockMap(0);
			break;
		case "CityMap":
			UnlockMap(1);
			break;
		case "IKabulMap":
			UnlockMap(2);
			break;
		case "medical1":
		case "medical2":
		case "medical3":
			AddMedicals(payPropCounts[int.Parse(pId.Replace("medical", "")) - 1]);
			break;
		case "grenades1":
		case "grenades2":
		case "grenades3":
			AddGrenades(payPropCounts[int.Parse(pId.Replace("grenades", "")) - 1]);
			break;
		default:
			if (pId.StartsWith("coins") && pId.EndsWith("w"))
			{
				//coins1w...coins105w: N x 10000 coins
				AddCoins(int.Parse(pId.Substring(5, pId.Length - 6)) * 10000);
			}
			else
			{
				PayGun(pId);
			}
			break;
		}
		UpdateCoins();

		System.Action action = payAction;
		payAction = null;
		if (action != null)
			action();
	}

	//a weapon's lower-cased GUNS name: unlocked through the screen that asked
	void PayGun(string pId)
	{
		for (int i = 0; i < (int)GUNS.NULL; i++)
		{
			if (!("" + (GUNS)i).ToLower().Equals(pId))
				continue;
			if (GameR.gameState == GameState.RECOMMANDUI && RecommendUI.recommendUIScript)
				RecommendUI.recommendUIScript.Pay();
			else if (GameR.gameState == GameState.WPRECOMMEND && WpRecommend.wpRecommendScript)
				WpRecommend.wpRecommendScript.Pay();
			else if (Store.storeScript)
				Store.storeScript.Pay();
			else
				GameR.weaponManager.GetWeapon(i).setActive(true, false);
			return;
		}
		Debug.Log("Pay: unknown item " + pId);
	}

	void UnlockMap(int index)
	{
		MapR map = GameR.mapManager.GetMapByIndex(index);
		map.Active = true;
		if (GameR.gameState == GameState.MAPDLG && MapDlg.mapDlgScript)
			MapDlg.mapDlgScript.Show(false);
		if (Store.storeScript)
			Store.storeScript.ShowMap(true);
		if (ShowMessage.msg)
			ShowMessage.msg.showMsg(string.Format(StringLc.UnlockMapSuccess, map.name));
	}

	void AddCoins(int count)
	{
		PlayerRManager.player.addCoins(count);
		ShowGot(Good.Coin, count);
	}

	void AddMedicals(int count)
	{
		GameR.propManager.getMedical().add(count);
		ShowGot(Good.Medical, count);
	}

	//grenades count as the selected grenade prop and as the BOMB's clips
	void AddGrenades(int count)
	{
		GameR.propManager.getCurSelectedGrenades().add(count);
		WeaponR bomb = GameR.weaponManager.GetWeapon((int)GUNS.BOMB);
		bomb.setClips(bomb.getClips() + count, false);
		ShowGot(Good.BOMB, count);
	}

	void ShowGot(Good good, int count)
	{
		if (GetMsg.getMsgScript)
			GetMsg.getMsgScript.Show(true, good, count);
	}

	//the coin labels on screen
	void UpdateCoins()
	{
		if (Store.storeScript)
			Store.storeScript.UpdateStore();
		if (CommonUI.commonUIScript)
			CommonUI.commonUIScript.UpdateCommon();
		if (PlayUI.playUIScript)
			PlayUI.playUIScript.updatePlayData();
		if (StoreFps1.storeScript)
			StoreFps1.storeScript.coins.text = "" + PlayerRManager.player.coins;
	}
}
