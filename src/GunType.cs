using UnityEngine;

public enum GunType
{
	AK47,
	ShotGun,
}
