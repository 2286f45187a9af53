/*
 * Plays UI sound effects through two AudioSources added to this object in Start, and registers
 * itself in two static references that OnDestroy clears. Every play method returns early when
 * GameR.bSound is false. Clicks and the upgrading loop share the first source, while back, equip,
 * unlock, upgrade and buy-bullet share the second. A new clip on a source cuts off whatever that
 * source was playing.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour {
	
	public static string codePart="Vk";
	
	public AudioClip button;
	public AudioClip kehuanBtn;
	public AudioClip menuSound;
	public AudioClip upgrade;
	public AudioClip buyBullet;


	public AudioClip back;
	public AudioClip equip;
	public AudioClip unlock;
	public AudioClip upgrading;
	
	private AudioSource commonAudio;
	private AudioSource commonAudio2;
	
	public static GameSoundResR gameSoundRes;
	// Use this for initialization
	void Start () {
		gameSoundRes=this;
		GameR.gameSoundRes=this;

		// The sources exist only after Start, so a play call made earlier would hit a null source.
		commonAudio=gameObject.AddComponent<AudioSource>();
		commonAudio.loop=false;
		commonAudio.playOnAwake=false;
		commonAudio.volume=1;
		commonAudio.rolloffMode=AudioRolloffMode.Linear;


		// The second source lets a result sound, such as the upgrade chime, play without
		// interrupting a click or the upgrading sound.
		commonAudio2=gameObject.AddComponent<AudioSource>();
		commonAudio2.loop=false;
		commonAudio2.playOnAwake=false;
		commonAudio2.volume=1;
		commonAudio2.rolloffMode=AudioRolloffMode.Linear;
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	public void ButtonClick(){

		if(!GameR.bSound){
			return;
		}

		commonAudio.clip=button;

		commonAudio.Play();
	}
		
	public void PlayButtonClick(){
		
		if(!GameR.bSound){
			return;
		}
		
		commonAudio.clip=kehuanBtn;
		
		commonAudio.Play();
	}


	public void PlayBack(){
		
		if(!GameR.bSound){
			return;
		}
		
		commonAudio2.clip=back;
		
		commonAudio2.Play();
	}


	public void PlayEquip(){
		
		if(!GameR.bSound){
			return;
		}
		
		commonAudio2.clip=equip;
		
		commonAudio2.Play();

	}

	public void PlayUnlock(){
		
		if(!GameR.bSound){
			return;
		}
		
		commonAudio2.clip=unlock;
		
		commonAudio2.Play();
	}


	public void PlayUpgrading(){

		if(!GameR.bSound){
			return;
		}

		// Called every frame while the upgrade button is held; starting the clip only when the
		// source is idle keeps it from restarting each tick.
		if(!commonAudio.isPlaying){
			commonAudio.clip=upgrading;
			commonAudio.Play();
		}
	}

	public void PlayUpgrade(){
		
		if(!GameR.bSound){
			return;
		}
		
		commonAudio2.clip=upgrade;
		commonAudio2.Play();

		Debug.Log("PlayUpgrade");
	}

	public void PlayBuyBullet(){
		
		if(!GameR.bSound){
			return;
		}
		
		commonAudio2.clip=buyBullet;
		commonAudio2.Play();
	}

	
	void OnDestroy(){
		Debug.Log("GameSoundResR Destroy");
		// Clearing both references stops other code from calling into a destroyed component.
		GameR.gameSoundRes=null;
		gameSoundRes=null;
	}
	


}
