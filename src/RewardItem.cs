using UnityEngine;

public enum RewardItem
{
    None,
    Revive,
    GetFreeMorG,//免费获得金币或者钻石
    UnlockMap,//解锁地图
    Grenade,//获得手榴弹
    Medical,//获得医药箱
    WpRecommend,//免费试用武器42秒

    RecommendUI,//推荐AD
    WpFromStore,//商店办法的武器

    Defense,//防线：超时墙体开启
    Shop,//跳转对应界面
    RewardX10Coins, 
    TryGun,                 //免费试用3分钟
    TryGunFromStore,        //商店领取3分钟
    Default, //不知道的
}
