/*
 * Drives the album topic picker: it shows the names of unlocked topics and records the one chosen
 * for the producing screen. Start syncs the language code, reapplies fonts and calls change_lang,
 * which loads 40 topic names from the shared text table and labels each unlocked slot. Each
 * topic_select_ handler sets Btn_N, and ConceptBtn checks the press against the tutorial step and
 * concept_count. playerpref_controll then saves the choice, refreshes the producing panel and
 * closes this one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class topic_pick_controll : MonoBehaviour
{
	public static int topic_select_N;

	public Text[] topic_text;

	public Text album_topic_text;

	public Text discovery_text;

	public static int concept_count;

	public static int[] topic_N = new int[40];

	public static GameObject _parent;

	public static GameObject _child;

	public static GameObject _child2;

	private int BtnTopic_N;

	private int Btn_N;

	public static bool TopicSelected;

	private producing_text _producing_text;

	/// <summary>
	/// Indexed by topic id 0 to 39. OpenedTopic_N maps each on-screen slot to one of these ids.
	/// </summary>
	private string[] TopicName = new string[40];

	private int[] OpenedTopic_N = new int[40];

	private List<int> TopicCheckList = new List<int>();

	private void Start()
	{
		// Records this panel's object name as the current one. playerpref_controll and btn_exit
		// switch it back to the producing panel.
		Main_controll.GameOBJ_name = ((Object)base.gameObject).name;
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		change_lang();
	}

	public void change_lang()
	{
		album_topic_text.text = $"{(string)text_controll.data[216][setting_controll.lang_int]}";
		for (int i = 0; i < 40; i++)
		{
			// Topic names take 40 consecutive rows, 174 to 213, so topic id 0 reads row 174 and id
			// 39 reads row 213.
			TopicName[i] = (string)text_controll.data[i + 174][setting_controll.lang_int];
		}
		// Defaults to 4 unlocked slots. A slot with no TopicList_ key keeps its previous label and
		// OpenedTopic_N entry, which is 0 on a fresh component. Stored ids must be in 0 to 39, and
		// concept_count must not exceed the length of topic_text.
		concept_count = PlayerPrefs.GetInt("concept_count", 4);
		for (int j = 0; j < concept_count; j++)
		{
			if (PlayerPrefs.HasKey("TopicList_" + j))
			{
				OpenedTopic_N[j] = PlayerPrefs.GetInt("TopicList_" + j);
				topic_text[j].text = TopicName[OpenedTopic_N[j]];
			}
		}
		// For example, with 6 unlocked topics this shows the row 215 label followed by " : 6/40".
		discovery_text.text = $"{(string)text_controll.data[215][setting_controll.lang_int]} : {concept_count}/40";
	}

	public void CheckTopics()
	{
		// TopicCheckList persists across calls, and Contains skips ids already added. Repeated
		// calls, or two slots with the same id, therefore add each id only once.
		for (int i = 0; i < concept_count; i++)
		{
			DebugExtension.DebugLog(TopicCheckList.Count);
			if (!TopicCheckList.Contains(OpenedTopic_N[i]))
			{
				TopicCheckList.Add(OpenedTopic_N[i]);
			}
		}
	}

	public void ConceptBtn()
	{
		// During tutorial step 0 only the first slot is accepted, and the tutorial arrow moves to
		// a fixed spot. Outside the tutorial, any slot below concept_count is accepted. A rejected
		// press leaves topic_select_N unchanged.
		if (Tutorial_controll.Tutorial_N == 0 && Btn_N == 0)
		{
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-241f, 257f, 0f);
			topic_select_N = OpenedTopic_N[Btn_N];
			TopicSelected = true;
		}
		if (Tutorial_controll.Tutorial_N != 0 && Btn_N < concept_count)
		{
			topic_select_N = OpenedTopic_N[Btn_N];
			TopicSelected = true;
		}
	}

	public void topic_select_0()
	{
		Btn_N = 0;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_1()
	{
		Btn_N = 1;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_2()
	{
		Btn_N = 2;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_3()
	{
		Btn_N = 3;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_4()
	{
		Btn_N = 4;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_5()
	{
		Btn_N = 5;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_6()
	{
		Btn_N = 6;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_7()
	{
		Btn_N = 7;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_8()
	{
		Btn_N = 8;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_9()
	{
		Btn_N = 9;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_10()
	{
		Btn_N = 10;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_11()
	{
		Btn_N = 11;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_12()
	{
		Btn_N = 12;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_13()
	{
		Btn_N = 13;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_14()
	{
		Btn_N = 14;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_15()
	{
		Btn_N = 15;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_16()
	{
		Btn_N = 16;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_17()
	{
		Btn_N = 17;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_18()
	{
		Btn_N = 18;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_19()
	{
		Btn_N = 19;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_20()
	{
		Btn_N = 20;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_21()
	{
		Btn_N = 21;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_22()
	{
		Btn_N = 22;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_23()
	{
		Btn_N = 23;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_24()
	{
		Btn_N = 24;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_25()
	{
		Btn_N = 25;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_26()
	{
		Btn_N = 26;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_27()
	{
		Btn_N = 27;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_28()
	{
		Btn_N = 28;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_29()
	{
		Btn_N = 29;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_30()
	{
		Btn_N = 30;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_31()
	{
		Btn_N = 31;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_32()
	{
		Btn_N = 32;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_33()
	{
		Btn_N = 33;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_34()
	{
		Btn_N = 34;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_35()
	{
		Btn_N = 35;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_36()
	{
		Btn_N = 36;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_37()
	{
		Btn_N = 37;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_38()
	{
		Btn_N = 38;
		ConceptBtn();
		playerpref_controll();
	}

	public void topic_select_39()
	{
		Btn_N = 39;
		ConceptBtn();
		playerpref_controll();
	}

	public void playerpref_controll()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Saves the static topic_select_N, which after a rejected press is still the last accepted
		// choice.
		PlayerPrefs.SetInt("topic_select_N", topic_select_N);
		_producing_text = GameObject.Find("PRODUCING(Clone)").GetComponent<producing_text>();
		// Re-runs the producing panel's Start and SetTopic_t so it shows the saved choice. An
		// object named PRODUCING(Clone) must exist, or GameObject.Find returns null and this call
		// throws.
		_producing_text.Start();
		_producing_text.SetTopic_t();
		if (Tutorial_controll.Tutorial_N == 0 && Btn_N == 0)
		{
			Main_controll.GameOBJ_name = "PRODUCING(Clone)";
			if ((Object)GameObject.Find("Gray_panel"))
			{
				// As the first sibling under the tutorial object, the gray panel is drawn behind
				// that object's other children.
				GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
				GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
			}
			// This local hides the static _child field of the same name.
			GameObject _child = GameObject.Find("TUTORIAL(Clone)");
			if (!(Object)GameObject.Find("TUTO_pro_COOL(Clone)"))
			{
				GameObject val = (GameObject)(object)Resources.Load("Prefab/TUTORIAL/TUTO_pro_COOL");
				GameObject obj = (GameObject)(object)Object.Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_pro_COOL"));
				obj.transform.SetParent(_child.transform);
				obj.transform.localPosition = new Vector3(-240f, 105f, 0f);
				// SetParent keeps the world transform by default, which can change the local
				// scale, so the prefab's own scale is copied back.
				obj.transform.localScale = val.transform.localScale;
			}
			Object.Destroy(GameObject.Find("TOPIC(Clone)"));
		}
		if (Tutorial_controll.Tutorial_N != 0 && Btn_N < concept_count)
		{
			Main_controll.GameOBJ_name = "PRODUCING(Clone)";
			Object.Destroy(GameObject.Find("TOPIC(Clone)"));
		}
	}

	public void btn_exit()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// At tutorial step 0 the close button only plays the sound, and the picker stays open.
		if (Tutorial_controll.Tutorial_N != 0)
		{
			Main_controll.GameOBJ_name = "PRODUCING(Clone)";
			Object.Destroy(GameObject.Find("TOPIC(Clone)"));
		}
	}
}
