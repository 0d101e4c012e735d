/*
 * Main menu that writes default preferences on first launch and keeps the music mute toggle and
 * volume slider in step with the AudioSource tagged "Audio". It also loads the levels or shop
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MainMenu : MonoBehaviour
{
	public GameObject settingMenu;
	public Toggle muteMusic;
	public Slider backgroundSlider;
	AudioSource audio;
	int firstRun;

	void Start()
	{
		audio = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioSource>();

		firstRun = PlayerPrefs.GetInt("FirstRun");

		// A missing FirstRun key reads as 0, so the defaults are written only once: the Dog1 skin
		// that PlayerController uses to pick a model, and half volume.
		if (firstRun == 0)
		{
			PlayerPrefs.SetInt("FirstRun", 1);
			PlayerPrefs.SetString("Dog", "Dog1");
			PlayerPrefs.SetFloat("BackgroundVolume", 0.5f);
		}

		if (PlayerPrefs.GetInt("MuteMusic") == 1)
		{
			audio.mute = true;
			muteMusic.isOn = true;
		}

		else
		{
			audio.mute = false;
			muteMusic.isOn = false;
		}

		audio.volume = PlayerPrefs.GetFloat("BackgroundVolume");
		backgroundSlider.value = PlayerPrefs.GetFloat("BackgroundVolume");

	}

	/// <summary>
	/// Saves both settings to PlayerPrefs every frame, so the values hold however the screen is
	/// left.
	/// </summary>
	void Update()
	{
		if (muteMusic.isOn)
		{
			PlayerPrefs.SetInt("MuteMusic", 1);
			audio.mute = true;
		}

		else
		{
			PlayerPrefs.SetInt("MuteMusic", 0);
			audio.mute = false;
		}

		audio.volume = backgroundSlider.value;
		PlayerPrefs.SetFloat("BackgroundVolume", backgroundSlider.value);
	}

	public void Play()
	{
		SceneManager.LoadScene("Levels");
	}

	public void Shop()
	{
		SceneManager.LoadScene("Shop");
	}

	public void Settings()
	{
		settingMenu.SetActive(true);
	}

	public void SettingsOkey()
	{
		settingMenu.SetActive(false);
	}
}
