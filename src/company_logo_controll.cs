/*
 * Shows a splash stage for two seconds before revealing the main object. Awake keeps the screen
 * awake and sets a portrait resolution. Start applies the saved sound setting to four named audio
 * sources and schedules next_, which activates main and destroys the object named COMPANY_LOGO.
 * When sound is on, a second delayed call runs yeah on the BGM_cont audio controller.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class company_logo_controll : MonoBehaviour
{
	public Image BG;

	public GameObject main;
	public GameObject[] sound_cont = new GameObject[4];
	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Height is derived from width in integer arithmetic, so a width of 1080 gives 1080*16/9 =
		// 1920; false requests windowed rather than fullscreen mode.
		Screen.SetResolution(Screen.width, Screen.width * 16 / 9, false);
	}

	// Use this for initialization
	void Start()
	{
		// A missing key reads as 0, which the branches below treat as sound on; any value other
		// than 0 or 1 leaves the audio sources as they are.
		setting_controll.sound_int = PlayerPrefs.GetInt("sound_int");

		Main_controll.GameOBJ_name = gameObject.name;
		Event_controller.NoEventTrue();

		int randnum = UnityEngine.Random.Range(1, 4);

		main.SetActive(false);

		Invoke("next_", 2f);

		if (setting_controll.sound_int == 0)
		{
			Invoke("sound_on", 2f);
			GameObject.Find("BGM_cont").GetComponent<AudioSource>().volume = 1f;
			GameObject.Find("Effect_sound").GetComponent<AudioSource>().volume = 1f;
			GameObject.Find("Extra_sound").GetComponent<AudioSource>().volume = 1f;
			GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().volume = 1f;

			GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = false;
			GameObject.Find("Effect_sound").GetComponent<AudioSource>().mute = false;
			GameObject.Find("Extra_sound").GetComponent<AudioSource>().mute = false;
			GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().mute = false;

			sound_cont[0].SetActive(true);
			sound_cont[1].SetActive(false);
			sound_cont[2].SetActive(false);
			sound_cont[3].SetActive(false);
		}
		if (setting_controll.sound_int == 1)
		{
			GameObject.Find("BGM_cont").GetComponent<AudioSource>().volume = 0f;
			GameObject.Find("Effect_sound").GetComponent<AudioSource>().volume = 0f;
			GameObject.Find("Extra_sound").GetComponent<AudioSource>().volume = 0f;
			GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().volume = 0f;

			GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = true;
			GameObject.Find("Effect_sound").GetComponent<AudioSource>().mute = true;
			GameObject.Find("Extra_sound").GetComponent<AudioSource>().mute = true;
			GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().mute = true;

			sound_cont[0].SetActive(true);
			sound_cont[1].SetActive(false);
			sound_cont[2].SetActive(false);
			sound_cont[3].SetActive(false);
		}
	}

	public void sound_on()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
	}

	public void next_()
	{
		main.SetActive(true);
		Destroy(GameObject.Find("COMPANY_LOGO"));
	}
}
