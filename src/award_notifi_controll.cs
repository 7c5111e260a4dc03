/*
 * Drives a three-stage award prompt over the schedule screen. The stage lives in
 * schedule_controll_2.award_check and is saved in PlayerPrefs. Start reloads the language and the
 * manager's hair, localizes the decline label, then shows one button set and message per stage: 0
 * offers going or declining, 1 shows a rank-based reaction through motion_check, and 2 shows the
 * trophy outcome. btn_go saves stage 1 and calls pre_award_2, btn_go2 saves stage 2 and reruns the
 * pre_award object, and BTN_go_btn2_5 then btn_go3 finish at the SCHE_RESULT prefab with the week
 * set to 5. Declining waits two seconds before opening the same prefab.
 */
using System;
using System.Text;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class award_notifi_controll : MonoBehaviour
{
	private void Start()
	{
		// The camera background is forced to opaque black.
		GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = new Color32(0, 0, 0, 255);
		// lang_int is a string, used both to pick the decline label and as the inner key of every
		// text_controll.data lookup below.
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");
		// The sprite path ends in the manager index, so manager_N 3 loads
		// "Character/Manager/manager_hair_3".
		this.m_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
		// Only "1" through "6" set the decline label; any other value leaves its text unchanged.
		if (setting_controll.lang_int == "1")
		{
			this.dont_go_text.text = string.Format("안 갈래요", new object[0]);
		}
		if (setting_controll.lang_int == "2")
		{
			this.dont_go_text.text = string.Format("Not going", new object[0]);
		}
		if (setting_controll.lang_int == "3")
		{
			this.dont_go_text.text = string.Format("Não vai", new object[0]);
		}
		if (setting_controll.lang_int == "4")
		{
			this.dont_go_text.text = string.Format("行きません", new object[0]);
		}
		if (setting_controll.lang_int == "5")
		{
			this.dont_go_text.text = string.Format("不去吗", new object[0]);
		}
		if (setting_controll.lang_int == "6")
		{
			this.dont_go_text.text = string.Format("不去嗎", new object[0]);
		}
		// The saved stage takes precedence, and the current static value is only the default. With
		// no saved key and award_check at 0, the stage stays 0.
		schedule_controll_2.award_check = PlayerPrefs.GetInt("award_check", schedule_controll_2.award_check);
		// Stage 0 is the only stage that shows the decline option alongside the first go button.
		if (schedule_controll_2.award_check == 0)
		{
			this.dont_go.SetActive(true);
			this.go_btn1.SetActive(true);
			this.go_btn2.SetActive(false);
			this.go_btn3.SetActive(false);
			this.go_btn2_5.SetActive(false);
			this.content_text.text = string.Format("{0}", text_controll.data[0x30E][setting_controll.lang_int]);
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
		}
		// Stage 1 sets a default animator, but motion_check then replaces both the animator and
		// the message according to rank.
		if (schedule_controll_2.award_check == 1)
		{
			this.dont_go.SetActive(false);
			this.go_btn1.SetActive(false);
			this.go_btn2.SetActive(true);
			this.go_btn3.SetActive(false);
			this.go_btn2_5.SetActive(false);
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
			this.motion_check();
		}
		// Stage 2 shows the message for the trophy result, with go_btn2_5 leading to the closing
		// step.
		if (schedule_controll_2.award_check == 2)
		{
			this.dont_go.SetActive(false);
			this.go_btn1.SetActive(false);
			this.go_btn2.SetActive(false);
			this.go_btn2_5.SetActive(true);
			this.go_btn3.SetActive(false);
			UnityEngine.Object.Destroy(GameObject.Find("FX_WaterSplatter"));
			// A positive trophy count gives a two-line message; zero or less gives a single line.
			if (talk_box_talk_controll.trophy_get_int > 0)
			{
				this.content_text.text = string.Format("{0}\n{1}", text_controll.data[0x339][setting_controll.lang_int], text_controll.data[0x33A][setting_controll.lang_int]);
			}
			else
			{
				this.content_text.text = string.Format("{0}", text_controll.data[0x33D][setting_controll.lang_int]);
			}
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
		}
		// These two labels are set on every run, even if award_check matches none of the three
		// stages.
		this.manager_text.text = string.Format("{0}", text_controll.data[0x14A][setting_controll.lang_int]);
		this.go_Text.text = string.Format("{0}", text_controll.data[0x67][setting_controll.lang_int]);
	}

	/// <summary>
	/// Second step of stage 2: the message puts the saved group name between two text entries, and
	/// only go_btn3 stays visible.
	/// </summary>
	public void BTN_go_btn2_5()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The group name is keyed by group index, so NowGroup_N 2 reads "GroupName_2".
		string @string = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
		this.content_text.text = string.Format("{0}\n{1}{2}", text_controll.data[0x33B][setting_controll.lang_int], @string, text_controll.data[0x33C][setting_controll.lang_int]);
		this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
		this.go_btn1.SetActive(false);
		this.go_btn2.SetActive(false);
		this.go_btn2_5.SetActive(false);
		this.go_btn3.SetActive(true);
	}

	/// <summary>
	/// Ranks below 200000 use sche_fan_3 with entry 0x310, and ranks from 200000 up use sche_idol_1
	/// with entry 0x30F. For example, 150000 takes the fan branch. A negative rank matches no band
	/// and leaves the animator and text as Start set them.
	/// </summary>
	public void motion_check()
	{
		if (0L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000L)
		{
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
			this.content_text.text = string.Format("{0}", text_controll.data[0x310][setting_controll.lang_int]);
		}
		if (1000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 30000L)
		{
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
			this.content_text.text = string.Format("{0}", text_controll.data[0x310][setting_controll.lang_int]);
		}
		if (30000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 200000L)
		{
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_3");
			this.content_text.text = string.Format("{0}", text_controll.data[0x310][setting_controll.lang_int]);
		}
		if (200000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 3000000L)
		{
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_1");
			this.content_text.text = string.Format("{0}", text_controll.data[0x30F][setting_controll.lang_int]);
		}
		if (3000000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 20000000L)
		{
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_1");
			this.content_text.text = string.Format("{0}", text_controll.data[0x30F][setting_controll.lang_int]);
		}
		if (20000000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 200000000L)
		{
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_1");
			this.content_text.text = string.Format("{0}", text_controll.data[0x30F][setting_controll.lang_int]);
		}
		if (200000000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 2000000000L)
		{
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_1");
			this.content_text.text = string.Format("{0}", text_controll.data[0x30F][setting_controll.lang_int]);
		}
		if (schedule_controll.test_tatal_rank >= 2000000000L)
		{
			this.manager.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_1");
			this.content_text.text = string.Format("{0}", text_controll.data[0x30F][setting_controll.lang_int]);
		}
	}

	public void btn_go()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().award();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// what_week_int is 1-based, so week 1 writes choice 34 into index 0.
		schedule_controll.choice_N[schedule_controll.what_week_int - 1] = 34;
		sche_notifi_controll.suc_fail_N = 0;
		talk_box_controll.result_talk_N = 0;
		sche_notifi_controll.destory_prefab();
		// The static calls run before the stage is saved as 1 and this prompt is destroyed.
		schedule_controll_2.pre_award_2();
		schedule_controll_2.award_check = 1;
		// Saving the stage lets a later Start open directly in stage 1.
		PlayerPrefs.SetInt("award_check", schedule_controll_2.award_check);
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void btn_go2()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		schedule_controll_2.award_check = 2;
		PlayerPrefs.SetInt("award_check", schedule_controll_2.award_check);
		// pre_award's Start is called directly so it runs again with award_check already 2. This
		// needs an object named "pre_award(Clone)" in the scene.
		GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().Start();
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void btn_go3()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The week is moved to 5 and saved, and the saved rank_award_int is reset to 0.
		schedule_controll.what_week_int = 5;
		PlayerPrefs.SetInt("what_week_int", schedule_controll.what_week_int);
		PlayerPrefs.SetInt("rank_award_int", 0);
		// The prefab asset is kept in _child2 so the instance can copy the asset's local position
		// and scale after SetParent, which keeps world position by default.
		Main_controll._child2 = (Resources.Load("Prefab/SCHE_RESULT") as GameObject);
		Main_controll._child = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/SCHE_RESULT")) as GameObject);
		Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		// This path removes the black panel clone, while the decline path removes the SCHEDULE
		// clone instead.
		UnityEngine.Object.Destroy(GameObject.Find("black_panel(Clone)"));
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void btn_dont_go()
	{
		// The delayed call finds btn_dont_go_2 by its name string, so renaming that method breaks
		// the decline path.
		base.Invoke("btn_dont_go_2", 2f);
		// Both buttons are disabled so they can't be pressed again during the two-second wait.
		GameObject.Find("Button_1").GetComponent<Button>().enabled = false;
		GameObject.Find("dontgo").GetComponent<Button>().enabled = false;
		this.content_text.text = string.Format("..........", new object[0]);
	}

	public void btn_dont_go_2()
	{
		Main_controll._child2 = (Resources.Load("Prefab/SCHE_RESULT") as GameObject);
		Main_controll._child = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/SCHE_RESULT")) as GameObject);
		Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		// Declining closes the schedule screen itself and leaves award_check unchanged.
		UnityEngine.Object.Destroy(GameObject.Find("SCHEDULE(Clone)"));
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public Text manager_text;

	public Text content_text;

	public Text go_Text;

	public Text dont_go_text;

	/// <summary>
	/// Its Animator controller is swapped by Start, motion_check and BTN_go_btn2_5.
	/// </summary>
	public GameObject manager;

	public GameObject dont_go;

	public GameObject m_hair;

	public GameObject go_btn1;

	public GameObject go_btn2;

	public GameObject go_btn2_5;

	public GameObject go_btn3;
}
