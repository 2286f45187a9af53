/*
 * Plays first-person weapon animations and gates firing. bShoot goes false while a clip that must
 * finish first is playing; once no clip plays, Update sets it true and sends setShoot(true) to
 * parent objects. With the bomb selected, draw becomes deploy, and shoot1 becomes a timed
 * pull-pin, throw and deploy chain.
 */
using UnityEngine;

public class WeaponAnimR : MonoBehaviour
{
    float preShootTime;
    bool bShoot = true;
    void Awake()
    {
        // Stops any clip the Animation component plays automatically, so nothing runs before a
        // method asks for it.
        this.GetComponent<Animation>().Stop();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!bShoot)
        {
            if (!this.GetComponent<Animation>().isPlaying)
            {
                bShoot = true;
                gameObject.SendMessageUpwards("setShoot", true);
            }
        }
    }

    public void idle()
    {
        this.GetComponent<Animation>().CrossFade("idle");
    }

    public void reload()
    {
        // No reload clip plays for the bomb; Update re-enables shooting as soon as no clip is
        // playing.
        if (PlayerRManager.player.curSelectedGun == Weapon.WEAPON_BOMB)
        {
            bShoot = false;
            return;
        }
        // Gun index 1 reloads with two shell-insert sound messages at 0.1 s and 0.6 s. Shooting
        // stays allowed until m3draw clears bShoot at 1.5 s, after which Update waits for the
        // reload clip to end.
        if (PlayerRManager.player.curSelectedGun == 1)
        {
            bShoot = true;
            Invoke("m3Insert", 0.1f);
            Invoke("m3Insert", 0.6f);
            this.GetComponent<Animation>().Play("reload");
            Invoke("m3draw", 1.5f);
        }
        else
        {
            bShoot = false;
            this.GetComponent<Animation>().Play("reload");
        }

    }

    public void draw()
    {
        if (PlayerRManager.player.curSelectedGun == Weapon.WEAPON_BOMB)
        {
            DeployBomb();
        }
        else
        {
            WeaponR wr = GameR.weaponManager.GetCurSelectWeapon();
            // The firing interval is 22% of the shoot1 clip length, so a 0.5 s clip gives 0.11 s.
            wr.SetShootingInterval(this.GetComponent<Animation>()["shoot1"].clip.length * 0.22f);
            bShoot = false;
            this.GetComponent<Animation>().Play("draw");
        }

    }

    public void shoot1()
    {
        if (PlayerRManager.player.curSelectedGun == Weapon.WEAPON_BOMB)
        {
            PullinBomb();
        }
        else
        {
            bShoot = false;
            this.GetComponent<Animation>().Stop();
            this.GetComponent<Animation>()["shoot1"].speed = 1f;
            this.GetComponent<Animation>().Play("shoot1");
        }
    }

    public void shoot1Loop()
    {
    }

    public void shootFast()
    {
        // Returns early so that repeated calls do not restart the ping-pong loop.
        if (this.GetComponent<Animation>().IsPlaying("shootfast"))
            return;
        this.GetComponent<Animation>()["shootfast"].wrapMode = WrapMode.PingPong;
        this.GetComponent<Animation>()["shootfast"].speed = 2.5f;
        this.GetComponent<Animation>().Play("shootfast");
    }

    public void shootEmpty()
    {
    }
    void PullinBomb()
    {
        this.GetComponent<Animation>()["pullpin"].speed = 1f;
        this.GetComponent<Animation>().Play("pullpin");
        // Chain timing: throw starts 0.6 s after pull-pin, and deploy starts 0.5 s after throw.
        Invoke("throwBomb", 0.6f);
    }
    void throwBomb()
    {
        this.GetComponent<Animation>()["throw"].speed = 1f;
        this.GetComponent<Animation>().Play("throw");
        Invoke("DeployBomb", 0.5f);
    }
    void DeployBomb()
    {
        bShoot = false; //shoot 和 deploy 动作共用标记
        this.GetComponent<Animation>().Play("deploy");
    }
    public void BoltpullSound()
    {
    }
    public void m3draw()
    {
        SendMessageUpwards("BoltpullSound", SendMessageOptions.DontRequireReceiver);
        bShoot = false;
    }
    public void m3Insert()
    {
        // Sent without DontRequireReceiver, so Unity reports an error if no parent handles
        // InsertshellSound.
        SendMessageUpwards("InsertshellSound");
    }
}
