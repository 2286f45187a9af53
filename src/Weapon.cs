/*
 * Weapon index constants.
 */
public class Weapon {

	public const int WEAPON_BOMB = 12;
}
