/*
 * Spends the player's coins on a requested number of items and buys fewer when coins fall short.
 * Both methods return how many items were actually bought. Buy reports the coins spent in the
 * message pop-up, or opens the no-coins panel when nothing is affordable. Buy2 refreshes the
 * common UI instead, and shows a no-coins message when nothing is affordable.
 */
using UnityEngine;

public class Shop
{
	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}

	//count 需求数量
	//return 实际数量
	public static int Buy(int count, int price, bool bMsg=true)
	{
		// A price of zero or less buys nothing, and this check also keeps the divisions by price
		// below from dividing by zero.
		if(price <=0)
			return 0;

		int coinCount = count*price;
		if(PlayerRManager.player.coins>=coinCount)
		{
			PlayerRManager.player.setCoins(PlayerRManager.player.coins-coinCount);
            if (bMsg)
                ShowMessage.msg.showMsg(GameStringR.buySuccess.Replace("$", "" + coinCount));
			return count;
		}
		else
		{
			// Integer division gives the most the coins can pay for. For example, with 250 coins,
			// a price of 100 and a count of 5, actCount is 2, 200 coins are spent and 2 is
			// returned.
			int actCount = PlayerRManager.player.coins/price;
			if(actCount>0)
			{
				PlayerRManager.player.setCoins(PlayerRManager.player.coins-actCount*price);
                if (bMsg)
                    ShowMessage.msg.showMsg(GameStringR.buySuccess.Replace("$", "" + actCount * price));
				return actCount;
			}
			else
			{
				NoCoins.noCoinsScript.Show(true);
				return 0;
			}
		}
	}
	
	public static int Buy2(int count ,int price)
	{
		if(price <=0)
			return 0;
		
		int coinCount = count*price;
		if(PlayerRManager.player.coins>=coinCount)
		{
			PlayerRManager.player.setCoins(PlayerRManager.player.coins-coinCount);
			if(CommonUI.commonUIScript)
				CommonUI.commonUIScript.UpdateCommon();
			return count;
		}
		else
		{
			int actCount = PlayerRManager.player.coins/price;
			if(actCount>0)
			{
				PlayerRManager.player.setCoins(PlayerRManager.player.coins-actCount*price);
				if(CommonUI.commonUIScript)
					CommonUI.commonUIScript.UpdateCommon();
				return actCount;
			}
			else
			{
				ShowMessage.msg.showMsg(GameStringR.noCoins.Replace("$", ""+count*price));
				return 0;
			}
		}
	}
}
