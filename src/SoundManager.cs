/*
 * Central sound player for the scene. Awake hands both AudioSource arrays to GameManager, and each
 * clip field is paired with a volume that the inspector limits to 0 to 1 for passing to PlaySound.
 * While enabled, the component plays the final-wave clip whenever Timer raises its final enemy
 * wave event.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour 
{

	public AudioSource[] sfxSource;
	public AudioSource[] musicSource;

	//Import all clips and create seperate variable
	public AudioClip burgerGain;
	[Range(0.0f, 1.0f)]
	public float burgerGainVolume;
	public AudioClip burgerCollection;
	[Range(0.0f, 1.0f)]
	public float burgerCollectionVolume;
	public AudioClip burgerSpawn;
	[Range(0.0f, 1.0f)]
	public float burgerSpawnVolume;
	public AudioClip CharSelection;
	[Range(0.0f, 1.0f)]
	public float CharSelectionVolume;
	public AudioClip emptyBurgers;
	[Range(0.0f, 1.0f)]
	public float emptyBurgersVolume;
	public AudioClip speedUp;
	[Range(0.0f, 1.0f)]
	public float speedUpVolume;
	public AudioClip pauseButton;
	[Range(0.0f, 1.0f)]
	public float pauseButtonVolume;
	public AudioClip resumeButton;
	[Range(0.0f, 1.0f)]
	public float resumeButtonVolume;
	public AudioClip restartButton;
	[Range(0.0f, 1.0f)]
	public float restartButtonVolume;
	public AudioClip playButton;
	[Range(0.0f, 1.0f)]
	public float playButtonVolume;
	public AudioClip slotOccupied;
	[Range(0.0f, 1.0f)]
	public float slotOccupiedVolume;
	public AudioClip enemyEntry;
	[Range(0.0f, 1.0f)]
	public float enemyEntryVolume;
	public AudioClip charPlacing;	
	[Range(0.0f, 1.0f)]
	public float charPlacingVolume;
	public AudioClip settingButton;
	[Range(0.0f, 1.0f)]
	public float settingButtonVolume;
	public AudioClip PowerUpActivate;
	[Range(0.0f, 1.0f)]
	public float PowerUpActivateVolume;
	public AudioClip gameWinSound;
	[Range(0.0f, 1.0f)]
	public float gameWinVolume;
	public AudioClip gameLose;
	[Range(0.0f, 1.0f)]
	public float gameLoseVolume;
	public AudioClip Initial_WaveApproach;
	[Range(0.0f, 1.0f)]
	public float Initial_WaveApproachVolume;
	public AudioClip Final_WaveApproach;
	[Range(0.0f, 1.0f)]
	public float Final_WaveApproachVolume;
	public AudioClip LevelButtonSound;
	[Range(0.0f, 1.0f)]
	public float LevelButtonSoundVolme;
	public AudioClip PitHoleFall;
	[Range(0.0f, 1.0f)]
	public float PitHoleFallVolume;
	public AudioClip BackButton;
	[Range(0.0f, 1.0f)]
	public float BackButtonSound;
	public AudioClip socialButton;
	[Range(0.0f, 1.0f)]
	public float socialButtonVolume;
	public AudioClip storeButton;
	[Range(0.0f, 1.0f)]
	public float storeButtonVolume;
	public AudioClip homeButton;
	[Range(0.0f, 1.0f)]
	public float homeButtonVolume;
	public AudioClip skipButton;
	[Range(0.0f, 1.0f)]
	public float skipButtonVolume;
	public AudioClip goButton;
	[Range(0.0f, 1.0f)]
	public float goButtonVolume;
	

	/// <summary>
	/// Awake runs before any Start in the same scene load, so these stores are already set by the
	/// time Start methods run.
	/// </summary>
	void Awake()
	{
		//Initialsing the SFX and Music Sources
		GameManager.GetInstance().sfxSourceStore = sfxSource;
		GameManager.GetInstance().musicSourceStore = musicSource;

	}

    void OnEnable()
    {
        Timer.finalEnemyWave_Approaching += PlayFinalEnemyWaveSound;
    }

    /// <summary>
    /// Unsubscribing keeps the static Timer event from calling this component after it is disabled.
    /// </summary>
    void OnDisable()
    {
        Timer.finalEnemyWave_Approaching -= PlayFinalEnemyWaveSound;
    }


	//Play a clip once at the given volume
	public void PlaySound(AudioClip sound, float volume)
	{
		// Uses the AudioSource on this GameObject, not the sfxSource array. PlayOneShot overlaps
		// with anything already playing on that source.
		audio.PlayOneShot(sound, volume);
	}



	//Plays the music 

	public void PlayMusic(AudioClip music)
	{
		// Also PlayOneShot on the same AudioSource, at the default volume scale of 1 and without
		// looping.
		audio.PlayOneShot(music);
	}


    /// <summary>
    /// Handler for Timer.finalEnemyWave_Approaching; plays the final-wave clip at its configured
    /// volume.
    /// </summary>
    void PlayFinalEnemyWaveSound()
    {
        PlaySound(Final_WaveApproach, Final_WaveApproachVolume);
    }

}
