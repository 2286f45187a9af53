/*
 * Drives a weapon viewmodel's legacy Animation and tells the parent hierarchy when firing may
 * resume. Each action that should block firing clears bShoot and starts a clip; Update waits until
 * no clip is playing, then sets bShoot and sends setShoot(true) upwards once. For the bomb, draw,
 * reload and shoot are replaced by a pin-pull, throw and deploy sequence. draw also sets the
 * current weapon's shooting interval from this model's shoot1 clip.
 */
using UnityEngine;
public class SniperAnim : MonoBehaviour
{

    public GameObject gun;
    bool bShoot = true;

    void Awake()
    {
        // Stops any clip that would autoplay, so no animation runs before draw.
        GetComponent<Animation>().Stop();

    }

    // Use this for initialization
    void Start()
    {

    }

    float preShootTime;
    // Update is called once per frame
    void Update()
    {
        // Fires once per blocking action, because bShoot stays true until the next action clears
        // it.
        if (!bShoot && !GetComponent<Animation>().isPlaying)
        {
            bShoot = true;
            this.gameObject.SendMessageUpwards("setShoot", true);
        }
    }

    public void idle()
    {
        GetComponent<Animation>().CrossFade("idle");
    }

    public void reload()
    {
        // With the bomb no clip plays, so the next Update sends setShoot right away.
        if (PlayerRManager.player.curSelectedGun == Weapon.WEAPON_BOMB)
        {
            bShoot = false;
            return;
        }


        // The AWP keeps bShoot true during the reload clip and plays two shell-insert sounds at
        // 0.1 s and 0.6 s. m3draw clears bShoot at 1.5 s, so setShoot is sent only after that,
        // once no clip is playing.
        if (PlayerRManager.player.curSelectedGun == (int)GUNS.AWP)
        {
            bShoot = true;
            Invoke("m3Insert", 0.1f);
            Invoke("m3Insert", 0.6f);
            GetComponent<Animation>().Play("reload");
            Invoke("m3draw", 1.5f);
            return;
        }
        bShoot = false;
        GetComponent<Animation>().Play("reload");
    }



    public void draw()
    {
        if (PlayerRManager.player.curSelectedGun == Weapon.WEAPON_BOMB)
        {
            DeployBomb();
            return;
        }

        // Models other than v_m249 need a shoot1 state. Example: a 0.5 s shoot1 clip gives 0.055 s
        // for v_sfgun, 0.33 s for v_spas12ex2_2 and 0.11 s otherwise; names starting with v_m249
        // get a fixed 0.067 s.
        WeaponR w = GameR.weaponManager.GetCurSelectWeapon();
        if (this.name.StartsWith("v_m249"))
        {
            w.SetShootingInterval(0.067f);
        }
        else if ("v_sfgun".Equals(this.name))
        {
            w.SetShootingInterval(GetComponent<Animation>()["shoot1"].clip.length * 0.11f);
        }
        else if ("v_spas12ex2_2".Equals(this.name))
        {
            w.SetShootingInterval(GetComponent<Animation>()["shoot1"].clip.length * 0.66f);
        }
        else
        {
            w.SetShootingInterval(GetComponent<Animation>()["shoot1"].clip.length * 0.22f);
        }

        bShoot = false;
        GetComponent<Animation>().Play("draw");
    }

    public void shoot1()
    {
        if (PlayerRManager.player.curSelectedGun == Weapon.WEAPON_BOMB)
        {
            PullinBomb();
            return;
        }

        bShoot = false;
        // Stop rewinds the clip, so a shot fired mid-animation starts shoot1 from its beginning.
        GetComponent<Animation>().Stop();

        GetComponent<Animation>()["shoot1"].speed = 1.0f;
        GetComponent<Animation>().Play("shoot1");

    }

    public void shoot1Loop()
    {
    }

    public void shootFast()
    {
        // Returns while already playing, so repeated calls do not restart the loop. PingPong keeps
        // it running back and forth at 2.5x speed, and bShoot is not touched.
        if (GetComponent<Animation>().IsPlaying("shootfast")) return;

        GetComponent<Animation>()["shootfast"].wrapMode = WrapMode.PingPong;
        GetComponent<Animation>()["shootfast"].speed = 2.5f;
        GetComponent<Animation>().Play("shootfast");
    }

    public void shootEmpty()
    {
    }

    void PullinBomb()
    {
        GetComponent<Animation>()["pullpin"].speed = 1.0f;
        GetComponent<Animation>().Play("pullpin");
        // Throw follows at 0.6 s and deploy 0.5 s after that, 1.1 s in all; deploy clears bShoot,
        // so setShoot waits for it to finish.
        Invoke("throwBomb", 0.6f);
    }

    void throwBomb()
    {
        GetComponent<Animation>()["throw"].speed = 1.0f;
        GetComponent<Animation>().Play("throw");
        Invoke("DeployBomb", 0.5f);
    }

    void DeployBomb()
    {
        bShoot = false;
        GetComponent<Animation>().Play("deploy");
    }



    public void BoltpullSound()
    {
    }

    public void m3draw()
    {
        // DontRequireReceiver lets a model whose sound controller has no BoltpullSound pass
        // without a receiver.
        this.SendMessageUpwards("BoltpullSound", SendMessageOptions.DontRequireReceiver);

        bShoot = false;
    }

    public void m3Insert()
    {
        // Sent without DontRequireReceiver, so a method named InsertshellSound is needed up the
        // hierarchy, as Spas12ex2SoundController provides.
        this.SendMessageUpwards("InsertshellSound");
    }
}
