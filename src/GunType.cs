/*
 * Distinguishes two weapon families, Ak47 and ShotGun, numbered zero and one.
 */
using UnityEngine;

public enum GunType
{
	Ak47,
	ShotGun,
}
