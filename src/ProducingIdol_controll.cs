/*
 * Builds the idol-selection screen for album production. On Start it clears the shared teacher
 * budgets and bonuses, creates one card per idol of the current group with a background chosen by
 * fan count, caches each idol's stat strings and records which idol holds the top score in each
 * skill. The select-all button toggles every card, fills ProduceIdolNumbers and NumofProduce, and
 * sums the chosen idols' stats into Producing_controll's static scores before calling its
 * abilty_sco_Controll. Much of the state is static and shared with Producing_controll and the
 * teacher classes, and instance fields carry values between parameterless helpers, so those
 * helpers depend on call order.
 */
using System.Collections.Generic; 
using UnityEngine;
using UnityEngine.UI;

public class ProducingIdol_controll : MonoBehaviour
{
	//부모 이름
	public GameObject Idol_Parent;

	// IdolMembers Instantiate 1 var
	public string[] ProduceIdolNumbers;
	/// <summary>
	/// Count of idols currently chosen; LoadData and GetFan read only the first NumofProduce slots
	/// of their arrays.
	/// </summary>
	public static int NumofProduce;
	public GameObject[] Idols;
	public static Producing_controll _Producing_controll;
	public static bool OpenProduce;
	
	//private var
	private int NumofIdols;
	/// <summary>
	/// Stat strings per idol, indexed like setIdolsinOffice.Idol_Numbers and filled by GetData;
	/// each array has ten slots, so the group must hold at most ten idols.
	/// </summary>
	private string[] sing, dance, write, comp, cool, cute, pretty, sexy, fan;
	/// <summary>
	/// IdolIndex and IdolNumbers are loop state set by Instant and read by InstantIdolMembers and
	/// GetData, which take no parameters.
	/// </summary>
	private int IdolIndex;
	private string IdolNumbers;
	private GameObject Idol_obj;

	//IdolMembers Instantiate -2 var
	private GameObject Idol_obj_r;
	/// <summary>
	/// Origin of the card grid, reset for every card; see IdolLine_1 and IdolLine_2.
	/// </summary>
	private float Position_x, Position_y;

	//Rank_match
	private string Fan_rate_str;
	private long Fan_rate;

	//Set All member
	public Sprite[] checkImg;
	public Image AllSelectBtn;

	//teacher Instantiate 1 var
	public GameObject LyricT_p, CompT_p, VocalT_p, DanceT_p;

	//-teacher Instantiate -2 var
	private GameObject Teacher, Teacher_r;
	/// <summary>
	/// Left edge for teacher cards: the chosen teacher sits at this x, and the five teacher choices
	/// sit at Pst_x + 541 * i.
	/// </summary>
	private float Pst_x = -1342;
	
	//find best member
	public static List<long> BestVocal_list, BestDancer_list, BestWriter_list, BestComposer_list;
	public static string BestVocal_Number, BestDancer_Number;
	public static string BestWriter_Number, BestComposer_Number;

	//Lyric  Preview
	public static int lyricT_N;

	//Inventory
	public Inventory _Inventroy;
	
	/// <summary>
	/// Sum of the selected idols' fan counts, written by GetFan.
	/// </summary>
	public static long ProducingFan;
	
	// Preview
	private GameObject pro_arrow, pro_arrow_r;
	private GameObject parent;

	void Start ()
	{
		OpenProduce = false;
		// Producing_controll must be on the same GameObject; SeleceAllBtn and LoadData use this
		// static reference to refresh the ability display.
		_Producing_controll = GetComponent<Producing_controll>();
		// Member count is stored per group; PlayerPrefs returns 0 for a missing key, and in that
		// case no cards are made.
		NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		Idols = new GameObject[NumofIdols];
		ProduceIdolNumbers = new string[10];
		sing = new string[10];
		dance = new string[10];
		write = new string[10];
		comp = new string[10];
		
		cool = new string[10];
		cute = new string[10];
		pretty = new string[10];
		sexy = new string[10];
		
		fan = new string[10];
		
		// checkImg[0] means not all are selected; SeleceAllBtn compares against this sprite to
		// decide which way to toggle.
		AllSelectBtn.sprite = checkImg[0];
		
		// Shared totals are cleared before any card is built. FindBestMember reads PlayerPrefs
		// itself rather than the cached arrays.
		SetPointZero();
		Instant();
		FindBestMember();
	}

	/// <summary>
	/// Copies the nine stored stat strings of idol IdolNumbers into slot IdolIndex, so both fields
	/// must already be set, as Instant does. The values stay strings here and are parsed only when
	/// LoadData sums them.
	/// </summary>
	public void GetData()
	{
		sing[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_sing");
		dance[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_dance");
		write[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_write");
		comp[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_comp");
		
		fan[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_fan");
		
		cool[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_cool");
		cute[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_cute");
		pretty[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_pretty");
		sexy[IdolIndex] = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_sexy");
	}

	/// <summary>
	/// Clears the shared teacher counts, the total budget and the ten per-slot budget and bonus
	/// entries of the four teacher classes, so a new production starts from zero.
	/// </summary>
	public void SetPointZero()
	{
		NumofProduce = 0;
		Producing_controll.budget_total = 0;
		Producing_controll.NumofVocalT = 0;
		Producing_controll.NumofDanceT = 0;
		Producing_controll.NumofLyricT = 0;
		Producing_controll.NumofCompT = 0;
		for (int i = 0; i < 10; i++)
		{
			produce_LyricT.Budget_Lyric[i] = 0;
			produce_LyricT.Plus_Lyric[i] = 0;
			
			produce_VocalT.Budget_Vocal[i] = 0;
			produce_VocalT.Plus_Vocal[i] = 0;
			
			produce_DanceT.Budget_Dance[i] = 0;
			produce_DanceT.Plus_Dance[i] = 0;
			
			produce_CompT.Budget_Comp[i] = 0;
			produce_CompT.Plus_Comp[i] = 0;
		}
	}

	/// <summary>
	/// Walks the group's idols in order, setting IdolIndex and IdolNumbers before each helper call,
	/// because InstantIdolMembers and GetData read those fields.
	/// </summary>
	public void Instant()
	{
		//전체 생성
		for (IdolIndex = 0; IdolIndex < NumofIdols; IdolIndex++)
		{
			IdolNumbers = setIdolsinOffice.Idol_Numbers[IdolIndex];
			InstantIdolMembers();
			GetData();
		}
	}

	public void InstantIdolMembers()
	{
		//상수 초기화
		Idol_obj_r = (GameObject)Resources.Load("Prefab/PRODUCING/Produce_member");
		//생성
		Idol_obj = Instantiate(Resources.Load("Prefab/PRODUCING/Produce_member")) as GameObject;
		Idol_obj.name = "IdolMember/" + IdolIndex + "/" + IdolNumbers;
		//Set Parent
		Idol_obj.transform.SetParent(Idol_Parent.transform);
		//초기값
		Position_x = -673f;
		Position_y = 255;
		Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
		
		// Five cards fit in a row, spaced 340 apart. Index 3 lands at x = -673 + 1020 = 347 on the
		// top row, and index 6 lands at x = -333 on the second row.
		if (IdolIndex < 5)
		{
			IdolLine_1();
		}
		if (IdolIndex >= 5)
		{
			IdolLine_2();
		}

		Idols[IdolIndex] = Idol_obj;
		
		// Fan setting
		Fan_rate_str = PlayerPrefs.GetString("Char_N_" + IdolNumbers + "_fan");
		// The fan value is stored as text and may hold a fraction. It is parsed as a float and
		// truncated, so 1500.7 gives 1500, which falls in the 1000 to 29999 tier.
		float f = float.Parse(Fan_rate_str);
		Fan_rate = (long)f;
		SetRankImg();
	}

	/// <summary>
	/// Picks the card background from Fan_rate, which the caller must set first. Below 20,000,000 a
	/// static sprite is shown with the Animator off; from there up an animated controller is
	/// assigned instead. The ranges don't overlap, so exactly one branch runs: 45,000 fans selects
	/// _70_c, and a negative value falls in the lowest tier.
	/// </summary>
	public void SetRankImg()
	{
		if (Fan_rate < 1000)
		{
			Idol_obj.GetComponent<Animator>().enabled = false;
			Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_f");
		}

		if (Fan_rate >= 1000 && Fan_rate < 30000)
		{
			Idol_obj.GetComponent<Animator>().enabled = false;
			Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_d");
		}
		if (Fan_rate >= 30000 && Fan_rate < 200000)
		{
			Idol_obj.GetComponent<Animator>().enabled = false;
			Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_c");
		}
		if (Fan_rate >= 200000 && Fan_rate < 3000000)
		{
			Idol_obj.GetComponent<Animator>().enabled = false;
			Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_b");
		}
		if (Fan_rate >= 3000000 && Fan_rate < 20000000)
		{
			Idol_obj.GetComponent<Animator>().enabled = false;
			Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_a");
		}
		if (Fan_rate >= 20000000 && Fan_rate < 200000000)
		{
			Idol_obj.GetComponent<Animator>().enabled = true;
			Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
		}
		if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
		{
			Idol_obj.GetComponent<Animator>().enabled = true;
			Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
		}
		if (Fan_rate >= 2000000000)
		{
			Idol_obj.GetComponent<Animator>().enabled = true;
			Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
		}
	}
	
	/// <summary>
	/// Top row: x steps by 340 from -673 for indices 0 to 4.
	/// </summary>
	public void IdolLine_1()
	{
		Idol_obj.transform.localPosition = new Vector3(Position_x + 340f * IdolIndex , Position_y,0);
	}
	/// <summary>
	/// Second row: indices 5 to 9 reuse the top row's x steps, 435 units lower.
	/// </summary>
	public void IdolLine_2()
	{
		Idol_obj.transform.localPosition = new Vector3(Position_x + 340f * (IdolIndex-5), Position_y - 435,0);
	}

	/// <summary>
	/// Toggles selection of all idols, judged by the current sprite of AllSelectBtn rather than a
	/// stored flag. A sprite that matches neither checkImg entry does nothing beyond playing the
	/// sound and setting OpenProduce.
	/// </summary>
	public void SeleceAllBtn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll> ().btn_1();
		if (!OpenProduce)
		{
			OpenProduce = true;
		}
		
		if (AllSelectBtn.sprite == checkImg[0])
		{
			// all selected
			NumofProduce = 0;

			// The totals are zeroed before LoadData because LoadData adds onto them.
			Producing_controll.vocal_Sco = 0;
			Producing_controll.dance_Sco = 0;
			Producing_controll.lyr_Sco = 0;
			Producing_controll.com_Sco = 0;

			Producing_controll.COOL_Sco = 0;
			Producing_controll.CUTE_Sco = 0;
			Producing_controll.PRETTY_Sco = 0;
			Producing_controll.SEXY_Sco = 0;

			// Each pass makes a new arrow, and the SetPosition call then moves it, because the
			// SetPosition_* methods act on the pro_arrow field that InstantArrowUnder just set.
			// The flag value 0 here, against 1 in the deselect branch, is the only difference
			// between the two arrow loops.
			for (int i = 0; i < 4; i++)
			{
				Pro_Arrow_down.Arrow_plusminus_down = 0;
				InstantArrowUnder();
				if (i == 0)
				{
					SetPosition_cool();
				}
				if (i == 1)
				{
					SetPosition_cute();
				}
				if (i == 2)
				{
					SetPosition_pretty();
				}
				if (i == 3)
				{
					SetPosition_sexy();
				}
			}
			
			AllSelectBtn.sprite = checkImg[1];
			for (int i = 0; i < Idols.Length; i++)
			{
				// Slot i of ProduceIdolNumbers gets the same idol number that filled slot i of the
				// stat arrays in Instant, so LoadData's index i refers to one idol in both.
				string ssss = setIdolsinOffice.Idol_Numbers[i];
				if (Idols[i] != null)
				{
					foreach (Transform t in Idols[i].transform)
					{
						if (t.gameObject.name == "check")
						{
							t.gameObject.GetComponent<Image>().sprite = checkImg[1];
						}

					}

					Idols[i].GetComponent<produce_member>().RedLine.SetActive(true);
				}
				if (ssss != null)
				{
					ProduceIdolNumbers[i] = ssss;
					NumofProduce += 1;
				}
			}
			// Sums the selected idols' stats and refreshes the ability display through
			// Producing_controll.
			LoadData();
		}
		else if (AllSelectBtn.sprite == checkImg[1])
		{
			//all not selceted
			AllSelectBtn.sprite = checkImg[0];
			for(int i =0;i<Idols.Length;i++)
			{
				if (Idols[i] != null)
				{
					foreach (Transform t in Idols[i].transform)
					{
						if (t.gameObject.name == "check")
						{
							t.gameObject.GetComponent<Image>().sprite = checkImg[0];
						}
					}

					Idols[i].GetComponent<produce_member>().RedLine.SetActive(false);
					
				}
				ProduceIdolNumbers[i] = null;
			}

			NumofProduce = 0;

			Producing_controll.vocal_Sco = 0;
			Producing_controll.dance_Sco = 0;
			Producing_controll.lyr_Sco = 0;
			Producing_controll.com_Sco = 0;
			
			Producing_controll.COOL_Sco = 0;
			Producing_controll.CUTE_Sco = 0;
			Producing_controll.PRETTY_Sco = 0;
			Producing_controll.SEXY_Sco = 0;
			
			// All scores are zero here and no LoadData call follows, so the display is refreshed
			// directly.
			_Producing_controll.abilty_sco_Controll();

			for (int i = 0; i < 4; i++)
			{
				Pro_Arrow_down.Arrow_plusminus_down = 1;
				InstantArrowUnder();
				if (i == 0)
				{
					SetPosition_cool();
				}
				if (i == 1)
				{
					SetPosition_cute();
				}
				if (i == 2)
				{
					SetPosition_pretty();
				}
				if (i == 3)
				{
					SetPosition_sexy();
				}
			}
		}
	}

	/// <summary>
	/// Adds the stats in slots 0 to NumofProduce-1 onto the Producing_controll totals, skills as
	/// long and looks as int, then refreshes the display. Each string must parse as an integer, or
	/// Parse throws. For example, two idols with sing values 120 and 80 raise vocal_Sco by 200.
	/// </summary>
	public void LoadData()
	{
		for (int i = 0; i < NumofProduce; i++)
		{
			Producing_controll.vocal_Sco += long.Parse(sing[i]);
			Producing_controll.dance_Sco += long.Parse(dance[i]);
			Producing_controll.lyr_Sco += long.Parse(write[i]);
			Producing_controll.com_Sco += long.Parse(comp[i]);
			
			
			Producing_controll.COOL_Sco +=  int.Parse(cool[i]);
			Producing_controll.CUTE_Sco +=  int.Parse(cute[i]);
			Producing_controll.PRETTY_Sco +=  int.Parse(pretty[i]);
			Producing_controll.SEXY_Sco +=  int.Parse(sexy[i]);

		}
		_Producing_controll.abilty_sco_Controll();
	}

	/// <summary>
	/// Finds, for each skill, the idol with the highest score. Scores are read from PlayerPrefs
	/// into lists sorted descending, then a second pass compares each idol's score with element 0.
	/// On a tie the later idol overwrites the earlier one, so scores 80, 95, 95 choose the third
	/// idol. With no idols both loops are skipped and the Best*_Number values keep their old
	/// values.
	/// </summary>
	public void FindBestMember()
	{
		BestVocal_list = new List<long>();
		BestDancer_list = new List<long>();
		BestWriter_list = new List<long>();
		BestComposer_list = new List<long>();
		
		string NowIdolNumber;
		string vocal_sco, dance_sco, writer_sco, composer_sco;
		for (int i = 0; i < NumofIdols; i++)
		{
			NowIdolNumber = setIdolsinOffice.Idol_Numbers[i];
			vocal_sco = PlayerPrefs. GetString ("Char_N_" + NowIdolNumber + "_sing");
			dance_sco = PlayerPrefs. GetString ("Char_N_" + NowIdolNumber + "_dance");
			writer_sco = PlayerPrefs. GetString ("Char_N_" + NowIdolNumber + "_write");
			composer_sco = PlayerPrefs. GetString ("Char_N_" + NowIdolNumber + "_comp");

			BestVocal_list.Add(long.Parse(vocal_sco));
			BestDancer_list.Add(long.Parse(dance_sco));
			BestWriter_list.Add(long.Parse(writer_sco));
			BestComposer_list.Add(long.Parse(composer_sco));
		}
		
		// Sort is ascending, so Reverse is needed to put the maximum at index 0.
		BestVocal_list.Sort();
		BestVocal_list.Reverse();
		
		BestDancer_list.Sort();
		BestDancer_list.Reverse();
		
		BestWriter_list.Sort();
		BestWriter_list.Reverse();
		
		BestComposer_list.Sort();
		BestComposer_list.Reverse();

		for (int i = 0; i < NumofIdols; i++)
		{
			NowIdolNumber = setIdolsinOffice.Idol_Numbers[i];
			vocal_sco = PlayerPrefs. GetString ("Char_N_" + NowIdolNumber + "_sing");
			dance_sco = PlayerPrefs. GetString ("Char_N_" + NowIdolNumber + "_dance");
			writer_sco = PlayerPrefs. GetString ("Char_N_" + NowIdolNumber + "_write");
			composer_sco = PlayerPrefs. GetString ("Char_N_" + NowIdolNumber + "_comp");

			if (BestVocal_list[0] == long.Parse(vocal_sco))
			{
				BestVocal_Number = NowIdolNumber;
			}
			if (BestDancer_list[0] == long.Parse(dance_sco))
			{
				BestDancer_Number = NowIdolNumber;
			}
			if (BestWriter_list[0] == long.Parse(writer_sco))
			{
				BestWriter_Number = NowIdolNumber;
			}
			if (BestComposer_list[0] == long.Parse(composer_sco))
			{
				BestComposer_Number = NowIdolNumber;
			}
		}
	}

	/// <summary>
	/// Creates the card for the chosen teacher under the row given by
	/// Producing_controll.Idol_T_major_N: 0 vocal, 1 dance, 2 lyric, 3 composer. Any other value
	/// leaves the card without a parent. It sits at Pst_x, the slot to the left of the five cards
	/// made by the Instant_*T methods.
	/// </summary>
	public void Instant_Idol_T()
	{
		Teacher_r = (GameObject)Resources.Load("Prefab/PRODUCING/produce_Idol_T");
		Teacher = Instantiate(Resources.Load("Prefab/PRODUCING/produce_Idol_T")) as GameObject;
		Teacher.name = "Idol_T/" + Producing_controll.Idol_T_major_N;
		if (Producing_controll.Idol_T_major_N == 0)
		{
			Teacher.transform.SetParent(VocalT_p.transform);
		}
		if (Producing_controll.Idol_T_major_N == 1)
		{
			Teacher.transform.SetParent(DanceT_p.transform);
		}
		if (Producing_controll.Idol_T_major_N == 2)
		{
			Teacher.transform.SetParent(LyricT_p.transform);
		}
		if (Producing_controll.Idol_T_major_N == 3)
		{
			Teacher.transform.SetParent(CompT_p.transform);
		}
		
		Teacher.transform.localPosition = new Vector3(Pst_x ,0 ,0);
		Teacher.transform.localScale = Teacher_r.transform.localScale;
	}

	/// <summary>
	/// Makes five lyric-teacher cards named LyricT/1 to LyricT/5. With Pst_x = -1342 they land at x
	/// = -801, -260, 281, 822 and 1363. The other Instant_*T methods use the same layout under
	/// their own rows.
	/// </summary>
	public void Instant_LyricT()
	{
		for (int i = 1; i < 6; i++)
		{
			Teacher_r = (GameObject)Resources.Load("Prefab/PRODUCING/produce_LyricT");
			Teacher = Instantiate(Resources.Load("Prefab/PRODUCING/produce_LyricT")) as GameObject;
			Teacher.name = "LyricT/" + i;
			Teacher.transform.SetParent(LyricT_p.transform);
			Teacher.transform.localPosition = new Vector3(Pst_x + 541 * i ,0 ,0);
			Teacher.transform.localScale = Teacher_r.transform.localScale;
		}
	}
	
	public void Instant_CompT()
	{
		for (int i = 1; i < 6; i++)
		{
			Teacher_r = (GameObject)Resources.Load("Prefab/PRODUCING/produce_CompT");
			Teacher = Instantiate(Resources.Load("Prefab/PRODUCING/produce_CompT")) as GameObject;
			Teacher.name = "CompT/" + i;
			Teacher.transform.SetParent(CompT_p.transform);
			Teacher.transform.localPosition = new Vector3(Pst_x + 541 * i ,0 ,0);
			Teacher.transform.localScale = Teacher_r.transform.localScale;
		}
	}
	
	public void Instant_VocalT()
	{
		for (int i = 1; i < 6; i++)
		{
			Teacher_r = (GameObject)Resources.Load("Prefab/PRODUCING/produce_VocalT");
			Teacher = Instantiate(Resources.Load("Prefab/PRODUCING/produce_VocalT")) as GameObject;
			Teacher.name = "VocalT/" + i;
			Teacher.transform.SetParent(VocalT_p.transform);
			Teacher.transform.localPosition = new Vector3(Pst_x + 541 * i ,0 ,0);
			Teacher.transform.localScale = Teacher_r.transform.localScale;
		}
		
	}
	
	public void Instant_DanceT()
	{
		for (int i = 1; i < 6; i++)
		{
			Teacher_r = (GameObject)Resources.Load("Prefab/PRODUCING/produce_DanceT");
			Teacher = Instantiate(Resources.Load("Prefab/PRODUCING/produce_DanceT")) as GameObject;
			Teacher.name = "DanceT/" + i;
			Teacher.transform.SetParent(DanceT_p.transform);
			Teacher.transform.localPosition = new Vector3(Pst_x + 541 * i ,0 ,0);
			Teacher.transform.localScale = Teacher_r.transform.localScale;
		}
	}

	/// <summary>
	/// Recomputes ProducingFan from scratch over the selected idols. It reads fan strings from
	/// PlayerPrefs and truncates each to a whole number, as InstantIdolMembers does.
	/// </summary>
	public void GetFan()
	{
		ProducingFan = 0;
		for (int i = 0; i < NumofProduce; i++)
		{
			Fan_rate_str =PlayerPrefs.GetString("Char_N_" + ProduceIdolNumbers[i] + "_fan");
			float f = float.Parse(Fan_rate_str);
			Fan_rate = (long) f;
			ProducingFan += Fan_rate;
		}
	}
	
	//Preview
	public void InstantArrowUnder()
	{
		// Looks up Main_panel on every call and parents a new Pro_Arrow there; the caller
		// positions it afterwards with a SetPosition_* method.
		parent = GameObject.Find("Main_panel");
		pro_arrow_r = (GameObject)Resources.Load("Prefab/PRODUCING/Pro_Arrow");
		pro_arrow = Instantiate(Resources.Load("Prefab/PRODUCING/Pro_Arrow")) as GameObject;
		//Set Parent
		pro_arrow.transform.SetParent(parent.transform);
		pro_arrow.transform.localScale = pro_arrow_r.transform.localScale;
	}

	/// <summary>
	/// The columns sit at y 703, with x at -504, -47, 412 and 881 for cool, cute, pretty and sexy.
	/// </summary>
	public void SetPosition_cool()
	{
		pro_arrow.transform.localPosition = new Vector3(-504 ,703, 0);
	}

	public void SetPosition_cute()
	{
		pro_arrow.transform.localPosition = new Vector3(-47 ,703, 0);
	}

	public void SetPosition_pretty()
	{
		pro_arrow.transform.localPosition = new Vector3(412 ,703, 0);
	}

	public void SetPosition_sexy()
	{
		pro_arrow.transform.localPosition = new Vector3(881 ,703, 0);
	}
}
