/*
 * Enumerates goods: twelve weapons, then bomb, coins, medical items and a start gift.
 */
using UnityEngine;

public enum Good
{
	M16,
	AWP,
	AK47,
	SL8G,
	AS50,
	M400,
	WA2000,
	deagle,
	P90,
	M249,
	MG3,
	Gatling,//加特林
	BOMB,
	Coin,
	Medical,
	Coin1,
	Coin2, 
	Coin3,
	Coin4,
    StartGift,
}
