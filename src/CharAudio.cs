using UnityEngine;

public class CharAudio : MonoBehaviour {

	public AudioClip fire;												//sound for when character fires
	[Range(0.0f, 1.0f)]
	public float fireVolume;											//sound volume fire SFX
	public AudioClip hit;												//sound for when character is hit
	[Range(0.0f, 1.0f)]
	public float hitVolume;												//sound volume for character hit sound
	public AudioClip powerUpFire;										//sound for when character fires with powerup
	[Range(0.0f, 1.0f)]
	public float powerUpFireVolume;
	public AudioClip death;												//sound for when character gets it
	[Range(0.0f, 1.0f)]
	public float deathVolume;
	public AudioClip appear;											//sound for when the player appears
	[Range(0.0f, 1.0f)]
	public float appearVolume;
	public AudioClip walk;												//sound for when the player walks
	[Range(0.0f, 1.0f)]
	public float walkVolume;

	public AudioClip DropBombBlastSound;
	[Range(0.0f,1.0f)]
	public float DropBombBlastVolume;
	
	public AudioClip BinHit;
	[Range(0.0f,1.0f)]
	public float BinHitVolume;
	

	void Awake()
	{
		// An AudioSource is added at runtime, so PlaySound and the stop, pause and resume methods
		// depend on Awake having run.
		gameObject.AddComponent<AudioSource>();										//play sounds on AudioSource component
	}

	/// <summary>
	/// Looping always plays the walk clip whatever sound is passed; one-shots first clear any loop
	/// so it stops.
	/// </summary>
	public void PlaySound(AudioClip sound, float volume, bool isLoop = false)		// auxiliary sound method for playing sounds
	{
		if (GameManager.GetInstance().isSFXON && sound != null) {
			// The source volume is set to the master SFX offset, and PlayOneShot then scales by
			// the per-call volume on top of it.
			audio.volume = GameManager.GetInstance()._masterSFX_VolOffset;

			if(isLoop) {
					gameObject.GetComponent<AudioSource> ().clip = walk;
					gameObject.GetComponent<AudioSource> ().loop = true;
					
					// For loops the clip volume and the master offset are multiplied, e.g. 0.5 *
					// 0.8 gives 0.4.
					audio.volume = volume * GameManager.GetInstance()._masterSFX_VolOffset;
					audio.Play();
			}			
			else {
				if(gameObject.GetComponent<AudioSource> ().loop ) {        // if the previous sound played is set to loop. unset it.
					gameObject.GetComponent<AudioSource> ().clip = null;
					gameObject.GetComponent<AudioSource> ().loop = false;
					audio.Stop ();
				}
				audio.PlayOneShot (sound, volume);
			}								
		}
	}

	public void StopSound()
	{
		this.audio.Stop();
	}

	public void PauseSound()
	{
		this.audio.Pause();
	}
	
	public void ResumeSound()
	{
		// Play restarts whatever clip is assigned, which after a one-shot is the cleared clip or
		// the walk loop.
		this.audio.Play();
	}
}
