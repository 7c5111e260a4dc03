/*
 * Each box stands for one trainee, identified by its game object name, which is split on '/' and
 * read at fields 1 and 2. On Start the box takes the language setting from PlayerPrefs and shows
 * or hides its special-trainee and selection markers. It then loads the trainee's name, hair and
 * clothes sprites from saved data, and picks a background from the fan count. A click either opens
 * a Trainee_window or, in selection modes 1 and 2, toggles the trainee in a list on
 * manage_Trainee. The static fields are shared by every box, so they hold whatever the last box to
 * run SetSpecailImg or SelectBtn wrote.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TraineeBox : MonoBehaviour
{
	public Text Name_t;

	public Image Head;

	public Image Clo;

	public Image Leg1;

	public Image Leg2;

	private GameObject TraineeMangeWin;

	public GameObject Special_Img;

	public GameObject RedLine;

	public GameObject DeleteLine;

	public static string[] Name_N;

	public Image RedCheck;

	private string[] name_N_pv;

	private string SpecialIdol_Numbers;

	public static string ThisTraineeNumbers;

	public static string ThisBoxname;

	public static string ThisTraineeNumbers_arrayN;

	public bool Selected;

	private string BasicHairID;

	private string BasicCloID;

	private string NewHairID;

	private string NewCloID;

	private string Fan_rate_str;

	private long Fan_rate;

	private char sp = '/';

	private void Start()
	{
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		text_controll.CustomProcess();
		SetSpecailImg();
		// This instance keeps its own copy of the split name because the static Name_N is
		// overwritten by every other box. SetIdolImg and InvenSetRankImg read it, so it must be
		// set before they run.
		name_N_pv = base.gameObject.name.Split(sp);
		SetIdolImg();
		InvenSetRankImg();
	}

	public void SetSpecailImg()
	{
		// The static field is rewritten here, so after all boxes start it holds the split name of
		// whichever box ran last.
		Name_N = base.gameObject.name.Split(sp);
		ThisBoxname = base.gameObject.name;
		SpecialIdol_Numbers = PlayerPrefs.GetString("SpecialIdol_Numbers");
		Trainee_window.SpecialIdol_Int = PlayerPrefs.GetInt("SpecialIdol_Int");
		// With no special trainee, no box shows the special markers, and the RedCheck mark appears
		// only in selection modes 1 and 2.
		if (Trainee_window.SpecialIdol_Int == 0)
		{
			Special_Img.SetActive(value: false);
			RedLine.SetActive(value: false);
			if (manage_Trainee.SelectExpultsion_b == 0)
			{
				RedCheck.gameObject.SetActive(value: false);
				DeleteLine.SetActive(value: false);
			}
			if (manage_Trainee.SelectExpultsion_b == 1 || manage_Trainee.SelectExpultsion_b == 2)
			{
				RedCheck.sprite = Resources.Load<Sprite>("icon_44");
				RedCheck.gameObject.SetActive(value: true);
				DeleteLine.SetActive(value: false);
			}
		}
		// For any SpecialIdol_Int other than 1, including 0 after the block above, the method ends
		// here. For values other than 0 and 1 the markers keep their prefab state.
		if (Trainee_window.SpecialIdol_Int != 1)
		{
			return;
		}
		if (manage_Trainee.SelectExpultsion_b == 0)
		{
			RedCheck.gameObject.SetActive(value: false);
			DeleteLine.SetActive(value: false);
		}
		if (manage_Trainee.SelectExpultsion_b == 1 || manage_Trainee.SelectExpultsion_b == 2)
		{
			RedCheck.sprite = Resources.Load<Sprite>("icon_44");
			RedCheck.gameObject.SetActive(value: true);
			DeleteLine.SetActive(value: false);
		}
		// The special trainee's markers override the selection mark set just above, so it shows no
		// RedCheck even in modes 1 and 2. This matches SelectBtn, which ignores clicks on it in
		// those modes.
		if (SpecialIdol_Numbers == Name_N[2])
		{
			Special_Img.SetActive(value: true);
			RedLine.SetActive(value: true);
			RedCheck.gameObject.SetActive(value: false);
			DeleteLine.SetActive(value: false);
		}
		if (SpecialIdol_Numbers != Name_N[2])
		{
			Special_Img.SetActive(value: false);
			RedLine.SetActive(value: false);
		}
	}

	public void SelectBtn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The tutorial branch and the Tutorial_N branch below are separate ifs, so one click can
		// run both.
		if (Trainee_select.MadeFirstGroup == 1 && TUTORIAL.Tuto_Step_N < 27)
		{
			Name_N = base.gameObject.name.Split(sp);
			ThisBoxname = base.gameObject.name;
			// These statics are assigned before the window is instantiated.
			ThisTraineeNumbers_arrayN = Name_N[1];
			ThisTraineeNumbers = Name_N[2];
			GameObject windowPrefab = (GameObject)Resources.Load("Prefab/MANAGE/Trainee_window");
			GameObject window = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/MANAGE/Trainee_window"));
			GameObject mainPanel = GameObject.Find("Main_panel");
			window.transform.SetParent(mainPanel.transform);
			// SetParent keeps the world transform by default, so the prefab's local x and y (with
			// z at 0) and its scale are copied back after parenting.
			window.transform.localPosition = new Vector3(windowPrefab.transform.localPosition.x, windowPrefab.transform.localPosition.y, 0f);
			window.transform.localScale = windowPrefab.transform.localScale;
			GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
		}
		if (Tutorial_controll.Tutorial_N != 0)
		{
			Name_N = base.gameObject.name.Split(sp);
			// Mode 0 opens the window. Mode 1 toggles the trainee in SelectExpultsion_list, and
			// mode 2 toggles it in SelectAbilityTransfer_list. Both modes skip the special
			// trainee.
			if (manage_Trainee.SelectExpultsion_b == 0)
			{
				ThisBoxname = base.gameObject.name;
				ThisTraineeNumbers_arrayN = Name_N[1];
				ThisTraineeNumbers = Name_N[2];
				GameObject windowPrefab2 = (GameObject)Resources.Load("Prefab/MANAGE/Trainee_window");
				GameObject window2 = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/MANAGE/Trainee_window"));
				GameObject mainPanel2 = GameObject.Find("Main_panel");
				window2.transform.SetParent(mainPanel2.transform);
				window2.transform.localPosition = new Vector3(windowPrefab2.transform.localPosition.x, windowPrefab2.transform.localPosition.y, 0f);
				window2.transform.localScale = windowPrefab2.transform.localScale;
			}
			if (manage_Trainee.SelectExpultsion_b == 1 && Name_N[2] != SpecialIdol_Numbers)
			{
				// Selected pairs each Add with a later Remove, so one box adds its number at most
				// once. Remove drops only the first matching entry.
				if (!Selected)
				{
					RedCheck.sprite = Resources.Load<Sprite>("icon_45");
					DeleteLine.SetActive(value: true);
					manage_Trainee.SelectExpultsion_list.Add(Name_N[2]);
					Selected = true;
				}
				else if (Selected)
				{
					RedCheck.sprite = Resources.Load<Sprite>("icon_44");
					DeleteLine.SetActive(value: false);
					manage_Trainee.SelectExpultsion_list.Remove(Name_N[2]);
					Selected = false;
				}
			}
			if (manage_Trainee.SelectExpultsion_b == 2 && Name_N[2] != SpecialIdol_Numbers)
			{
				if (!Selected)
				{
					RedCheck.sprite = Resources.Load<Sprite>("icon_45");
					DeleteLine.SetActive(value: true);
					manage_Trainee.SelectAbilityTransfer_list.Add(Name_N[2]);
					Selected = true;
					DebugExtension.DebugLog("Name_N[2]" + Name_N[2]);
				}
				else if (Selected)
				{
					RedCheck.sprite = Resources.Load<Sprite>("icon_44");
					DeleteLine.SetActive(value: false);
					manage_Trainee.SelectAbilityTransfer_list.Remove(Name_N[2]);
					Selected = false;
				}
			}
		}
	}

	public void SetIdolImg()
	{
		// lang_int values "1" to "9" each choose a name key suffix. Any other value leaves Name_t
		// unchanged.
		if (setting_controll.lang_int == "1")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_kr");
		}
		if (setting_controll.lang_int == "2")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_eng");
		}
		if (setting_controll.lang_int == "3")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_port");
		}
		if (setting_controll.lang_int == "4")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_jp");
		}
		if (setting_controll.lang_int == "5")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_ch");
		}
		if (setting_controll.lang_int == "6")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_ch_b");
		}
		if (setting_controll.lang_int == "7")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_tl");
		}
		if (setting_controll.lang_int == "8")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_ind");
		}
		if (setting_controll.lang_int == "9")
		{
			Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N_pv[2] + "_name_esp");
		}
		// Field 2 must be an integer string (int.Parse throws otherwise) and a valid index into
		// the BCD_Basic arrays.
		int traineeIndex = int.Parse(name_N_pv[2]);
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair[traineeIndex];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo[traineeIndex];
		NewHairID = PlayerPrefs.GetString("NewHair" + name_N_pv[2]);
		NewCloID = PlayerPrefs.GetString("NewClo" + name_N_pv[2]);
		string idolHairID = PlayerPrefs.GetString("IdolHair" + name_N_pv[2]);
		string idolCloID = PlayerPrefs.GetString("IdolClo" + name_N_pv[2]);
		// When the saved IdolHair equals the basic ID, the trainee sprite is used. For example,
		// basic "3" gives "Character/Trains/Train_hair/3_b". Otherwise the idol sprite is keyed by
		// NewHair, not by IdolHair.
		if (BasicHairID == idolHairID)
		{
			Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
		}
		else
		{
			Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
		}
		// Clothes follow the same rule as hair, and both leg images get the same "_d" sprite.
		if (BasicCloID == idolCloID)
		{
			Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
		}
		else
		{
			Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}
	}

	public void InvenSetRankImg()
	{
		// The fan count is stored as a string, parsed as a float in the current culture, then
		// truncated toward zero. For example, "1500.7" becomes 1500 and falls in the second band.
		// Float precision means large counts are rounded before the band checks.
		Fan_rate_str = PlayerPrefs.GetString("Char_N_" + name_N_pv[2] + "_fan");
		float fanValue = float.Parse(Fan_rate_str);
		Fan_rate = (long)fanValue;
		// The bands are contiguous half-open ranges, so exactly one branch runs, and negative
		// counts fall into this first one. The lower five bands disable the Animator and set a
		// fixed sprite. The upper three enable it with a controller.
		if (Fan_rate < 1000)
		{
			GetComponent<Animator>().enabled = false;
			GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_f");
		}
		if (Fan_rate >= 1000 && Fan_rate < 30000)
		{
			GetComponent<Animator>().enabled = false;
			GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_d");
		}
		if (Fan_rate >= 30000 && Fan_rate < 200000)
		{
			GetComponent<Animator>().enabled = false;
			GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_c");
		}
		if (Fan_rate >= 200000 && Fan_rate < 3000000)
		{
			GetComponent<Animator>().enabled = false;
			GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_b");
		}
		if (Fan_rate >= 3000000 && Fan_rate < 20000000)
		{
			GetComponent<Animator>().enabled = false;
			GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_a");
		}
		if (Fan_rate >= 20000000 && Fan_rate < 200000000)
		{
			GetComponent<Animator>().enabled = true;
			GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
		}
		if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
		{
			GetComponent<Animator>().enabled = true;
			GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
		}
		if (Fan_rate >= 2000000000)
		{
			GetComponent<Animator>().enabled = true;
			GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
		}
	}
}
