/*
 * Loads menu, shop, weapon and one-shot effect clips from Resources and plays them through
 * AudioSource components that it adds to its own GameObject on demand. Looping music goes through
 * keyed sources, one per resource path, so each track keeps its own source. One-shot effects share
 * a pool of unkeyed sources that are reused once idle. Each music Play method pauses the other two
 * tracks before starting its own, so afterwards only that one of the three is playing. Start must
 * run first, because it assigns Instance and loads the clips.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null for callers that run before this component's Start.
    /// </summary>
    public static AudioManager Instance;
    AudioClip bgMusicClip;
    AudioClip shopMusicClip;
    AudioClip weaponMusicClip;
    AudioClip defenseMusicClip;
    AudioClip startGameClip;
    AudioClip upgradeClip;
    AudioClip getClip;

    string bgMusicClipPath = "Audio/menubg";
    string shopMusicClipPath = "Audio/shopbg";
    string weaponMusicClipPath = "Audio/weapons";
    string defenseMusicClipPath;
    string startGameClipPath = "Audio/startgame";
    string upgradeClipPath = "Audio/upgrade";
    string getClipPath = "Audio/get";

    /// <summary>
    /// Pool for unkeyed one-shot sounds; entries are never removed, so it grows only when every
    /// existing source is busy.
    /// </summary>
    List<AudioSource> asList = new List<AudioSource>();
    List<AudioSource> asKeyList = new List<AudioSource>();
    /// <summary>
    /// Maps a music path to its index in asKeyList; the index is Count - 1 at insertion, e.g. the
    /// first keyed track gets 0 and the next gets 1.
    /// </summary>
    Dictionary<string, int> asDict = new Dictionary<string, int>();

    // Use this for initialization
    void Start()
    {
        Instance = this;
        // Resources.Load returns null for a missing asset and the as cast yields null for a
        // non-clip, so a bad path leaves the field null.
        bgMusicClip = Resources.Load(bgMusicClipPath) as AudioClip;
        weaponMusicClip = Resources.Load(weaponMusicClipPath) as AudioClip;
        shopMusicClip = Resources.Load(shopMusicClipPath) as AudioClip;
        startGameClip = Resources.Load(startGameClipPath) as AudioClip;
        upgradeClip = Resources.Load(upgradeClipPath) as AudioClip;
        getClip = Resources.Load(getClipPath) as AudioClip;
        PlayMenu();
    }

    public void PlayStartGame()
    {
        PlayAudio(startGameClip);
    }

    public void PlayUpgrade()
    {
        PlayAudio(upgradeClip);
    }

    public void PlayGet()
    {
        PlayAudio(getClip);
    }

    public void PlayMenu()
    {
        StopWeapons();
        StopShop();
        PlayAudio(bgMusicClip, 1, bgMusicClipPath, true);
    }

    public void PlayWeapons()
    {
        StopMenu();
        StopShop();
        PlayAudio(weaponMusicClip, 1, weaponMusicClipPath, true);
    }



    public void PlayShop()
    {
        StopMenu();
        StopWeapons();
        PlayAudio(shopMusicClip, 1, shopMusicClipPath, true);
    }

    public void StopMenu()
    {

        StopAudio(bgMusicClipPath);
    }

    public void StopWeapons()
    {

        StopAudio(weaponMusicClipPath);
    }

    public void StopShop()
    {

        StopAudio(shopMusicClipPath);
    }

    /// <summary>
    /// Unkeyed calls give the clip to the first idle pooled source. Keyed calls find the existing
    /// source for that key, which either takes the new clip (bOverride) or is restarted only if it
    /// is not playing, and then return without creating anything. A new AudioSource is added only
    /// when no source was found; loop is set solely there, so a reused source keeps the loop
    /// setting it was created with.
    /// </summary>
    void PlayAudio(AudioClip ac, float volume = 1.0f, string key = null, bool bLoop = false, bool bOverride = false)
    {
        if (key == null)
        {
            for (int i = 0; i < asList.Count; i++)
            {
                if (!asList[i].isPlaying)
                {
                    asList[i].clip = ac;
                    asList[i].volume = volume;
                    asList[i].Play();
                    return;
                }
            }
        }
        else
        {
            if (asDict.ContainsKey(key))
            {
                if (bOverride)
                {
                    asKeyList[asDict[key]].clip = ac;
                    asKeyList[asDict[key]].volume = volume;
                    asKeyList[asDict[key]].Play();

                }
                else if (!asKeyList[asDict[key]].isPlaying)
                {
                    asKeyList[asDict[key]].Play();
                }
                return;
            }
        }

        AudioSource audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.loop = bLoop;
        if (key != null)
        {
            asKeyList.Add(audioSource);
            asDict.Add(key, asKeyList.Count - 1);
        }
        else
        {
            asList.Add(audioSource);
        }

        audioSource.clip = ac;
        audioSource.volume = volume;
        audioSource.Play();
    }

    void StopAudio(string key)
    {
        if (asDict.ContainsKey(key))
        {
            // Pauses rather than removes, so the source stays registered; isPlaying turns false
            // and the next PlayAudio for this key calls Play on the same source. Unknown keys are
            // ignored.
            asKeyList[asDict[key]].Pause();
        }
    }




}
