/// <summary>
/// Movement styles while searching for the player, per weapon; None is the zero default.
/// </summary>
public enum FINDINGPLAYER
{
	None,
	Hide_Stand_Walk_AK47,
	RUN_AK47,
	Hide_Stand_Walk_ShotGun,
	RUN_ShotGun,
}
