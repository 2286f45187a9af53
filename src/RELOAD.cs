/// <summary>
/// Lists run, stand and crouch reload clips per weapon, with None as zero.
/// </summary>
public enum RELOAD
{
    None,
    Run_Reload_AK47,
    Stand_Reload_AK47,
    Crouch_Reload_AK47,
    Run_Reload_ShotGun,
    Stand_Reload_ShotGun,
    Crouch_Reload_ShotGun,
}
