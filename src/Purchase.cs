using UnityEngine;

/// <summary>
/// Demo to show purchase and reward 
/// </summary>
public class Purchase : MonoBehaviour
{

    public void PayItemByAds(string coins)
    {
        try
        {            
            PlayerRManager.player.setCoins(PlayerRManager.player.coins + int.Parse(coins));
        }
        catch (System.Exception)
        {
        }

    }
    /// <summary>
    /// Callback to purcharse result
    /// </summary>
    /// <param name="payitem"></param>
    public void PayItem(string payitem)
    {

    }

}
