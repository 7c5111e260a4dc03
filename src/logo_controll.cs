/*
 * Drives the title screen of the current idol group: it ranks the group's members by saved fan
 * count, spawns a figure for each member in two rows, reveals a crowd of fan figures in batches,
 * blinks two lights in a repeating loop and sets the localised title texts. Start runs these steps
 * in order and pushes a shared loading gauge after each one. The tap handler applies the saved
 * sound setting, switches to the main song and removes the object named MAIN. Check_Update
 * compares a version read from CallTime.forecastNodes with the app version and can add an update
 * prompt. Spawned objects pass through the statics Main_controll._child and _child2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class logo_controll : MonoBehaviour
{
	public Text start;
	public Text Plz_t;
	public Text tipsText;

	public static int random_idol_dance_N;

	private int NumofIdols;
	private long IdolFans;
	private string IdolFans_str;

	public List<String> numbers_;
	public List<String> IdolFans_;
	public List<long> IDolfan_list;
	public List<String> IDolNumberslist;

	private string[] Content;

	public GameObject[] logo_;
	public GameObject plz_obj;
	private string IdolNumbers;
	public float randomX;
	public float randomY;

	/// <summary>
	/// Count of fan figures spawned so far; fan_plus_check drives it from 0 to 71, and fan_position
	/// picks a row from it.
	/// </summary>
	private int FanN;
	public GameObject[] light;

	public GameObject[] dummy = new GameObject[2];

	public GameObject[] sound_cont = new GameObject[4];
	public void Awake()
	{
		Producing_controll.concetp_string = PlayerPrefs.GetString("concetp_string");
		// When the saved concept string is empty, a dance index from 0 to 3 is drawn, because the
		// int Range excludes 4; otherwise random_idol_dance_N keeps whatever value it already
		// held.
		if (Producing_controll.concetp_string == string.Empty)
		{
			random_idol_dance_N = UnityEngine.Random.Range(0, 4);
		}
	}

	public void Start()
	{
		// The group index defaults to 0, and the member count is read per group, so both must be
		// loaded before FindBestIdols loops over NumofIdols.
		IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0);
		NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		MainPlayerprefs.LoadingGage = 80f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();

		// The gauge is overwritten in call order: idol_spwan, which runs inside FindBestIdols,
		// sets 90, then FindBestIdols sets 85 and lang sets 87, so the gauge reads 87 once Start
		// is done.
		FindBestIdols();
		lang();
		light_controll_1();

		GameObject.Find("BGM_cont").GetComponent<audio_controll>().title_sound();

		plz_obj.SetActive(false);
		Plz_t.text = string.Format("{0}", (string)text_controll.data[1374][setting_controll.lang_int]);

		// The first batch of fans appears after 1 s, then one call follows every 0.2 s until
		// fan_plus_check cancels itself at 71 fans.
		InvokeRepeating("fan_plus_check", 1f, 0.2f);
	}

	/// <summary>
	/// Builds IDolNumberslist, the group's member numbers ordered from most to fewest fans, then
	/// spawns the figures. Fan values are stored as strings, parsed as float and truncated to long,
	/// so 1234.9 counts as 1234.
	/// </summary>
	public void FindBestIdols()
	{
		DebugExtension.DebugLog("IdolGroup.NowGroup_N " + IdolGroup.NowGroup_N);
		IDolfan_list = new List<long>();
		IDolNumberslist = new List<string>();
		for (int i = 0; i < NumofIdols; i++)
		{
			string idols = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i);
			IdolFans_str = PlayerPrefs.GetString("Char_N_" + idols + "_fan");
			IdolFans = (long)float.Parse(IdolFans_str);
			IDolfan_list.Add(IdolFans);
		}
		IDolfan_list.Sort();
		IDolfan_list.Reverse();
		numbers_ = new List<string>();
		IdolFans_ = new List<string>();
		for (int k = 0; k < NumofIdols; k++)
		{
			string idols2 = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + k);
			numbers_.Add(idols2);
			string value = PlayerPrefs.GetString("Char_N_" + numbers_[k] + "_fan");
			long value2 = (long)float.Parse(value);
			IdolFans_.Add(value2.ToString());
		}
		// Each rank l adds every member whose fan count equals that rank's value and who is not
		// yet listed, so each member appears once and ties keep member order. Example: members A,
		// B, C with 5, 9, 5 fans sort to 9, 5, 5; rank 0 adds B, rank 1 adds A then C, and rank 2
		// adds nothing.
		for (int l = 0; l < NumofIdols; l++)
		{
			for (int m = 0; m < NumofIdols; m++)
			{
				if (IDolfan_list[l] == long.Parse(IdolFans_[m]) && !IDolNumberslist.Contains(numbers_[m]))
				{
					IDolNumberslist.Add(numbers_[m]);
				}
			}
		}
		idol_spwan();

		MainPlayerprefs.LoadingGage = 85f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();
	}

	/// <summary>
	/// Shows the gauge as full, then returns early when there is no network. Each node's
	/// description is split on '/' into a version in part 0 and a flag in part 1. Only nodes titled
	/// Notice1_k are used, and each one whose version is newer and whose flag is "1" adds a prompt.
	/// </summary>
	public void Check_Update()
	{
		MainPlayerprefs.LoadingGage = 100f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();

		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			return;
		}

		string ver = Application.version;
		foreach (XmlNode node in CallTime.forecastNodes)
		{
			string titles = node.SelectSingleNode("title").InnerText;
			string messages = node.SelectSingleNode("description").InnerText;

			char delimiter = '/';
			this.Content = messages.Split(delimiter);

			if (titles != "Notice1_k")
			{
				continue;
			}

			// Versions are compared part by part as numbers, so "1.10" counts as higher than "1.9".
			if (CompareVersions(this.Content[0], ver) > 0 && this.Content[1] == "1")
			{
				SetUpdatePlz();
			}
		}
	}

	/// <summary>
	/// Returns the sign of a part-by-part numeric comparison; a part that is missing or not a
	/// number counts as 0, so "1.2" equals "1.2.0" and "2.0" beats "1.9.9".
	/// </summary>
	private static int CompareVersions(string a, string b)
	{
		string[] pa = a.Trim().Split('.');
		string[] pb = b.Trim().Split('.');
		for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
		{
			int x = 0;
			int y = 0;
			if (i < pa.Length) int.TryParse(pa[i].Trim(), out x);
			if (i < pb.Length) int.TryParse(pb[i].Trim(), out y);
			if (x != y) return x.CompareTo(y);
		}
		return 0;
	}

	public void SetUpdatePlz()
	{
		// The loaded asset is kept so the instance can take the prefab's local position and scale
		// after reparenting, because SetParent keeps world position by default and would otherwise
		// change them.
		UnityEngine.Object @object = Resources.Load("Prefab/UpdatePlz");
		GameObject x = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UpdatePlz"));
		x.transform.SetParent(base.gameObject.transform);
		x.transform.localPosition = ((GameObject)@object).transform.localPosition;
		x.transform.localScale = ((GameObject)@object).transform.localScale;
	}

	/// <summary>
	/// logo_ needs at least seven entries: all are hidden, then entry 6 is shown for language "6"
	/// and entry 4 for any other language.
	/// </summary>
	public void lang()
	{
		for (int i = 0; i < this.logo_.Length; i++)
		{
			this.logo_[i].SetActive(false);
		}
		if (setting_controll.lang_int != "6")
		{
			this.logo_[4].SetActive(true);
		}
		if (setting_controll.lang_int == "6")
		{
			this.logo_[6].SetActive(true);
		}
		this.start.text = string.Format("{0}", (string)text_controll.data[1212][setting_controll.lang_int]);

		tipsText.text = LanguageNative.instance.GetText("uninstallGameWarning");

		MainPlayerprefs.LoadingGage = 87f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();
	}

	/// <summary>
	/// Plays one of two motions, picked at random, on every child of fan_box; Range(0, 2) yields
	/// only 0 or 1.
	/// </summary>
	public void fan_controll()
	{
		int randomnumber = UnityEngine.Random.Range(0, 2);

		if (randomnumber == 0)
		{
			foreach (Transform child in GameObject.Find("fan_box").transform)
			{
				child.GetComponent<Animator>().Play("fan_motion_10");
			}
		}
		if (randomnumber == 1)
		{
			foreach (Transform child2 in GameObject.Find("fan_box").transform)
			{
				child2.GetComponent<Animator>().Play("fan_motion_11");

			}
		}
	}

	/// <summary>
	/// With Tutorial_N at 0, one of the two dummies is shown at random and no figures are spawned.
	/// Otherwise each of the first NumofIdols ranked members, up to ten, gets a sche_idol_1
	/// instance named "sche_idol_1/" plus its member number, so IDolNumberslist must hold at least
	/// that many entries.
	/// </summary>
	public void idol_spwan()
	{
		dummy[0].SetActive(false);
		dummy[1].SetActive(false);

		if (Tutorial_controll.Tutorial_N == 0)
		{
			int randomnumber = UnityEngine.Random.Range(0, 2);

			if (randomnumber == 0)
			{
				dummy[0].SetActive(true);
			}
			if (randomnumber == 1)
			{
				dummy[1].SetActive(true);
			}
		}

		// The folders are shifted according to group size, so a count of 2 moves both to (106,
		// 82); a count of 0 or above 10 leaves them where they are.
		if (Tutorial_controll.Tutorial_N != 0)
		{
			if (NumofIdols == 1 | NumofIdols == 3)
			{
				GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0f, 82f, 0f);
			}
			if (NumofIdols == 2)
			{
				GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106f, 82f, 0f);
				GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(106f, 82f, 0f);
			}
			if (NumofIdols == 5 | NumofIdols == 7 | NumofIdols == 9)
			{
				GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(106f, 35f, 0f);
				GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0f, 0f, 0f);
			}
			if (NumofIdols == 4 | NumofIdols == 6 | NumofIdols == 8 | NumofIdols == 10)
			{
				GameObject.Find("Idol_folder_2").GetComponent<Transform>().localPosition = new Vector3(0f, 35f, 0f);
				GameObject.Find("Idol_folder").GetComponent<Transform>().localPosition = new Vector3(0f, 0f, 0f);
			}
			// Ranks 5 to 9 go into Idol_folder_2 at height 244, alternating sides at x 210, -410,
			// 410, -610 and 610; each nested block runs only when the count reaches the next
			// number.
			if (NumofIdols >= 6)
			{
				// _child2 holds the prefab asset, whose local scale is copied onto the instance
				// _child after SetParent; both are statics of Main_controll and every spawn
				// overwrites them.
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				IdolNumbers = IDolNumberslist[5];
				Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
				Main_controll._child.transform.localPosition = new Vector3(210f, 244f, 0f);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
				if (NumofIdols >= 7)
				{

					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					IdolNumbers = IDolNumberslist[6];
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
					Main_controll._child.transform.localPosition = new Vector3(-410f, 244f, 0f);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
					if (NumofIdols >= 8)
					{

						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						IdolNumbers = IDolNumberslist[7];
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
						Main_controll._child.transform.localPosition = new Vector3(410f, 244f, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						if (NumofIdols >= 9)
						{

							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							IdolNumbers = IDolNumberslist[8];
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
							Main_controll._child.transform.localPosition = new Vector3(-610f, 244f, 0f);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
							if (NumofIdols >= 10)
							{

								Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
								Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
								IdolNumbers = IDolNumberslist[9];
								Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
								Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
								Main_controll._child.transform.localPosition = new Vector3(610f, 244f, 0f);
								Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
							}
						}
					}
				}
			}
			// Ranks 0 to 2 sit in Idol_folder at height 88 (x 0, -210, 210), and ranks 3 and 4 sit
			// in Idol_folder_2 at height 244 (x 0, -210). With 7 members, for example, ranks 0 to
			// 2 use Idol_folder and ranks 3 to 6 use Idol_folder_2.
			if (NumofIdols >= 1)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

				// When schedule_controll_2.solo_check is 1, the rank-0 figure is named from
				// choice_N_Idol_N at index what_week_int - 1 instead of from the top-ranked
				// member, so what_week_int must be at least 1.
				if (schedule_controll_2.solo_check == 1)
				{
					Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
				}
				else
				{
					IdolNumbers = IDolNumberslist[0];
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
				}

				Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
				Main_controll._child.transform.localPosition = new Vector3(0f, 88f, 0f);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
				if (NumofIdols >= 2)
				{

					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					IdolNumbers = IDolNumberslist[1];
					Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
					Main_controll._child.transform.localPosition = new Vector3(-210f, 88f, 0f);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
					if (NumofIdols >= 3)
					{

						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						IdolNumbers = IDolNumberslist[2];
						Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder").transform);
						Main_controll._child.transform.localPosition = new Vector3(210f, 88f, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						if (NumofIdols >= 4)
						{

							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							IdolNumbers = IDolNumberslist[3];
							Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
							Main_controll._child.transform.localPosition = new Vector3(0f, 244f, 0f);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
							if (NumofIdols >= 5)
							{

								Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
								Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
								IdolNumbers = IDolNumberslist[4];
								Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
								Main_controll._child.transform.SetParent(GameObject.Find("Idol_folder_2").transform);
								Main_controll._child.transform.localPosition = new Vector3(-210f, 244f, 0f);
								Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
							}
						}
					}
				}
			}
		}
		MainPlayerprefs.LoadingGage = 90f;
		GameObject.Find("Main_panel").GetComponent<MainPlayerprefs>().SettingLoadingBAR();
	}

	/// <summary>
	/// Places one fan at a random x in [-900, 900] and at a row height chosen from FanN: 0 to 10
	/// gives -300, each later band of ten lowers it by 70, and 51 to 70 gives -650. At FanN 71 no
	/// band matches, so randomY keeps its last value.
	/// </summary>
	public void fan_position()
	{
		randomX = UnityEngine.Random.Range(-900f, 900f);
		randomX = UnityEngine.Random.Range(-900f, 900f);

		if (FanN >= 0 && FanN <= 10)
		{
			randomY = -300f;
		}
		if (FanN > 10 && FanN <= 20)
		{
			randomY = -370f;
		}
		if (FanN > 20 && FanN <= 30)
		{
			randomY = -440f;
		}
		if (FanN > 30 && FanN <= 40)
		{
			randomY = -510f;
		}
		if (FanN > 40 && FanN <= 50)
		{
			randomY = -580f;
		}
		if (FanN > 50 && FanN <= 70)
		{
			randomY = -650f;
		}

		Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1_1");
		Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_fan_1_1"));
		Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
		Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

	}

	/// <summary>
	/// Each call runs every block whose bound FanN still meets after the earlier increments,
	/// spawning up to five fans. Tracing from 0, the five blocks raise it to 5; from 15, the blocks
	/// for 20, 30, 40 and 70 raise it to 19; above 40 only the last block runs, adding one fan per
	/// call.
	/// </summary>
	public void fan_plus_check()
	{
		if (FanN <= 10)
		{
			FanN += 1;
			fan_position();
		}
		if (FanN <= 20)
		{
			FanN += 1;
			fan_position();
		}
		if (FanN <= 30)
		{
			FanN += 1;
			fan_position();
		}
		if (FanN <= 40)
		{
			FanN += 1;
			fan_position();
		}
		if (FanN <= 70)
		{
			FanN += 1;
			fan_position();
		}

		// FanN ends at exactly 71 because the last block stops adding once FanN passes 70; every
		// Down_fan child then plays the same motion, and the repeating call is cancelled.
		if (FanN == 71)
		{
			foreach (Transform child in GameObject.Find("Down_fan").transform)
			{
				child.GetComponent<Animator>().Play("fan_motion_10");
			}
			CancelInvoke("fan_plus_check");
		}
	}
	/// <summary>
	/// The five light steps of 0.5 s each show the first light only, then the second only, then
	/// none, then both, then none; light_controll_5 restarts the chain, giving a 2.5 s cycle.
	/// </summary>
	public void light_controll_1()
	{
		light[0].SetActive(true);
		light[1].SetActive(false);
		Invoke("light_controll_2", 0.5f);
	}
	public void light_controll_2()
	{
		light[0].SetActive(false);
		light[1].SetActive(true);
		Invoke("light_controll_3", 0.5f);
	}
	public void light_controll_3()
	{
		light[0].SetActive(false);
		light[1].SetActive(false);
		Invoke("light_controll_4", 0.5f);
	}
	public void light_controll_4()
	{
		light[0].SetActive(true);
		light[1].SetActive(true);
		Invoke("light_controll_5", 0.5f);
	}
	public void light_controll_5()
	{
		light[0].SetActive(false);
		light[1].SetActive(false);
		Invoke("light_controll_1", 0.5f);
	}

	/// <summary>
	/// Runs when the title is tapped: it moves an existing event_get_hair(Clone) object if one is
	/// found, sets the camera colour, shows banner ads, applies the saved sound setting and then
	/// starts the main song.
	/// </summary>
	public void btn_tap_to_the_start()
	{
		GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
		if (GameObject.Find("event_get_hair(Clone)"))
		{
			GameObject.Find("event_get_hair(Clone)").GetComponent<RectTransform>().localPosition = new Vector3(-1244f, -626f, 0f);
		}

		GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = new Color32(255, 191, 15, 255);

		GameObject.Find("PlugInCONT").GetComponent<PlugIn_controller>().Show_BannerAds();

		// Sound setting 0 unmutes the four named audio sources at full volume, and 1 mutes them at
		// zero volume; the four sound_cont objects end up active whatever the setting.
		if (setting_controll.sound_int == 0)
		{
			Invoke("sound_on", 2f);

			sound_cont[0].SetActive(true);
			sound_cont[1].SetActive(true);
			sound_cont[2].SetActive(true);
			sound_cont[3].SetActive(true);

			GameObject.Find("BGM_cont").GetComponent<AudioSource>().volume = 1f;
			GameObject.Find("Effect_sound").GetComponent<AudioSource>().volume = 1f;
			GameObject.Find("Extra_sound").GetComponent<AudioSource>().volume = 1f;
			GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().volume = 1f;

			GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = false;
			GameObject.Find("Effect_sound").GetComponent<AudioSource>().mute = false;
			GameObject.Find("Extra_sound").GetComponent<AudioSource>().mute = false;
			GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().mute = false;

		}
		if (setting_controll.sound_int == 1)
		{
			sound_cont[0].SetActive(true);
			sound_cont[1].SetActive(true);
			sound_cont[2].SetActive(true);
			sound_cont[3].SetActive(true);
			GameObject.Find("BGM_cont").GetComponent<AudioSource>().volume = 0f;
			GameObject.Find("Effect_sound").GetComponent<AudioSource>().volume = 0f;
			GameObject.Find("Extra_sound").GetComponent<AudioSource>().volume = 0f;
			GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().volume = 0f;

			GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = true;
			GameObject.Find("Effect_sound").GetComponent<AudioSource>().mute = true;
			GameObject.Find("Extra_sound").GetComponent<AudioSource>().mute = true;
			GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().mute = true;
		}
		sound_cont[0].SetActive(true);
		sound_cont[1].SetActive(true);
		sound_cont[2].SetActive(true);
		sound_cont[3].SetActive(true);

		Event_controller.NoEventFalse();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();

		// Destroy is deferred to the end of the current frame, so the calls above still complete.
		Destroy(GameObject.Find("MAIN"));
	}
}
