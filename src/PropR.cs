/*
 * A prop (medkit, grenade, gloves, armor, decoy) with its saved count and wear. setCount and
 * setDamage with binit true only write a first-run value; false always writes. Wear (damage) is
 * what is left of the one in use: armor and gloves lose one per match, and a new one starts full.
 */
using UnityEngine;

public class PropR {

	public string name;
	public string spriteName;
	public string desc;
	public int price;
	public float power;
	//matches one piece lasts; 0 for props that do not wear
	public int durability;

	public int count;
	private int damage;

	public const string PropCount = "P.count";
	public const string PropDamage = "P.damage";

	public int getCount()
	{
		return count;
	}

	public void setCount(int count, bool binit)
	{
		if (binit)
		{
			if (!PreviewLabs.PlayerPrefs.HasKey(PropCount + spriteName))
			{
				this.count = count;
				PreviewLabs.PlayerPrefs.SetInt(PropCount + spriteName, count);
				PreviewLabs.PlayerPrefs.Flush();
			}
		}
		else
		{
			this.count = count;
			PreviewLabs.PlayerPrefs.SetInt(PropCount + spriteName, count);
			PreviewLabs.PlayerPrefs.Flush();
			//the next one in use starts full
			if (durability > 0 && count > 0 && damage <= 0)
			{
				setDamage(durability, false);
			}
		}
	}

	public void add(int n)
	{
		setCount(count + n, false);
	}

	public int getDamage()
	{
		return damage;
	}

	public void setDamage(int damage, bool binit)
	{
		if (binit)
		{
			if (!PreviewLabs.PlayerPrefs.HasKey(PropDamage + spriteName))
			{
				this.damage = damage;
				PreviewLabs.PlayerPrefs.SetInt(PropDamage + spriteName, damage);
				PreviewLabs.PlayerPrefs.Flush();
			}
		}
		else
		{
			this.damage = damage;
			PreviewLabs.PlayerPrefs.SetInt(PropDamage + spriteName, damage);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}

	public int getPower()
	{
		return (int)power;
	}

	public void initProp()
	{
		count = PreviewLabs.PlayerPrefs.GetInt(PropCount + spriteName, 0);
		damage = PreviewLabs.PlayerPrefs.GetInt(PropDamage + spriteName, durability);
	}
}
