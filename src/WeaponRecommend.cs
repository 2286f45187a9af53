/*
 * Picks a weapon to recommend: a random locked one among 0-11, -1 when all are owned.
 */
using UnityEngine;
using System.Collections;

public class WeaponRecommend {

	public static int getRecommendWeaponIndex()
	{
		ArrayList lockedGuns = new ArrayList();
		for (int i = 0; i < 12; i++)
		{
			if (!GameR.weaponManager.GetWeapon(i).active)
			{
				lockedGuns.Add(i);
			}
		}
		if (lockedGuns.Count == 0)
		{
			return -1;
		}
		return (int)lockedGuns[Random.Range(0, lockedGuns.Count)];
	}
}
