/*
 * Loads the weapon list from the Weapons XML resource, seeds and then restores each weapon's saved
 * state, and answers category and equip questions by index. Index tables group weapon indexes into
 * categories and into main and sub slots. The equip methods write the chosen indexes to
 * PlayerRManager.player, which holds the current, main and sub selections. GetWeapon and the table
 * lookups treat a weapon's list position as its index.
 */
using System.Globalization;
using System.Xml;
using UnityEngine;


public class WeaponManagerR
{
    public static int[] wpAll = {  0, 1, 2,3, 4, 5, 6, 7, 8, 9
                                    , 10, 11, 12, 13, 14, 15, 16, 17, 18, 19};
    public static int[] wpSniperIndex = {1, 3, 4, 5, 6 };
    public static int[] wpHandgunIndex = { 9, 10 };
    public static int[] wpShotgunIndex = { 17, 18};
    public static int[] wpKnifeIndex = {  55, 45 };
    public static int[] wpRifleIndex = { 0, 1, 6, 7, 8, 13, 14, 15};
    public static int[] wpHeavyMachineGunIndex = { 2, 3, 4, 5, 16 };

    /// <summary>
    /// Main and sub slot tables; an index in neither, for example 12 or 13, is never stored as a
    /// main or sub selection by EquipeGun.
    /// </summary>
    public static int[] mainGunIndex = { 1, 3, 4, 5, 6, 7 };
    public static int[] subGunIndex = { 0,2, 8, 9, 10, 11, 14, 15, 16, 17, 18, 19};

    bool bInit = false;
    /// <summary>
    /// Holds WeaponR objects in XML document order; entries are cast back to WeaponR wherever they
    /// are read.
    /// </summary>
    public System.Collections.ArrayList weapons = new System.Collections.ArrayList();
    /// <summary>
    /// Order matters here: parsing first seeds any missing saved values, then initWeapon reads
    /// every weapon's saved state back into its fields.
    /// </summary>
    public WeaponManagerR()
    {
        ParseWeaponsXml();
        for (int i = 0; i < weapons.Count; i++)
        {
            ((WeaponR)weapons[i]).initWeapon();
            Debug.Log("" + ((WeaponR)weapons[i]).shootingInterval);
        }

        Debug.Log("Weapon Count:" + weapons.Count);

        InitWpRMB();
               

    }
    public void InitWpRMB()
    {

    }
    public string getPayItemName(GUNS gun)
    {

        return null;
    }
    public WeaponR GetWeapon(int wpIndex)
    {
        // Out-of-range indexes give null instead of throwing, so 20 with twenty weapons returns
        // null.
        if (wpIndex < 0 || wpIndex >= weapons.Count)
            return null;
        return ((WeaponR)weapons[wpIndex]);
    }

    public WeaponR GetCurSelectWeapon()
    {
        // Indexes directly without a range check, so curSelectedGun must be a valid list position.
        return ((WeaponR)weapons[PlayerRManager.player.curSelectedGun]);
    }

    /// <summary>
    /// Unlocks the weapon at the gun's numeric value and saves that, since binit is false.
    /// </summary>
    public void SetGunActive(GUNS gun)
    {
        ((WeaponR)weapons[(int)gun]).setActive(true, false);
    }

    public int getCurSelectedGun()
    {
        return PlayerRManager.player.curSelectedGun;
    }

    public int getCurSelectedMainGun()
    {
        return PlayerRManager.player.curSelectedMainGun;
    }

    public int getCurSelectedSubGun()
    {
        return PlayerRManager.player.curSelectedSubGun;
    }

    public bool isJuji(int gunIndex)
    {
        bool bSniper = false;

        // Scans the whole table without stopping; the result is true if any entry matches, so 4
        // gives true and 2 gives false.
        for (int i = 0; i < wpSniperIndex.Length; i++)
        {
            if (gunIndex == wpSniperIndex[i])
            {
                bSniper = true;
            }
        }

        return bSniper;
    }

    public bool isKnife(int gunIndex)
    {
        bool bKnife = false;

        for (int i = 0; i < wpKnifeIndex.Length; i++)
        {
            if (gunIndex == wpKnifeIndex[i])
            {
                bKnife = true;
            }
        }

        return bKnife;
    }

    public bool isJujiCurSelectGun()
{

    bool bSniper = false;

    for (int i = 0; i < wpSniperIndex.Length; i++)
    {
        if (PlayerRManager.player.curSelectedGun == wpSniperIndex[i])
        {
            bSniper = true;
        }
    }

    return bSniper;
}

    //equip sniper
    public void EquipSniperWp()
    {
        // If the sub slot already holds a sniper, nothing changes. Otherwise the first active
        // sniper in table order becomes the sub gun, and with none active the slot is left as it
        // was.
        if (isJuji(PlayerRManager.player.curSelectedSubGun))
            return;

        for (int i = 0; i < wpSniperIndex.Length; i++)
        {
            WeaponR wps = ((WeaponR)weapons[wpSniperIndex[i]]);
            if (wps.active)
            {
                PlayerRManager.player.setCurSelectedSubGun(wpSniperIndex[i]);
                break;
            }
        }
    }

    //equip knife
    public void EquipKnifeWp()
    {
        // Same rule as EquipSniperWp, using the knife table.
        if (isKnife(PlayerRManager.player.curSelectedSubGun))
            return;

        for (int i = 0; i < wpKnifeIndex.Length; i++)
        {
            WeaponR wps = ((WeaponR)weapons[wpKnifeIndex[i]]);
            if (wps.active)
            {
                PlayerRManager.player.setCurSelectedSubGun(wpKnifeIndex[i]);
                break;
            }
        }
    }

    public bool CheckCurGunEquiped(int gunIndex)
    {
        // Compares against the player's main and sub selections through the shared
        // GameR.weaponManager rather than this instance.
        if (GameR.weaponManager.getCurSelectedMainGun() == gunIndex ||
            GameR.weaponManager.getCurSelectedSubGun() == gunIndex)
        {
            return true;
        }
        return false;
    }
    public void EquipeGun(int indexGun)
    {      
        // Main-slot membership is checked first: 7 sets the main gun, 9 the sub gun and 12
        // neither, but in every case the index becomes the current gun.
        if (CheckBMainGun(indexGun))
        {           
            PlayerRManager.player.setCurSelectedMainGun(indexGun);
        }
        else if(CheckBSubGun(indexGun))
        {            
            PlayerRManager.player.setCurSelectedSubGun(indexGun);
        }
        PlayerRManager.player.setCurSelectedGun(indexGun);
    }
    public void EquipeCurSelectedGun()
    {
        // If the current gun sits in neither slot, fall back to the main gun; otherwise the
        // selection stays.
        if (PlayerRManager.player.curSelectedGun != PlayerRManager.player.curSelectedSubGun &&
            PlayerRManager.player.curSelectedGun != PlayerRManager.player.curSelectedMainGun)
        {
            PlayerRManager.player.setCurSelectedGun(PlayerRManager.player.curSelectedMainGun);
        }
    }

    public bool isMainGunCurSelectGun()
    { 
        bool bMainGun = false;
        foreach (int mgi in mainGunIndex)
        {
            if (PlayerRManager.player.curSelectedGun == mgi)
            {
                bMainGun = true;
            }
        }

        return bMainGun;
    }

    public bool isSniper(int wpIndex)
    {

        bool bSniper = false;

        for (int i = 0; i < wpSniperIndex.Length; i++)
        {
            if (wpIndex == wpSniperIndex[i])
            {
                bSniper = true;
            }
        }

        return bSniper;
    }

    public bool CheckBMainGun(int gunindex)
    {
        bool bMainGun = false;

        foreach (int mgi in mainGunIndex)
        {
            if (mgi == gunindex)
            {
                bMainGun = true;
            }
        }

        return bMainGun;

    }

    public bool CheckBSubGun(int gunindex)
    {
        bool bSubGun = false;

        foreach (int sgi in subGunIndex)
        {
            if (sgi == gunindex)
            {
                bSubGun = true;
            }
        }

        return bSubGun;

    }

    void ParseWeaponsXml()
    {
        TextAsset ta = (TextAsset)Resources.Load("Weapons", typeof(TextAsset));
        XmlDocument doc = new XmlDocument();
        // With no resolver, external entities and DTDs referenced by the XML are not fetched.
        doc.XmlResolver = null;
        doc.LoadXml(ta.text);
        XmlNode xn;

        //find the node :childnode
        xn = doc.SelectSingleNode("weapons");

        //get the childnode of current node
        XmlNodeList xnl = xn.ChildNodes;

        // Each child of the root weapons element becomes one WeaponR, filled from its child
        // elements by name; unknown element names are ignored.
        foreach (XmlNode node in xnl)
        {
            WeaponR weapon = new WeaponR();
            //convert to element
            XmlElement xe = (XmlElement)node;

            //get the childnode of current node
            XmlNodeList xnl2 = xe.ChildNodes;


            // Child order matters: setActive and setClips build their save keys from spriteName,
            // so spriteName must appear before active and clips in each weapon element.
            foreach (XmlNode node2 in xnl2)
            {
                if ("name".Equals(node2.Name))
                {
                    weapon.setName(node2.InnerText);

                }
                else if ("spriteName".Equals(node2.Name))
                {
                    weapon.setSpriteName(node2.InnerText);
                }
                else if ("initAttackPower".Equals(node2.Name))
                {
                    // The invariant culture makes "1.5" parse the same way on every device locale.
                    float attackPower = float.Parse(node2.InnerText, CultureInfo.InvariantCulture);
                    // A value of -1 becomes float.MaxValue.
                    if (attackPower == -1)
                        attackPower = float.MaxValue;
                    weapon.setInitAttackPower(attackPower);
                }
                else if ("bulletsPerClip".Equals(node2.Name))
                {
                    weapon.setBulletsPerClip(int.Parse(node2.InnerText));
                }
                else if ("clipPrice".Equals(node2.Name))
                {
                    weapon.setClipPrice(int.Parse(node2.InnerText));
                }
                else if ("price".Equals(node2.Name))
                {
                    weapon.setPrice(int.Parse(node2.InnerText));
                }
                else if ("payPrice".Equals(node2.Name))
                {
                    Debug.Log(node2.InnerText);
                    weapon.payPrice = float.Parse(node2.InnerText, CultureInfo.InvariantCulture);
                }
                else if ("watchAds".Equals(node2.Name))
                {
                    weapon.watchAds = int.Parse(node2.InnerText);
                }
                else if ("clips".Equals(node2.Name))
                {
                    // With binit true, the XML value is stored only when no saved value exists, so
                    // player progress survives reloading the list.
                    weapon.setClips(int.Parse(node2.InnerText), true);
                }
                else if ("active".Equals(node2.Name))
                {
                    weapon.setActive(bool.Parse(node2.InnerText), true);
                    Debug.Log(node2.InnerText);
                }
                else if ("FRATES".Equals(node2.Name))
                {
                    weapon.setFRATES(float.Parse(node2.InnerText, CultureInfo.InvariantCulture));
                }
                else if ("RELOAD".Equals(node2.Name))
                {
                    weapon.setRELOAD(float.Parse(node2.InnerText, CultureInfo.InvariantCulture));
                }
             


            }

            // The id attribute is 1-based, so id 2 maps to index 1 for the sniper check. The
            // weapon itself is appended at the next list position, so ids must run 1, 2, 3 in
            // document order for the two to agree.
            int wpIndex = (int.Parse(xe.GetAttribute("id")) - 1);
            weapon.bSniper = isSniper(wpIndex);
            weapons.Add(weapon);
        }




    }

    public void SetWeaponsPref(GameObject[] wpo)
    {
        // Prefab i goes to weapon i, so wpo must not be longer than the weapons list, because
        // GetWeapon returns null past the end.
        for (int i = 0; i < wpo.Length; i++)
        {
            WeaponR wr = this.GetWeapon(i);
            wr.setPref(wpo[i]);
        }

    }
}
