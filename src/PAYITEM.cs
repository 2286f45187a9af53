/*
 * Enumerates paid items, numbered from zero in declaration order: map unlocks, coin packs, weapon
 * variants and gift packs.
 */
using UnityEngine;

public enum PAYITEM
{
    map1,
    map2,
    map3,
    map4,
    onemap,
    allmaps,
    coins1w,
    coins25w,
    coins4w,
    coins68w,
    coins105w,
    sfgun,  //AWP 五选一 
    akgold,
    m4yin,
    m249gold,
    akhero,
    m4hero,
    gift,
    newpgift,
    gift1fen, //测试使用
}
