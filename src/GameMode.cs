/// <summary>
/// Game modes, numbered in order starting from CompetitiveMode at zero.
/// </summary>
public enum GameMode
{
	CompetitiveMode = 0,
	ZombieMode,
	EliteMode,
	SniperMode,
	KnifeMode,
	MixedMode,
	HostageRescue,
	BreakBomb
}
