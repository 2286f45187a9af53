/*
 * Holds one static receiver whose empty virtual hooks the ad and purchase code calls back into,
 * plus static reward and payment callbacks.
 */
using UnityEngine;

public class GameInterface {

	static public GameInterface gameInterface=null; 

	public void SetInterface(GameInterface instance)
	{
		gameInterface = instance;
	}

    virtual public void Reward(string rewardItem)
	{

	}
    public static System.Action rewardAction;

    virtual public void Pay(string pId)
    {

    }

    public static System.Action payAction;

    virtual public void Payed(string pId)
	{
		
	}

	virtual public void Owed(string owedItem)
	{
		
	}
}
