/// <summary>
/// Crossfire flag with two values; Null is the zero value and so the default.
/// </summary>
public enum CrossFireState
{
	Null,
	CrossFire
}
