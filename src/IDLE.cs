/// <summary>
/// Lists idle clip choices across weapon variants, with None as the zero default.
/// </summary>
public enum IDLE
{
    None,
    Walk_Free,
    Idle_Stand1,
    Idle_Stand2_ShotGun,
    RUN_ShotGun,
    Walk_Free2,
    Idle_Stand12,
    Walk_Free_AK47,
    RUN_AK47,
}
