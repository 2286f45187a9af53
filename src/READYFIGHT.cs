/// <summary>
/// Lists ready-to-fight stances for AK47 and ShotGun, with None as the zero default.
/// </summary>
public enum READYFIGHT
{
    None,
    Idle_Crouch_AK47,
    Idle_Stand_AK47,
    Hide_Stand_Idle_AK47,
    Idle_Crouch_ShotGun,
    Idle_Stand_ShotGun,
    Hide_Stand_Idle_ShotGun,

}
