using UnityEngine;

public enum PropsClassify
{
	ALL,
	Gloves,//手套
	Armor,//护衣
	Medical,//医药箱
	Grenade,//手雷
	Decoy,//诱惑弹
	Radar,//雷达
}
