/*
 * Gives the game one shared sound player: Awake registers it, keeps it across scene loads and adds
 * the AudioSource that every short sound goes through. Each public method hands one clip field to
 * PlaySound, which plays it once, or to PlayVoice, which loops it on a source of its own. Awake
 * has to run before any play method, since both paths use components it adds.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the game's sounds: one clip a sound through an AudioSource; the voices loop until turned off
/// </summary>
public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Set by whichever copy woke last; callers in any scene go through it.
	/// </summary>
	public static SoundManager instance;

	public AudioClip buttonClickSound, lightOnSound, blastSound, bottlePlacingSound, characterComesSound, collisionSound, comodeSound, dusterBubblesSound, hammerSound, highFiveSound, killingGermsSound, levelEndSound, levelStartSound, popUPSound, popoutSound, selectionSound, showerSound, toolGoesSound, towelRubbingSound, windowsSound, iItemPlacingSound;
	public AudioClip clappingVoice, currentVoice, drillrVoice, dryerVoice, fillingWaterVoice, sawVoice;

	AudioSource soundSource;
	/// <summary>
	/// One looping source per voice clip, made on first use and kept, so a stop call reaches the
	/// same source that started that voice.
	/// </summary>
	Dictionary<AudioClip, AudioSource> voiceSources = new Dictionary<AudioClip, AudioSource>();

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
		// PlayOneShot layers each sound on this one source, so a new sound doesn't cut off one
		// still playing.
		soundSource = gameObject.AddComponent<AudioSource>();
	}

	void PlaySound(AudioClip clip)
	{
		soundSource.PlayOneShot(clip);
	}

	/// <summary>
	/// Starts the voice looping, or stops it
	/// </summary>
	void PlayVoice(AudioClip clip, bool play)
	{
		// Even a first call that stops makes the source. The clip is the key, so a voice field
		// left null throws here, as a Dictionary rejects null keys.
		if (!voiceSources.ContainsKey(clip))
		{
			voiceSources[clip] = gameObject.AddComponent<AudioSource>();
			voiceSources[clip].clip = clip;
			voiceSources[clip].loop = true;
		}
		if (play)
		{
			voiceSources[clip].Play();
		}
		else
		{
			voiceSources[clip].Stop();
		}
	}

	public void PlayButtonClickSound()
	{
		PlaySound(buttonClickSound);
	}

	public void PlayLightOnSound()
	{
		PlaySound(lightOnSound);
	}

	public void playBlastSound()
	{
		PlaySound(blastSound);
	}

	public void playBottlePlacingSound()
	{
		PlaySound(bottlePlacingSound);
	}

	public void playCharacterComesSound()
	{
		PlaySound(characterComesSound);
	}

	public void playCollisionSound()
	{
		PlaySound(collisionSound);
	}

	public void playComodeSound()
	{
		PlaySound(comodeSound);
	}

	public void playDusterBubblesSound()
	{
		PlaySound(dusterBubblesSound);
	}

	public void playHammerSound()
	{
		PlaySound(hammerSound);
	}

	public void playHighFiveSound()
	{
		PlaySound(highFiveSound);
	}

	public void playKillingGermsSound()
	{
		PlaySound(killingGermsSound);
	}

	public void playLevelEndSound()
	{
		PlaySound(levelEndSound);
	}

	public void playLevelStartSound()
	{
		PlaySound(levelStartSound);
	}

	public void playPopUPSound()
	{
		PlaySound(popUPSound);
	}

	public void playPopoutSound()
	{
		PlaySound(popoutSound);
	}

	public void playSelectionSound()
	{
		PlaySound(selectionSound);
	}

	public void playShowerSound()
	{
		PlaySound(showerSound);
	}

	public void playToolGoesSound()
	{
		PlaySound(toolGoesSound);
	}

	public void playTowelRubbingSound()
	{
		PlaySound(towelRubbingSound);
	}

	public void playWindowsSound()
	{
		PlaySound(windowsSound);
	}

	public void playiItemPlacingSound()
	{
		PlaySound(iItemPlacingSound);
	}

	/// <summary>
	/// true starts the loop and false stops it; a voice keeps looping until a caller passes false.
	/// </summary>
	public void playClappingVoice(bool play)
	{
		PlayVoice(clappingVoice, play);
	}

	public void playCurrentVoice(bool play)
	{
		PlayVoice(currentVoice, play);
	}

	public void playDrillrVoice(bool play)
	{
		PlayVoice(drillrVoice, play);
	}

	public void playDryerVoice(bool play)
	{
		PlayVoice(dryerVoice, play);
	}

	public void playFillingWaterVoice(bool play)
	{
		PlayVoice(fillingWaterVoice, play);
	}

	public void playSawVoice(bool play)
	{
		PlayVoice(sawVoice, play);
	}
}
