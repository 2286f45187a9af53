using UnityEngine;

// On the Games object. Scene sets (all optional): button, hit, niceSound, moneyTake, gDie, lost, ricochet.
public class GameSoundResPlayR : MonoBehaviour {

	public AudioClip button;
	public AudioClip hit;
	public AudioClip niceSound;
	public AudioClip moneyTake;
	public AudioClip gDie;
	public AudioClip lost;
	public AudioClip ricochet;

	private AudioSource commonAudio;
	private AudioSource commonAudio2;

	public static GameSoundResPlayR gameSoundResPlayR;

	void Awake () {
		gameSoundResPlayR=this;

		commonAudio=gameObject.AddComponent<AudioSource>();
		commonAudio.loop=false;
		commonAudio.playOnAwake=false;
		commonAudio.volume=1;
		commonAudio.rolloffMode=AudioRolloffMode.Linear;

		commonAudio2=gameObject.AddComponent<AudioSource>();
		commonAudio2.loop=false;
		commonAudio2.playOnAwake=false;
		commonAudio2.volume=1;
		commonAudio2.rolloffMode=AudioRolloffMode.Linear;
	}

	public void ButtonClick(){
		Play(commonAudio,button);
	}

	public void PlayHit(){
		Play(commonAudio2,hit);
	}

	public void PlayNiceSound(){
		Play(commonAudio,niceSound);
	}

	public void PlayMoneyTake(){
		Play(commonAudio,moneyTake);
	}

	public void PlayGDie(){
		Play(commonAudio2,gDie);
	}

	public void PlayLost(){
		Play(commonAudio,lost);
	}

	public void PlayRicochet(){
		Play(commonAudio2,ricochet);
	}

	void Play(AudioSource source,AudioClip clip){

		if(!GameR.bSound){
			return;
		}

		source.clip=clip;
		source.Play();
	}
}
