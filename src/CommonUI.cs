/*
 * Shared coins header of the equip/weapon/shop/upgrade screens; UpdateCommon redraws it after a
 * purchase.
 */
using UnityEngine;

// Scene sets: coins (UILabel showing the player's coins).
public class CommonUI : MonoBehaviour {
	public static CommonUI commonUIScript;
	public UILabel coins;

	void Awake()
	{
		commonUIScript = this;
	}

	void Start()
	{
		UpdateCommon();
	}

	public void UpdateCommon()
	{
		coins.text = "" + PlayerRManager.player.coins;
	}
}
