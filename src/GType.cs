/// <summary>
/// Weapon type values, with GTAK47 as zero and therefore the default.
/// </summary>
public enum GType
{
	GTAK47,
	GTM4,
	GTSNIPER,
	GTKNIFE
}
