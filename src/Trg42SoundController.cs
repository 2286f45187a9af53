/*
 * Plays this gun's sounds on two AudioSources: shootAudio keeps the Shoot clip for shots, while
 * gunAudio swaps between magazine and bolt clips, so the shot clip itself never interrupts a
 * reload clip. Each shot plays the bolt sound 0.6 s later; a reload plays clipout, then clipin at
 * 1.4 s and the bolt at 2.2 s.
 */
using UnityEngine;
public class Trg42SoundController : MonoBehaviour
{
    public AudioClip Shoot;
    private AudioSource gunAudio;
    private AudioSource shootAudio;
    public AudioClip clipin;
    public AudioClip clipout;
    public AudioClip boltpull;
    // Use this for initialization
    void Awake()
    {
        gunAudio = gameObject.AddComponent<AudioSource>();
        gunAudio.loop = false;
        gunAudio.playOnAwake = false;
        gunAudio.clip = Shoot;
        gunAudio.volume = 1;		// new audio level ^^
        shootAudio = gameObject.AddComponent<AudioSource>();
        shootAudio.loop = false;
        shootAudio.playOnAwake = false;
        shootAudio.clip = Shoot;
        shootAudio.volume = 1;		// new audio level ^^
        shootAudio.clip = Shoot;
    }


    // Update is called once per frame
    void Update()
    {

    }

    public void ShootSound()
    {
        if (!GameR.bSound) return;
        // Only Play is needed, since shootAudio's clip is set once in Awake and never swapped.
        shootAudio.Play();
        Invoke("JujiBoltpullSound", 0.6f);
    }

    public void ClipSound()
    {
        if (!GameR.bSound) return;
        gunAudio.clip = clipout;
        gunAudio.Play();
        Invoke("ClipInSound", 1.4f);
    }

    public void ClipInSound()
    {
        if (!GameR.bSound) return;
        gunAudio.clip = clipin;
        gunAudio.Play();
        Invoke("JujiBoltpullSound", 0.8f);
    }
    public void JujiBoltpullSound()
    {
        if (!GameR.bSound) return;
        gunAudio.clip = boltpull;
        gunAudio.Play();
    }
    /// <summary>
    /// Answers the BoltpullSound message sent by SniperAnim.m3draw without playing anything; this
    /// gun's bolt is played by JujiBoltpullSound on its own timers.
    /// </summary>
    public void BoltpullSound()
    {
    }
}
