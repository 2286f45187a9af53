/// <summary>
/// Enumerates eleven role animation slots, from idle and movement to death and hit.
/// </summary>
public enum RoleAnim
{
    IdleAnim,
    WalkAnim,
    RunAnim,
    WalkShootAnim,
    RunShootAnim,
    ShootAnim,
    ReloadAnim,
    DieAnim,
    WalkRunAnim,
    WalkRunStopShootAnim,
    HitedAnim,
}
