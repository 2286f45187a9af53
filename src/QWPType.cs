using UnityEngine;

public enum QWPType
{
	ALLWP,
	HeavyMachineGun,//机枪
	RIFLEWP,//步枪
	SHOTGUN,//喷子
	SNIPERWP,//狙击
	HANDGUN,//手枪
	MAINGUN,//主流
	SUBGUN,//冲锋
}
