/// <summary>
/// Ranks three enemy tiers, Zombie, MediumBoss and Boss, numbered zero to two.
/// </summary>
public enum ZMB
{
    Zombie,
    MediumBoss,
    Boss,
}
