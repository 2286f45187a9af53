/*
 * The props, defined in code: one medkit, three grenades, three gloves, three armors and one
 * decoy, with the selected grenade, gloves and armor saved.
 */
using UnityEngine;
using System.Collections;

public class PropManagerR {

	private PropR medical;
	private PropR decoy;
	private ArrayList grenades = new ArrayList();
	private ArrayList gloves = new ArrayList();
	private ArrayList armors = new ArrayList();

	private int curSelectedGrenade;
	private int curSelectedGlove;
	private int curSelectedArmor;

	private GameObject decoyPref;

	public const string PropCurGrenade = "PM.curGrenade";
	public const string PropCurGlove = "PM.curGlove";
	public const string PropCurArmor = "PM.curArmor";

	public PropManagerR()
	{
		InitProps();
	}

	PropR NewProp(string name, string spriteName, string desc, int price, float power, int durability, int initCount)
	{
		PropR p = new PropR();
		p.name = name;
		p.spriteName = spriteName;
		p.desc = desc;
		p.price = price;
		p.power = power;
		p.durability = durability;
		p.setCount(initCount, true);
		p.initProp();
		return p;
	}

	public void InitProps()
	{
		medical = NewProp("Medkit", "medical", "Restores full health.", 100, 100f, 0, 2);

		grenades.Add(NewProp("Grenade", "grenade1", "Hand grenade.", 200, 100f, 0, 3));
		grenades.Add(NewProp("Frag Grenade", "grenade2", "Stronger blast.", 400, 150f, 0, 0));
		grenades.Add(NewProp("Heavy Grenade", "grenade3", "Strongest blast.", 600, 200f, 0, 0));

		gloves.Add(NewProp("Gloves", "glove1", "Steadier aim.", 300, 15f, 3, 0));
		gloves.Add(NewProp("Sniper Gloves", "glove2", "Much steadier aim.", 600, 10f, 4, 0));
		gloves.Add(NewProp("Pro Gloves", "glove3", "Steadiest aim.", 900, 5f, 5, 0));

		armors.Add(NewProp("Vest", "armor1", "+20 health.", 500, 20f, 3, 0));
		armors.Add(NewProp("Armor", "armor2", "+40 health.", 1000, 40f, 4, 0));
		armors.Add(NewProp("Heavy Armor", "armor3", "+60 health.", 1500, 60f, 5, 0));

		decoy = NewProp("Decoy", "decoy", "Draws enemy fire.", 300, 0f, 0, 0);

		curSelectedGrenade = PreviewLabs.PlayerPrefs.GetInt(PropCurGrenade, 0);
		curSelectedGlove = PreviewLabs.PlayerPrefs.GetInt(PropCurGlove, 0);
		curSelectedArmor = PreviewLabs.PlayerPrefs.GetInt(PropCurArmor, 0);
	}

	public PropR getMedical()
	{
		return medical;
	}

	public PropR getDecoy()
	{
		return decoy;
	}

	public PropR getGrenade(int i)
	{
		return (PropR)grenades[i];
	}

	public PropR getGlove(int i)
	{
		return (PropR)gloves[i];
	}

	public PropR getArmor(int i)
	{
		return (PropR)armors[i];
	}

	public ArrayList getGrenades()
	{
		return grenades;
	}

	public ArrayList getGloves()
	{
		return gloves;
	}

	public ArrayList getArmors()
	{
		return armors;
	}

	public void setCurSelectedGrenade(int i)
	{
		curSelectedGrenade = i;
		PreviewLabs.PlayerPrefs.SetInt(PropCurGrenade, i);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setCurSelectedGlove(int i)
	{
		curSelectedGlove = i;
		PreviewLabs.PlayerPrefs.SetInt(PropCurGlove, i);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setCurSelectedArmor(int i)
	{
		curSelectedArmor = i;
		PreviewLabs.PlayerPrefs.SetInt(PropCurArmor, i);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public PropR getCurSelectedGrenades()
	{
		return getGrenade(curSelectedGrenade);
	}

	public PropR getCurSelectedGloves()
	{
		return getGlove(curSelectedGlove);
	}

	public PropR getCurSelectedArmor()
	{
		return getArmor(curSelectedArmor);
	}

	public int getCurSelectedGlovesCount()
	{
		return getCurSelectedGloves().count;
	}

	public int getCurSelectedArmorCount()
	{
		return getCurSelectedArmor().count;
	}

	//selects p in its kind
	public void EquipProp(PropR p)
	{
		if (grenades.Contains(p))
		{
			setCurSelectedGrenade(grenades.IndexOf(p));
		}
		else if (gloves.Contains(p))
		{
			setCurSelectedGlove(gloves.IndexOf(p));
		}
		else if (armors.Contains(p))
		{
			setCurSelectedArmor(armors.IndexOf(p));
		}
	}

	//medkit and decoy have no choice: in use while owned
	public bool IfEquipThisProp(PropR p)
	{
		if (grenades.Contains(p))
		{
			return p == getCurSelectedGrenades();
		}
		if (gloves.Contains(p))
		{
			return p == getCurSelectedGloves();
		}
		if (armors.Contains(p))
		{
			return p == getCurSelectedArmor();
		}
		return p.count > 0;
	}

	public void SetDecoyPref(GameObject go)
	{
		decoyPref = go;
	}
}
