/*
 * Holds a static reward count and constant identifier strings, including a privacy-policy
 * location, for use elsewhere.
 */
using UnityEngine;

public class AdsIds 
{
	public static int rewardCount =2000;

	public const string developer = "IXDANEX";
	public const string game1 = "com.racing.traffic.moto.d";
	public const string game2="com.racing.traffic.moto.d";
	public const string game3="com.racing.traffic.moto.d";
	public const string privacyPolicyUrl = "https://sites.google.com/site/ray3dgame/";

}
