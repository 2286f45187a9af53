/*
 * Plays this gun's shot, magazine and bolt sounds on one AudioSource added in Awake; ClipSound
 * plays clipout and schedules clipin 1.5 s later by method name.
 */
using UnityEngine;
public class SfgunSoundController : MonoBehaviour
{
    public AudioClip Shoot;
    private AudioSource audio;
    public AudioClip clipin;
    public AudioClip clipout;
    public AudioClip boltpull;
    // Use this for initialization
    void Awake()
    {
        audio = gameObject.AddComponent<AudioSource>();
        audio.loop = false;
        audio.playOnAwake = false;
        audio.clip = Shoot;
        audio.volume = 1;		// new audio level ^^
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShootSound()
    {
        // Each sound returns early while GameR.bSound is false, leaving the source's current clip
        // as it was.
        if (!GameR.bSound) return;
        audio.clip = Shoot;
        audio.Play();
    }

    public void ClipSound()
    {
        if (!GameR.bSound) return;
        audio.clip = clipout;
        audio.Play();
        Invoke("ClipInSound", 1.5f);
    }

    public void ClipInSound()
    {
        if (!GameR.bSound) return;
        // Replaces clipout on the shared source, so if clipout lasts longer than 1.5 s its tail is
        // cut.
        audio.clip = clipin;
        audio.Play();
    }
    public void BoltpullSound()
    {
        if (!GameR.bSound) return;
        audio.clip = boltpull;
        audio.Play();
    }
}
