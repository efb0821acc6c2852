/*
 * Plays sound effects by swapping the clip on one shared AudioSource, so starting an effect cuts
 * off the one already playing. It also ties the effect and music volumes to two sliders. Start
 * loads both volumes from PlayerPrefs, defaulting to 0.5, and Update writes a volume back whenever
 * its slider moves. Other scripts reach it through Instance, which is found on first use.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
	private static SoundManager instance;

	/// <summary>
	/// Stops whichever effect the shared source is playing.
	/// </summary>
	public void StopAudioSE()
	{
		audioSource.Stop();
	}
	public AudioSource audioSource;
	public AudioSource bgmSource;
	public AudioClip decisionAudio;
	public AudioClip getItemAudio;
	public AudioClip donotOpenDoorAudio;
	public AudioClip coverOpenAudio;
	public AudioClip knobAudio;
	public AudioClip putCupAudio;
	public AudioClip pushButtonAudio;
	public AudioClip openDoorAudio;
	public AudioClip moveAudio;
	public AudioClip switchOn;
	public AudioClip KeyOpen;
	public AudioClip GetBoneDog;
	public AudioClip TapDog;
	public AudioClip CoinInsert;
	public AudioClip WrenchRotate;
	public AudioClip Roasting;

	/// <summary>
	/// Each Play method assigns its clip to audioSource and restarts it; bgmSource is never used by
	/// them.
	/// </summary>
	public void PlayRoasting()
	{
		audioSource.clip = Roasting;
		audioSource.Play();
	}

	public void PlayWrenchRotate()
	{
		audioSource.clip = WrenchRotate;
		audioSource.Play();
	}

	public void PlayCoinInsert()
	{
		audioSource.clip = CoinInsert;
		audioSource.Play();
	}

	public void PlayGetTapDog()
	{
		audioSource.clip = TapDog;
		audioSource.Play();
	}

	public void PlayGetBoneDog()
	{
		audioSource.clip = GetBoneDog;
		audioSource.Play();
	}

	public void PlayKeyOpen()
	{
		audioSource.clip = KeyOpen;
		audioSource.Play();
	}

	public void PlaySwitchOn()
	{
		audioSource.clip = switchOn;
		audioSource.Play();
	}

	public void PlaymoveAudio()
	{
		audioSource.clip = moveAudio;
		audioSource.Play();
	}

	public void PlayDecisionAudio()
	{
		audioSource.clip = decisionAudio;
		audioSource.Play();
	}

	public void PlayGetItemAudio()
	{
		audioSource.clip = getItemAudio;
		audioSource.Play();
	}

	public void PlayDoNotOpenAudio()
	{
		audioSource.clip = donotOpenDoorAudio;
		audioSource.Play();
	}
	public void PlayKnobAudio()
	{
		audioSource.clip = knobAudio;
		audioSource.Play();
	}


	public void PlayCoverOpenAudio()
	{
		audioSource.clip = coverOpenAudio;
		audioSource.Play();
	}

	public void PlayPutCupAudio()
	{
		audioSource.clip = putCupAudio;
		audioSource.Play();
	}
	public void PlayPushButtonAudio()
	{
		audioSource.clip = pushButtonAudio;
		audioSource.Play();
	}

	public void PlayOpenDoorAudio()
	{
		audioSource.clip = openDoorAudio;
		audioSource.Play();
	}




	/// <summary>
	/// Finds the scene's SoundManager on first access and caches it; if there is none, it logs an
	/// error and returns null.
	/// </summary>
	public static SoundManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (SoundManager)FindObjectOfType(typeof(SoundManager));
				if (instance == null)
				{

					Debug.LogError("SoundManager Instance Error");
				}
			}
			return instance;
		}
	}
	public Slider slider;
	public Slider BgmSlider;
	/// <summary>
	/// The last applied slider values; Update compares against them so it acts only when a slider
	/// has moved.
	/// </summary>
	private float level = 0;
	private float bgmlevel = 0;
	// Use this for initialization
	void Start()
	{
		// Each slider is set before its level is copied, so the first Update sees no change and
		// saves nothing.
		slider.value = PlayerPrefs.GetFloat("SEVol", 0.5f);
		level = slider.value;
		audioSource.volume = slider.value;

		BgmSlider.value = PlayerPrefs.GetFloat("BGMVol", 0.5f);
		bgmlevel = BgmSlider.value;
		bgmSource.volume = BgmSlider.value;
	}

	void Update()
	{
		// Change detection keeps PlayerPrefs from being written every frame; nothing here calls
		// Save.
		if (slider.value != level)
		{
			level = slider.value;
			audioSource.volume = slider.value;
			PlayerPrefs.SetFloat("SEVol", audioSource.volume);
		}

		if (BgmSlider.value != bgmlevel)
		{
			bgmlevel = BgmSlider.value;
			bgmSource.volume = BgmSlider.value;
			PlayerPrefs.SetFloat("BGMVol", bgmSource.volume);
		}

	}
}
