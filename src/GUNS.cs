/// <summary>
/// Weapon identifiers whose int values index the weapon manager; NULL means no gun.
/// </summary>
public enum GUNS
{
	M16,
	AWP,
	AK47,
	SL8G,
	AS50,
	M400,
	WA2000,
	deagle,
	P90,
	M249,
	MG3,
	Gatling,
	BOMB,

	NULL
}
