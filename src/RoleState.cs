/// <summary>
/// Enumerates role AI states: idle, combat, target searching, reload, death, hit and hostage
/// handling.
/// </summary>
public enum RoleState
{
    None,
    Idle,
    Hide,
    RandomWalk,
    ReadyFight,
    Fighting,
    FightingDestroyObj,
    FightingEggObj,
    FindingPlayer,
    FindingDestroyObj,
    FindingEggObj,
    Reload,
    Die,
    Hited,

    NurseHostage,
    SeekHostage,
}
