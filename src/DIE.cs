/// <summary>
/// Death animation choices, split into crouching and falling directions; None is the zero default.
/// </summary>
public enum DIE
{
	None,
	Die_Crouch_AK47,
	Die_Crouch_ShotGun,
	Die_FrontDown,
	Die_BackDown,
	Die_LeftDown,
	Die_RightDown,
}
