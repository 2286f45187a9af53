/*
 * Data model for one weapon: values parsed from XML plus player progress saved in
 * PreviewLabs.PlayerPrefs under keys built from a fixed prefix and the weapon's spriteName.
 * Setters with a binit flag either seed a saved value only when none exists or overwrite it.
 * initWeapon then loads every saved value into the fields, so spriteName must be set before any of
 * them runs.
 */
using UnityEngine;

//weapon model
public class WeaponR
{
    public float FRATES;
    public float RELOAD;

    public int LV;

    public string name;
    public string spriteName;

    /// <summary>
    /// Set by WeaponManagerR from the weapon's XML id.
    /// </summary>
    public bool bSniper;

    public float initAttackPower;

    public int bulletsPerClip;

    public int clipPrice;

    
    public float payPrice;
    public int watchAds;
    public int watchedAds;

    public int tryGunWatchedAds;
  
    public int rmb;

    /// <summary>
    /// Set from the shoot1 animation length when the weapon is drawn.
    /// </summary>
    public float shootingInterval;

    /// <summary>
    /// Key prefixes; each is joined with spriteName to form one weapon's save key.
    /// </summary>
    public const string WeaponBullet = "W.bullet";
    public const string WeaponAttackPower = "W.attackPower";
   
    public const string WeaponActive = "W.active";
    public const string WeaponClips = "W.clips";
    public const string WeaponLV = "W.LV";
    
    public const string WeaponWatchedAds = "W.WatchedAds";

    /// <summary>
    /// Setting the count writes it to the saved store and flushes immediately.
    /// </summary>
    public int WatchedAds
    {
        get
        {
            return watchedAds;
        }
        set
        {
            watchedAds = value;
            PreviewLabs.PlayerPrefs.SetInt(WeaponWatchedAds + spriteName, value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }
    public int priceTmp;
    //encrypt
    public int price
    {
        get{
            // The backing field holds the price minus 6789, so setting 500 stores -6289 and
            // reading returns 500 again.
            return priceTmp + 6789;
        }
        set{
            priceTmp = value - 6789;
        }
    }
    public int bullets;

    float baseAttackPower;
    public float attackPower
    {
        get
        {
            // Attack power grows by a fifth of the base per level: base 10 at LV 2 gives 10 + 0.4
            // * 10 = 14, and LV 5 doubles it.
            return baseAttackPower + (LV / 5.0f) * baseAttackPower;
        }
        set
        {
            baseAttackPower = value;
        }
    }


    public bool active;
    public int clips;


    public GameObject pref;

    public string getName()
    {
        return name;
    }

    public void setName(string name)
    {
        this.name = name;
    }

    public string getSpriteName()
    {
        return spriteName;
    }

    public void setSpriteName(string spriteName)
    {
        this.spriteName = spriteName;
    }

    public int getBullets()
    {
        return bullets;
    }
    public void setBullets(int bullets, bool binit)
    {
        // In init mode an existing saved value wins and the field is left for initWeapon to load;
        // otherwise the value is both set and saved.
        if (binit)
        {
            if (!PreviewLabs.PlayerPrefs.HasKey(WeaponBullet + spriteName))
            {
                this.bullets = bullets;
                PreviewLabs.PlayerPrefs.SetInt(WeaponBullet + spriteName, bullets);
                PreviewLabs.PlayerPrefs.Flush();
            }
        }
        else
        {
            this.bullets = bullets;
            PreviewLabs.PlayerPrefs.SetInt(WeaponBullet + spriteName, bullets);
            PreviewLabs.PlayerPrefs.Flush();
        }

    }

    public int getBulletsPerClip()
    {
        return bulletsPerClip;
    }

    public void setBulletsPerClip(int bulletsPerClip)
    {
        this.bulletsPerClip = bulletsPerClip;
    }

    public float getInitAttackPower()
    {
        return initAttackPower;
    }

    public void setInitAttackPower(float initAttackPower)
    {
        this.initAttackPower = initAttackPower;
    }



    public int getClipPrice()
    {
        return clipPrice;
    }

    public void setClipPrice(int clipPrice)
    {
        this.clipPrice = clipPrice;
    }

    public int getPrice()
    {
        return price;
    }

    public void setPrice(int price)
    {
        // Goes through the price property, so the stored backing field is offset.
        this.price = price;
    }



    public bool isActive()
    {
        return active;
    }
    /// <summary>
    /// binit defaults to false, so a plain call overwrites and saves the unlock state.
    /// </summary>
    public void setActive(bool active, bool binit = false)
    {
        if (binit)
        {
            if (!PreviewLabs.PlayerPrefs.HasKey(WeaponActive + spriteName))
            {
                this.active = active;
                PreviewLabs.PlayerPrefs.SetBool(WeaponActive + spriteName, active);
                PreviewLabs.PlayerPrefs.Flush();
            }
        }
        else
        {
            Debug.Log(WeaponActive + spriteName + active);
            this.active = active;
            PreviewLabs.PlayerPrefs.SetBool(WeaponActive + spriteName, active);
            PreviewLabs.PlayerPrefs.Flush();
        }

    }

    public int getClips()
    {
        return clips;
    }
    public void setClips(int clips, bool binit = false)
    {
        if (binit)
        {
            if (!PreviewLabs.PlayerPrefs.HasKey(WeaponClips + spriteName))
            {
                this.clips = clips;
                PreviewLabs.PlayerPrefs.SetInt(WeaponClips + spriteName, clips);
                PreviewLabs.PlayerPrefs.Flush();
            }
        }
        else
        {
            this.clips = clips;
            PreviewLabs.PlayerPrefs.SetInt(WeaponClips + spriteName, clips);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public float getFRATES()
    {
        return FRATES;
    }

    public void setFRATES(float fRATES)
    {
        FRATES = fRATES;
    }

    public float getRELOAD()
    {
        return RELOAD;
    }

    public void setRELOAD(float rELOAD)
    {
        RELOAD = rELOAD;
    }



    public int getLV()
    {
        return LV;
    }

    public void setLV(int lV ,bool binit = false)
    {

        if (binit)
        {
            if (!PreviewLabs.PlayerPrefs.HasKey(WeaponLV + spriteName))
            {
                LV = lV;
                PreviewLabs.PlayerPrefs.SetInt(WeaponLV + spriteName, lV);
                PreviewLabs.PlayerPrefs.Flush();
            }
        }
        else
        {
            LV = lV;
            PreviewLabs.PlayerPrefs.SetInt(WeaponLV + spriteName, lV);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public GameObject getPref()
    {
        return pref;
    }

    public void setPref(GameObject go)
    {
        pref = go;
    }

    public void SetShootingInterval(float si)
    {
        shootingInterval = si;
    }

    public void SetRmb(int rb)
    {
        rmb = rb;
    }

    public int UpgradeToLvNeedCoins()
    {
        // The upgrade cost is a fifth of the price, truncated, so 1234 gives 246.
        return (int)(price * 0.2f);
    }
    public void initWeapon()
    {
        // Saved values with missing keys default to 0 or false.
        bullets = PreviewLabs.PlayerPrefs.GetInt(WeaponBullet + spriteName, 0);


        baseAttackPower = PreviewLabs.PlayerPrefs.GetFloat(WeaponAttackPower + spriteName, 0);

        // If no positive attack power was saved, the XML's initial value is used.
        if (baseAttackPower <= 0)
        {
            baseAttackPower = initAttackPower;
        }
        active = PreviewLabs.PlayerPrefs.GetBool(WeaponActive + spriteName, false);
        clips = PreviewLabs.PlayerPrefs.GetInt(WeaponClips + spriteName, 0);

        LV = PreviewLabs.PlayerPrefs.GetInt(WeaponLV + spriteName, 0);

        watchedAds = PreviewLabs.PlayerPrefs.GetInt(WeaponWatchedAds + spriteName, 0);

    }
}
