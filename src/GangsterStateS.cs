/*
 * Enumerates seven behaviour states, from Idle through fighting and reloading to Die.
 */
using UnityEngine;
using MaterialMotion;

public enum GangsterStateS//s代表class
{
    Idle,//小兵关
    ReadyFight,
    Hide,
    Fighting,//小兵关
    FindingPlayer,
    Reload,
    Die,
}
