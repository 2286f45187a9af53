using UnityEngine;

/*
 * On the gangster model, beside GangsterS: plays the animations and sounds GangsterS asks for by
 * message. A reload clip ends with the ReloadComplete event (an animation event on the model).
 */
// Scene sets (optional): shootSound, clipSound.
public class GangsterAnimS : MonoBehaviour {

	public AudioClip shootSound;
	public AudioClip clipSound;

	void playAnimByName(string animName)
	{
		Animation anim = GetComponent<Animation>();
		if (animName.Contains("reload") && !anim.IsPlaying(animName))
			Invoke("ReloadEnd", anim[animName].clip.length);
		anim.CrossFade(animName);
	}

	void ReloadEnd()
	{
		SendMessage("ReloadComplete");
	}

	void AK47ShootSound()
	{
		PlaySound(shootSound);
	}

	void GunShootSound()
	{
		PlaySound(shootSound);
	}

	void AK47ClipSound()
	{
		PlaySound(clipSound);
	}

	void GunClipSound()
	{
		PlaySound(clipSound);
	}

	void PlayerdDie()
	{
		if (GameR.bSound)
			GameSoundResPlayR.gameSoundResPlayR.PlayGDie();
	}

	void PlaySound(AudioClip clip)
	{
		if (GameR.bSound && clip != null) {
			AudioSource source = GetComponent<AudioSource>();
			source.clip = clip;
			source.Play();
		}
	}
}
