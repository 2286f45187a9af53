/*
 * Creates its own non-looping AudioSource at start, then checks it every frame: outside gameplay
 * it always stops it, and during gameplay it stops it only when the global sound flag is off.
 * Start must run before Update uses gameAudio.
 */
using UnityEngine;

public class GameSoundManagerPlay : MonoBehaviour
{
    AudioSource gameAudio;
    int sRandow = -1;
    // Use this for initialization
    void Start()
    {

        gameAudio = gameObject.AddComponent<AudioSource>();
        gameAudio.loop = false;
        gameAudio.playOnAwake = false;

        gameAudio.volume = 1f;
        gameAudio.minDistance = 0f;
        gameAudio.maxDistance = 0f;
        gameAudio.rolloffMode = AudioRolloffMode.Linear;
    }

    // Update is called once per frame
    void Update()
    {
        // Outside GAMEPLAY both sound-flag branches stop playback, so the flag makes no difference
        // here.
        if (GameR.gameState != GameState.GAMEPLAY)
        {
            if (!GameR.bSound)
            {
                if (gameAudio.isPlaying)
                {
                    gameAudio.Stop();
                }
            }
            else
            {
                if (gameAudio.isPlaying)
                {
                    gameAudio.Stop();
                }

            }
        }
        else
        {
            if (!GameR.bSound)
            {
                if (gameAudio.isPlaying)
                {
                    gameAudio.Stop();
                }
            }
        }
    }
}
