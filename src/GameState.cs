using System;

public enum GameState
{
    GAMEPLAY,   //游戏界面 
    MAP,
    WEAPON,
    EQUIP,
    SHOP2,
    Attribute,
    QGAMEOVER,
    RECOMMANDEQUIPED,
    SETTING,    //设置界面
    LEVEL,
    MODE,
    QAICOUNTSETTING,//debug调整ai数量的界面
    PAUSE,
    PROGRESS,
    UPGRADEDEFENSE, //加固防线
    SHOPCOINS,  //金币礼包界面
    LEVELSELECT, //关卡选择
    UPGRADETJ,
    WPTJ,
    GIFT,
    KEFU,   //客服
    EXCHANGE,
    NEWPGIFT,  //十元礼包
    MENU,      //主菜单
    LEVELINFO,
    EXIT,
    RATE,
    SHOP,
    PRE,
    GOLDEN,
    SET,
    COST,
    NATURE,         //属性天赋
    LEVELINFOR, 
    WEAPONINFOR,
    GAME,
    GAMEPAUSE,      //暂停，继续
    BALANCE,        //结算中
    UPDATE,//升级
    CODE, //新手码
    RANK,//排行榜
    DEFENSE,//加固防线
    LOADING,
    CONTINUE,//结算播放视频再看一次。
    FREEMORG,
    MAPDLG, //免费解锁新地图引导界面
    GRENADESHOP,//手榴弹商店
    MEDICALSHOP,//医疗商店
    IAPSHOP,    //付费道具商店
    NOCOINS,    //金币不足界面
    GETMSG,     //领取奖励信息界面
    WPRECOMMEND,//武器推荐界面
    DEFENSEDLG, //维持防线引导界面
    GUIDEPLAY, 
    GUIDEMENU,
    STARTGIFT,  //入门礼包
    RECOMMANDUI,//推荐
    OVERRESULT,
    LOADINGTOPLAY,
    NONE,
}
