/*
 * Fills a casting detail window for the character chosen by gacha_controll.SSNumber. Start records
 * the window's object name in Main_controll, loads the language setting and then calls SetData,
 * which writes the localized name and home, the gender and the age, and then calls SetData_2.
 * SetData_2 copies eleven stats from the MainPlayerprefs arrays into the long fields and prints
 * them, then calls the rank badge, per-stat grade, background and character sprite methods, and
 * all of these read those fields. Every lookup uses the same SSNumber index, so it must be in
 * range for each array it reads. CloseWin plays a sound, destroys the window and sets the shared
 * object name to a fixed value.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Casting_window : MonoBehaviour
{
	/// <summary>
	/// These UI references are public so they can be assigned in the Inspector; every one used
	/// below must be set, or the first write to it throws.
	/// </summary>
	public Text Name_t;
	public Text National_t;
	public Text Age_t;
	public Text Gender_t;
	public Text Vocal_text;
	public Text Dance_text;
	public Text Enter_text;
	public Text Act_text;
	public Text Lyric_text;
	public Text Comp_text;
	public Text Fan_text;
	public Text Vocal_rank;
	public Text Dance_rank;
	public Text Enter_rank;
	public Text Act_rank;
	public Text Lyric_rank;
	public Text Comp_rank;
	public Text Cool_text;
	public Text Cute_text;
	public Text Pretty_text;
	public Text Sexy_text;
	/// <summary>
	/// SetTraineeImg fills Head, Clo and the two leg images, and both legs get the same sprite.
	/// </summary>
	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;
	string Trainee_Rank;
	/// <summary>
	/// The stats are long rather than int so that thresholds of 2,000,000,000 and above, up to
	/// 10,000,000,000, can be reached. SetData_2 fills these fields, and they are the only input to
	/// the rank methods.
	/// </summary>
	long    Vocal_rate;
	long    Dance_rate;
	long    Enter_rate;
	long    Act_rate;
	long    Lyric_rate;
	long    Comp_rate;
	long    Fan_rate;
	long    Cool_rate;
	long    Cute_rate;
	long    Pretty_rate;
	long    Sexy_rate;
	/// <summary>
	/// Rank_img and BackImg must each carry an Animator component, because the rank methods call
	/// GetComponent&lt;Animator&gt;() on them without a null check.
	/// </summary>
	public Image Rank_img;
	public Image Rank_plus_img;
	public Image BackImg;
	/// <summary>
	/// These are the sprite name prefixes for the character's default hair and clothes. SetData
	/// sets them and SetTraineeImg reads them; if SetTraineeImg ran first they would be null and
	/// concatenate as empty strings.
	/// </summary>
	string  BasicHairID;
	string  BasicCloID;
	/// <summary>
	/// Sets up the window when Unity first enables it. lang_int is loaded before SetData because
	/// SetData branches on it. GameObject.Find needs an active object named Text_cont with a
	/// text_controll component, or the call throws before any data is shown.
	/// </summary>
	void Start()
	{
		// Publishes this window's object name through the static Main_controll.GameOBJ_name;
		// CloseWin overwrites it when the window closes.
		Main_controll.GameOBJ_name = this.gameObject.name;
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

		SetData();
	}
	/// <summary>
	/// Writes the name and home text in the language chosen by lang_int, and only the strings "1"
	/// through "9" are matched; any other value leaves Name_t and National_t as they were. It then
	/// stores the default hair and clothes IDs, sets gender and age, and hands off to SetData_2.
	/// </summary>
	public void SetData()
	{
		if(setting_controll.lang_int == "1")
		{            
            Name_t.text 			= string.Format( MainPlayerprefs.BCD_name_kr_str[ gacha_controll.SSNumber ] );
            National_t.text 		= MainPlayerprefs.BCD_home_kr [ gacha_controll.SSNumber ] ;
        }
        else if(setting_controll.lang_int == "2")
        {
            Name_t.text 			= string.Format( MainPlayerprefs.BCD_name_eng_str[ gacha_controll.SSNumber ]);
            National_t.text 		=  MainPlayerprefs.BCD_home_eng[ gacha_controll.SSNumber ];
        }
        else if(setting_controll.lang_int == "3")
        {
            Name_t.text 			= string.Format( MainPlayerprefs.BCD_name_port_str[ gacha_controll.SSNumber ] );
            National_t.text 		=  MainPlayerprefs.BCD_home_port[ gacha_controll.SSNumber ];
        }
        else if(setting_controll.lang_int == "4")
        {
            Name_t.text 			= string.Format( MainPlayerprefs.BCD_name_jp_str[ gacha_controll.SSNumber ] );
            National_t.text 		= MainPlayerprefs.BCD_home_jp [ gacha_controll.SSNumber ] ;
        }
        else if(setting_controll.lang_int == "5")
        {
            Name_t.text 			= string.Format( MainPlayerprefs.BCD_name_ch_str[ gacha_controll.SSNumber ] );
            National_t.text 		= MainPlayerprefs.BCD_home_ch [ gacha_controll.SSNumber ] ;
        }
        else if(setting_controll.lang_int == "6")
        {
        	Name_t.text = string.Format( MainPlayerprefs.BCD_name_ch_b_str[ gacha_controll.SSNumber ] );
        	National_t.text = MainPlayerprefs.BCD_home_ch_b[ gacha_controll.SSNumber ];
		}
		else if(setting_controll.lang_int == "7")
		{
			Name_t.text = string.Format( MainPlayerprefs.BCD_name_tl_str[ gacha_controll.SSNumber ] );
			National_t.text = MainPlayerprefs.BCD_home_tl[ gacha_controll.SSNumber ];
		}
        else if(setting_controll.lang_int == "8")
        {
        	Name_t.text = string.Format(MainPlayerprefs.BCD_name_ind_str[gacha_controll.SSNumber]);
        	National_t.text=MainPlayerprefs.BCD_home_ind[gacha_controll.SSNumber];
        }
        else if(setting_controll.lang_int == "9")
        {
        	Name_t.text = string.Format(MainPlayerprefs.BCD_name_esp_str[gacha_controll.SSNumber]);
        	National_t.text = MainPlayerprefs.BCD_home_esp[gacha_controll.SSNumber];
        }
        // These are kept in fields because SetTraineeImg, called at the end of SetData_2, builds
        // sprite paths from them.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[ gacha_controll.SSNumber ];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[ gacha_controll.SSNumber ];
        
        // lang_int is read again here because it is the column key into text_controll.data below.
        // The indexed value is cast to string, so that entry must hold a string or null.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        
        // The gender label comes from row 419 of text_controll.data when SSNumber is 142 or less,
        // and from row 420 otherwise. For example, SSNumber 142 reads row 419 and 143 reads row
        // 420.
        if( gacha_controll.SSNumber <= 142 )
        {
        	Gender_t.text =(string) text_controll.data[419][setting_controll.lang_int];
		}
		else
		{
			   Gender_t.text =(string) text_controll.data[420][setting_controll.lang_int];
		}
		// The age is stored per character under a key ending in SSNumber, such as "Me_Idol_age_7".
		// PlayerPrefs.GetInt returns 0 when the key is missing, so an unsaved age shows as 0. The
		// n0 format adds group separators from the current culture and no decimals.
		int iIdol_age = PlayerPrefs.GetInt("Me_Idol_age_" + gacha_controll.SSNumber);
		       Age_t.text = string.Format("{0:n0}",iIdol_age);

		SetData_2();
	}

	/// <summary>
	/// Copies the selected character's stats into the fields and prints each one with n0, so
	/// 1234567 shows as 1,234,567 under a culture that groups with commas. The four calls at the
	/// end read only these fields and the two ID fields, so they must come after the copies. Their
	/// order among themselves does not matter, because each one writes different UI elements.
	/// </summary>
	public void SetData_2()
	{
		Vocal_rate	  = MainPlayerprefs.BCD_sing    [gacha_controll.SSNumber];
		Dance_rate    = MainPlayerprefs.BCD_dance   [gacha_controll.SSNumber];
		Enter_rate    = MainPlayerprefs.BCD_variety [gacha_controll.SSNumber];
		Act_rate      = MainPlayerprefs.BCD_act     [gacha_controll.SSNumber];
		Lyric_rate    = MainPlayerprefs.BCD_write   [gacha_controll.SSNumber];
		Comp_rate	  = MainPlayerprefs.BCD_comp    [gacha_controll.SSNumber];
		Fan_rate      = MainPlayerprefs.BCD_fan     [gacha_controll.SSNumber];
		Cool_rate	  = MainPlayerprefs.BCD_cool    [gacha_controll.SSNumber];
		Cute_rate	  = MainPlayerprefs.BCD_cute    [gacha_controll.SSNumber];
		Pretty_rate	  = MainPlayerprefs.BCD_pretty  [gacha_controll.SSNumber];
		Sexy_rate	  = MainPlayerprefs.BCD_sexy    [gacha_controll.SSNumber];

		Vocal_text.text = string.Format("{0:n0}", Vocal_rate);
		Dance_text.text = string.Format("{0:n0}", Dance_rate);
		Enter_text.text = string.Format("{0:n0}", Enter_rate);
		Act_text.text   = string.Format("{0:n0}", Act_rate);
		Lyric_text.text = string.Format("{0:n0}", Lyric_rate);
		Comp_text.text  = string.Format("{0:n0}", Comp_rate);
		Fan_text.text   = string.Format("{0:n0}", Fan_rate);
		Cool_text.text  = string.Format("{0:n0}", Cool_rate);
		Cute_text.text  = string.Format("{0:n0}", Cute_rate);
		Pretty_text.text= string.Format("{0:n0}", Pretty_rate);
		Sexy_text.text 	= string.Format("{0:n0}", Sexy_rate);

		SetRankImg();
		SetAbilityRank();
		SetRankBackImg();
		SetTraineeImg();
	}

	/// <summary>
	/// Chooses the rank badge from Fan_rate using eight half-open tiers with lower bounds 0, 1,000,
	/// 30,000, 200,000, 3,000,000, 20,000,000, 200,000,000 and 2,000,000,000; SetRankBackImg uses
	/// the same bounds. The tiers do not overlap, so at most one outer block runs. A negative
	/// Fan_rate matches none of them and leaves both images untouched.
	/// </summary>
	public void SetRankImg()
	{
		if(Fan_rate >= 0 && Fan_rate < 1000)
		{
			Rank_img.gameObject.GetComponent<Animator>().enabled = false;
			// The colour is reset to white at the start of every tier because the middle band sets
			// it to clear. Without the reset, a plus image hidden on an earlier call would stay
			// hidden.
			Rank_plus_img.color = Color.white;
			Rank_img.sprite = Resources.Load<Sprite>("icon_102");
			// Each tier splits into three bands that use the same boundaries as the minus, plain
			// and plus grades of SetAbilityRank, up to 2,000,000,000. Here 0–99 loads icon_104_1,
			// 100–499 hides the plus image and keeps its previous sprite, and 500–999 loads
			// icon_104. For example, Fan_rate 7,000 falls in the next tier, shows icon_101 and
			// hides the plus image.
			if(Fan_rate >= 0 && Fan_rate < 100)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
			}
			if(Fan_rate >= 100 && Fan_rate < 500)
			{
				Rank_plus_img.color = Color.clear;
			}
			if(Fan_rate >= 500 && Fan_rate < 1000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
			}
		}


		if(Fan_rate >= 1000 && Fan_rate < 30000)
		{
			Rank_img.gameObject.GetComponent<Animator>().enabled = false;
			Rank_plus_img.color = Color.white;
			Rank_img.sprite = Resources.Load<Sprite>("icon_101");
			if(Fan_rate >= 1000 && Fan_rate < 5000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
			}
			if(Fan_rate >= 5000 && Fan_rate < 10000)
			{
				Rank_plus_img.color = Color.clear;
			}
			if(Fan_rate >= 10000 && Fan_rate < 30000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
			}
		}

		if(Fan_rate >= 30000 && Fan_rate < 200000)
		{
			Rank_img.gameObject.GetComponent<Animator>().enabled = false;
			Rank_plus_img.color = Color.white;
			Rank_img.sprite = Resources.Load<Sprite>("icon_100");
			if(Fan_rate >= 30000 && Fan_rate < 50000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
			}
			if(Fan_rate >= 50000 && Fan_rate < 100000)
			{
				Rank_plus_img.color = Color.clear;
			}
			if(Fan_rate >= 100000 && Fan_rate < 200000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
			}
		}


		if(Fan_rate >= 200000 && Fan_rate < 3000000)
		{
			Rank_img.gameObject.GetComponent<Animator>().enabled = false;
			Rank_plus_img.color = Color.white;
			Rank_img.sprite = Resources.Load<Sprite>("icon_99");
			if(Fan_rate >= 200000 && Fan_rate < 500000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
			}
			if(Fan_rate >= 500000 && Fan_rate < 1000000)
			{
				Rank_plus_img.color = Color.clear;
			}
			if(Fan_rate >= 1000000 && Fan_rate < 3000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
			}
		}


		if(Fan_rate >= 3000000 && Fan_rate < 20000000)
		{
			Rank_img.gameObject.GetComponent<Animator>().enabled = false;
			Rank_plus_img.color = Color.white;
			Rank_img.sprite = Resources.Load<Sprite>("icon_98");
			if(Fan_rate >= 3000000 && Fan_rate < 5000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
			}
			if(Fan_rate >= 5000000 && Fan_rate < 10000000)
			{
				Rank_plus_img.color = Color.clear;
			}
			if(Fan_rate >= 10000000 && Fan_rate < 20000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
			}
		}


		if(Fan_rate >= 20000000 && Fan_rate < 200000000)
		{
			// From 20,000,000 up the Animator is turned on and given a controller loaded from
			// Resources. Rank_img.sprite is not assigned in these tiers, so the badge depends on
			// that controller.
			Rank_img.gameObject.GetComponent<Animator>().enabled = true;
			Rank_img.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/S_mark");
			Rank_plus_img.color = Color.white;
			if(Fan_rate >= 20000000 && Fan_rate < 50000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
			}
			if(Fan_rate >= 50000000 && Fan_rate < 100000000)
			{
				Rank_plus_img.color = Color.clear;
			}
			if(Fan_rate >= 100000000 && Fan_rate < 200000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
			}
		}


		if(Fan_rate >= 200000000 && Fan_rate < 2000000000)
		{
			Rank_img.gameObject.GetComponent<Animator>().enabled = true;
			Rank_img.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/SS_mark");
			Rank_plus_img.color = Color.white;
			// The two tiers from 200,000,000 up use the icon_103 family for the plus image instead
			// of icon_104.
			if(Fan_rate >= 200000000 && Fan_rate < 500000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103_1");
			}
			if(Fan_rate >= 500000000 && Fan_rate < 1000000000)
			{
				Rank_plus_img.color = Color.clear;
			}
			if(Fan_rate >= 1000000000 && Fan_rate < 2000000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103");
			}
		}

		// This tier has no upper bound. Its bands are 2,000,000,000–4,999,999,999, then
		// 5,000,000,000–9,999,999,999, then 10,000,000,000 and above.
		if(Fan_rate >= 2000000000)
		{
			Rank_img.gameObject.GetComponent<Animator>().enabled = true;
			Rank_img.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/P_mark");
			Rank_plus_img.color = Color.white;
			// Literals such as 5000000000 lie outside int range, so C# types them as long, which
			// matches Fan_rate.
			if(Fan_rate >= 2000000000 && Fan_rate < 5000000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103_1");
			}
			if(Fan_rate >= 5000000000 && Fan_rate < 10000000000)
			{
				Rank_plus_img.color = Color.clear;
			}
			if(Fan_rate >= 10000000000)
			{
				Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103");
			}
		}
	}

	/// <summary>
	/// Picks the window background from Fan_rate using the same eight tiers as SetRankImg. The five
	/// lower tiers disable BackImg's Animator and load a fixed sprite. The three upper tiers enable
	/// it and load a controller from the Animation folder without touching the sprite. A negative
	/// Fan_rate matches no tier and leaves the background as it was.
	/// </summary>
	public void SetRankBackImg()
	{
		if(Fan_rate >= 0 && Fan_rate < 1000)
		{
			BackImg.gameObject.GetComponent<Animator>().enabled = false;
			BackImg.sprite = Resources.Load<Sprite>("_59_f");
		}
		if(Fan_rate >= 1000 && Fan_rate < 30000)
		{
			BackImg.gameObject.GetComponent<Animator>().enabled = false;
			BackImg.sprite = Resources.Load<Sprite>("_59_d");
		}
		if(Fan_rate >= 30000 && Fan_rate < 200000)
		{
			BackImg.gameObject.GetComponent<Animator>().enabled = false;
			BackImg.sprite = Resources.Load<Sprite>("_59_c");
		}
		if(Fan_rate >= 200000 && Fan_rate < 3000000)
		{
			BackImg.gameObject.GetComponent<Animator>().enabled = false;
			BackImg.sprite = Resources.Load<Sprite>("_59_b");
		}
		if(Fan_rate >= 3000000 && Fan_rate < 20000000)
		{
			BackImg.gameObject.GetComponent<Animator>().enabled = false;
			BackImg.sprite = Resources.Load<Sprite>("_59_a");
		}


		if(Fan_rate >= 20000000 && Fan_rate < 200000000)
		{
			BackImg.gameObject.GetComponent<Animator>().enabled = true;
			BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/MnGrp_thumnail_backImg_S");
		}


		if(Fan_rate >= 200000000 && Fan_rate < 2000000000)
		{
			BackImg.gameObject.GetComponent<Animator>().enabled = true;
			BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/MnGrp_thumnail_backImg_SS");
		}

		if(Fan_rate >= 2000000000)
		{
			BackImg.gameObject.GetComponent<Animator>().enabled = true;
			BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/MnGrp_thumnail_backImg_P");
		}
	}

	/// <summary>
	/// Builds Resources paths from the default IDs; for example, a hair ID X loads
	/// Character/Trains/Train_hair/X_b and a clothes ID Y loads Y_a and Y_d from Train_clo.
	/// Resources.Load returns null for a missing asset, which clears the image's sprite instead of
	/// throwing.
	/// </summary>
	public void SetTraineeImg()
	{
		Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        Clo.sprite  = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
        Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
	}

	/// <summary>
	/// Grades Vocal_rate, Dance_rate, Enter_rate, Act_rate, Lyric_rate and Comp_rate; the fan stat
	/// and the four appearance stats are not graded here. Each stat is tested against every band in
	/// turn: twenty-two half-open bands, from F- below 100 up to P at 10,000,000,000 and above. The
	/// bands touch without overlapping, so any value of zero or more gets exactly one label. A
	/// negative value matches nothing and keeps the old label. For example, Vocal_rate 750,000
	/// passes only the 500,000–999,999 test and shows B.
	/// </summary>
	public void SetAbilityRank()
	{
		//보컬
		if(Vocal_rate >= 0 && Vocal_rate < 100)
		{
			Vocal_rank.text = "F-";
		}
		//댄
		if(Dance_rate >= 0 && Dance_rate < 100)
		{
			Dance_rank.text = "F-";
		}
		//연
		if(Enter_rate >= 0 && Enter_rate < 100)
		{
			Enter_rank.text = "F-";
		}
		//연
		if(Act_rate >= 0 && Act_rate < 100)
		{
			Act_rank.text = "F-";
		}
		//작사
		if(Lyric_rate >= 0 && Lyric_rate < 100)
		{
			Lyric_rank.text = "F-";
		}
		//작곡
		if(Comp_rate >= 0 && Comp_rate < 100)
		{
			Comp_rank.text = "F-";
		}


		//보컬
		if(Vocal_rate >= 100 && Vocal_rate < 500)
		{
			Vocal_rank.text = "F";
		}
		//댄
		if(Dance_rate >= 100 && Dance_rate < 500)
		{
			Dance_rank.text = "F";
		}
		//연
		if(Enter_rate >= 100 && Enter_rate < 500)
		{
			Enter_rank.text = "F";
		}
		//연
		if(Act_rate >= 100 && Act_rate < 500)
		{
			Act_rank.text = "F";
		}
		//작사
		if(Lyric_rate >= 100 && Lyric_rate < 500)
		{
			Lyric_rank.text = "F";
		}
		//작곡
		if(Comp_rate >= 100 && Comp_rate < 500)
		{
			Comp_rank.text = "F";
		}


		//보컬
		if(Vocal_rate >= 500 && Vocal_rate < 1000)
		{
			Vocal_rank.text = "F+";
		}
		//댄
		if(Dance_rate >= 500 && Dance_rate < 1000)
		{
			Dance_rank.text = "F+";
		}
		//연
		if(Enter_rate >= 500 && Enter_rate < 1000)
		{
			Enter_rank.text = "F+";
		}
		//연
		if(Act_rate >= 500 && Act_rate < 1000)
		{
			Act_rank.text = "F+";
		}
		//작사
		if(Lyric_rate >= 500 && Lyric_rate < 1000)
		{
			Lyric_rank.text = "F+";
		}
		//작곡
		if(Comp_rate >= 500 && Comp_rate < 1000)
		{
			Comp_rank.text = "F+";
		}


		//보컬
		if(Vocal_rate >= 1000 && Vocal_rate < 5000)
		{
			// From D- on, each letter covers three bands of uneven width; for example, D- spans
			// 1,000–4,999, D spans 5,000–9,999 and D+ spans 10,000–29,999.
			Vocal_rank.text = "D-";
		}
		//댄
		if(Dance_rate >= 1000 && Dance_rate < 5000)
		{
			Dance_rank.text = "D-";
		}
		//연
		if(Enter_rate >= 1000 && Enter_rate < 5000)
		{
			Enter_rank.text = "D-";
		}
		//연
		if(Act_rate >= 1000 && Act_rate < 5000)
		{
			Act_rank.text = "D-";
		}
		//작사
		if(Lyric_rate >= 1000 && Lyric_rate < 5000)
		{
			Lyric_rank.text = "D-";
		}
		//작곡
		if(Comp_rate >= 1000 && Comp_rate < 5000)
		{
			Comp_rank.text = "D-";
		}



		//보컬
		if(Vocal_rate >= 5000 && Vocal_rate < 10000)
		{
			Vocal_rank.text = "D";
		}
		//댄
		if(Dance_rate >= 5000 && Dance_rate < 10000)
		{
			Dance_rank.text = "D";
		}
		//연
		if(Enter_rate >= 5000 && Enter_rate < 10000)
		{
			Enter_rank.text = "D";
		}
		//연
		if(Act_rate >= 5000 && Act_rate < 10000)
		{
			Act_rank.text = "D";
		}
		//작사
		if(Lyric_rate >= 5000 && Lyric_rate < 10000)
		{
			Lyric_rank.text = "D";
		}
		//작곡
		if(Comp_rate >= 5000 && Comp_rate < 10000)
		{
			Comp_rank.text = "D";
		}



		//보컬
		if(Vocal_rate >= 10000 && Vocal_rate < 30000)
		{
			Vocal_rank.text = "D+";
		}
		//댄
		if(Dance_rate >= 10000 && Dance_rate < 30000)
		{
			Dance_rank.text = "D+";
		}
		//연
		if(Enter_rate >= 10000 && Enter_rate < 30000)
		{
			Enter_rank.text = "D+";
		}
		//연
		if(Act_rate >= 10000 && Act_rate < 30000)
		{
			Act_rank.text = "D+";
		}
		//작사
		if(Lyric_rate >= 10000 && Lyric_rate < 30000)
		{
			Lyric_rank.text = "D+";
		}
		//작곡
		if(Comp_rate >= 10000 && Comp_rate < 30000)
		{
			Comp_rank.text = "D+";
		}



		//보컬
		if(Vocal_rate >= 30000 && Vocal_rate < 50000)
		{
			Vocal_rank.text = "C-";
		}
		//댄
		if(Dance_rate >= 30000 && Dance_rate < 50000)
		{
			Dance_rank.text = "C-";
		}
		//연
		if(Enter_rate >= 30000 && Enter_rate < 50000)
		{
			Enter_rank.text = "C-";
		}
		//연
		if(Act_rate >= 30000 && Act_rate < 50000)
		{
			Act_rank.text = "C-";
		}
		//작사
		if(Lyric_rate >= 30000 && Lyric_rate < 50000)
		{
			Lyric_rank.text = "C-";
		}
		//작곡
		if(Comp_rate >= 30000 && Comp_rate < 50000)
		{
			Comp_rank.text = "C-";
		}



		//보컬
		if(Vocal_rate >= 50000 && Vocal_rate < 100000)
		{
			Vocal_rank.text = "C";
		}
		//댄
		if(Dance_rate >= 50000 && Dance_rate < 100000)
		{
			Dance_rank.text = "C";
		}
		//연
		if(Enter_rate >= 50000 && Enter_rate < 100000)
		{
			Enter_rank.text = "C";
		}
		//연
		if(Act_rate >= 50000 && Act_rate < 100000)
		{
			Act_rank.text = "C";
		}
		//작사
		if(Lyric_rate >= 50000 && Lyric_rate < 100000)
		{
			Lyric_rank.text = "C";
		}
		//작곡
		if(Comp_rate >= 50000 && Comp_rate < 100000)
		{
			Comp_rank.text = "C";
		}



		//보컬
		if(Vocal_rate >= 100000 && Vocal_rate < 200000)
		{
			Vocal_rank.text = "C+";
		}
		//댄
		if(Dance_rate >= 100000 && Dance_rate < 200000)
		{
			Dance_rank.text = "C+";
		}
		//연
		if(Enter_rate >= 100000 && Enter_rate < 200000)
		{
			Enter_rank.text = "C+";
		}
		//연
		if(Act_rate >= 100000 && Act_rate < 200000)
		{
			Act_rank.text = "C+";
		}
		//작사
		if(Lyric_rate >= 100000 && Lyric_rate < 200000)
		{
			Lyric_rank.text = "C+";
		}
		//작곡
		if(Comp_rate >= 100000 && Comp_rate < 200000)
		{
			Comp_rank.text = "C+";
		}



		//보컬
		if(Vocal_rate >= 200000 && Vocal_rate < 500000)
		{
			Vocal_rank.text = "B-";
		}
		//댄
		if(Dance_rate >= 200000 && Dance_rate < 500000)
		{
			Dance_rank.text = "B-";
		}
		//연
		if(Enter_rate >= 200000 && Enter_rate < 500000)
		{
			Enter_rank.text = "B-";
		}
		//연
		if(Act_rate >= 200000 && Act_rate < 500000)
		{
			Act_rank.text = "B-";
		}
		//작사
		if(Lyric_rate >= 200000 && Lyric_rate < 500000)
		{
			Lyric_rank.text = "B-";
		}
		//작곡
		if(Comp_rate >= 200000 && Comp_rate < 500000)
		{
			Comp_rank.text = "B-";
		}


		//보컬
		if(Vocal_rate >= 500000 && Vocal_rate < 1000000)
		{
			Vocal_rank.text = "B";
		}
		//댄
		if(Dance_rate >= 500000 && Dance_rate < 1000000)
		{
			Dance_rank.text = "B";
		}
		//연
		if(Enter_rate >= 500000 && Enter_rate < 1000000)
		{
			Enter_rank.text = "B";
		}
		//연
		if(Act_rate >= 500000 && Act_rate < 1000000)
		{
			Act_rank.text = "B";
		}
		//작사
		if(Lyric_rate >= 500000 && Lyric_rate < 1000000)
		{
			Lyric_rank.text = "B";
		}
		//작곡
		if(Comp_rate >= 500000 && Comp_rate < 1000000)
		{
			Comp_rank.text = "B";
		}


		//보컬
		if(Vocal_rate >= 1000000 && Vocal_rate < 3000000)
		{
			Vocal_rank.text = "B+";
		}
		//댄
		if(Dance_rate >= 1000000 && Dance_rate < 3000000)
		{
			Dance_rank.text = "B+";
		}
		//연
		if(Enter_rate >= 1000000 && Enter_rate < 3000000)
		{
			Enter_rank.text = "B+";
		}
		//연
		if(Act_rate >= 1000000 && Act_rate < 3000000)
		{
			Act_rank.text = "B+";
		}
		//작사
		if(Lyric_rate >= 1000000 && Lyric_rate < 3000000)
		{
			Lyric_rank.text = "B+";
		}
		//작곡
		if(Comp_rate >= 1000000 && Comp_rate < 3000000)
		{
			Comp_rank.text = "B+";
		}



		//보컬
		if(Vocal_rate >= 3000000 && Vocal_rate < 5000000)
		{
			Vocal_rank.text = "A-";
		}
		//댄
		if(Dance_rate >= 3000000 && Dance_rate < 5000000)
		{
			Dance_rank.text = "A-";
		}
		//연
		if(Enter_rate >= 3000000 && Enter_rate < 5000000)
		{
			Enter_rank.text = "A-";
		}
		//연
		if(Act_rate >= 3000000 && Act_rate < 5000000)
		{
			Act_rank.text = "A-";
		}
		//작사
		if(Lyric_rate >= 3000000 && Lyric_rate < 5000000)
		{
			Lyric_rank.text = "A-";
		}
		//작곡
		if(Comp_rate >= 3000000 && Comp_rate < 5000000)
		{
			Comp_rank.text = "A-";
		}


		//보컬
		if(Vocal_rate >= 5000000 && Vocal_rate < 10000000)
		{
			Vocal_rank.text = "A";
		}
		//댄
		if(Dance_rate >= 5000000 && Dance_rate < 10000000)
		{
			Dance_rank.text = "A";
		}
		//연
		if(Enter_rate >= 5000000 && Enter_rate < 10000000)
		{
			Enter_rank.text = "A";
		}
		//연
		if(Act_rate >= 5000000 && Act_rate < 10000000)
		{
			Act_rank.text = "A";
		}
		//작사
		if(Lyric_rate >= 5000000 && Lyric_rate < 10000000)
		{
			Lyric_rank.text = "A";
		}
		//작곡
		if(Comp_rate >= 5000000 && Comp_rate < 10000000)
		{
			Comp_rank.text = "A";
		}


		//보컬
		if(Vocal_rate >= 10000000 && Vocal_rate < 20000000)
		{
			Vocal_rank.text = "A+";
		}
		//댄
		if(Dance_rate >= 10000000 && Dance_rate < 20000000)
		{
			Dance_rank.text = "A+";
		}
		//연
		if(Enter_rate >= 10000000 && Enter_rate < 20000000)
		{
			Enter_rank.text = "A+";
		}
		//연
		if(Act_rate >= 10000000 && Act_rate < 20000000)
		{
			Act_rank.text = "A+";
		}
		//작사
		if(Lyric_rate >= 10000000 && Lyric_rate < 20000000)
		{
			Lyric_rank.text = "A+";
		}
		//작곡
		if(Comp_rate >= 10000000 && Comp_rate < 20000000)
		{
			Comp_rank.text = "A+";
		}


		//보컬
		if(Vocal_rate >= 20000000 && Vocal_rate < 50000000)
		{
			// The S grades start at 20,000,000, the same bound at which SetRankImg and
			// SetRankBackImg switch to animated tiers.
			Vocal_rank.text = "S-";
		}
		//댄
		if(Dance_rate >= 20000000 && Dance_rate < 50000000)
		{
			Dance_rank.text = "S-";
		}
		//연
		if(Enter_rate >= 20000000 && Enter_rate < 50000000)
		{
			Enter_rank.text = "S-";
		}
		//연
		if(Act_rate >= 20000000 && Act_rate < 50000000)
		{
			Act_rank.text = "S-";
		}
		//작사
		if(Lyric_rate >= 20000000 && Lyric_rate < 50000000)
		{
			Lyric_rank.text = "S-";
		}
		//작곡
		if(Comp_rate >= 20000000 && Comp_rate < 50000000)
		{
			Comp_rank.text = "S-";
		}



		//보컬
		if(Vocal_rate >= 50000000 && Vocal_rate < 100000000)
		{
			Vocal_rank.text = "S";
		}
		//댄
		if(Dance_rate >= 50000000 && Dance_rate < 100000000)
		{
			Dance_rank.text = "S";
		}
		//연
		if(Enter_rate >= 50000000 && Enter_rate < 100000000)
		{
			Enter_rank.text = "S";
		}
		//연
		if(Act_rate >= 50000000 && Act_rate < 100000000)
		{
			Act_rank.text = "S";
		}
		//작사
		if(Lyric_rate >= 50000000 && Lyric_rate < 100000000)
		{
			Lyric_rank.text = "S";
		}
		//작곡
		if(Comp_rate >= 50000000 && Comp_rate < 100000000)
		{
			Comp_rank.text = "S";
		}



		//보컬
		if(Vocal_rate >= 100000000 && Vocal_rate < 200000000)
		{
			Vocal_rank.text = "S+";
		}
		//댄
		if(Dance_rate >= 100000000 && Dance_rate < 200000000)
		{
			Dance_rank.text = "S+";
		}
		//연
		if(Enter_rate >= 100000000 && Enter_rate < 200000000)
		{
			Enter_rank.text = "S+";
		}
		//연
		if(Act_rate >= 100000000 && Act_rate < 200000000)
		{
			Act_rank.text = "S+";
		}
		//작사
		if(Lyric_rate >= 100000000 && Lyric_rate < 200000000)
		{
			Lyric_rank.text = "S+";
		}
		//작곡
		if(Comp_rate >= 100000000 && Comp_rate < 200000000)
		{
			Comp_rank.text = "S+";
		}



		//보컬
		if(Vocal_rate >= 200000000 && Vocal_rate < 500000000)
		{
			Vocal_rank.text = "SS-";
		}
		//댄
		if(Dance_rate >= 200000000 && Dance_rate < 500000000)
		{
			Dance_rank.text = "SS-";
		}
		//연
		if(Enter_rate >= 200000000 && Enter_rate < 500000000)
		{
			Enter_rank.text = "SS-";
		}
		//연
		if(Act_rate >= 200000000 && Act_rate < 500000000)
		{
			Act_rank.text = "SS-";
		}
		//작사
		if(Lyric_rate >= 200000000 && Lyric_rate < 500000000)
		{
			Lyric_rank.text = "SS-";
		}
		//작곡
		if(Comp_rate >= 200000000 && Comp_rate < 500000000)
		{
			Comp_rank.text = "SS-";
		}


		//보컬
		if(Vocal_rate >= 500000000 && Vocal_rate < 1000000000)
		{
			Vocal_rank.text = "SS";
		}
		//댄
		if(Dance_rate >= 500000000 && Dance_rate < 1000000000)
		{
			Dance_rank.text = "SS";
		}
		//연
		if(Enter_rate >= 500000000 && Enter_rate < 1000000000)
		{
			Enter_rank.text = "SS";
		}
		//연
		if(Act_rate >= 500000000 && Act_rate < 1000000000)
		{
			Act_rank.text = "SS";
		}
		//작사
		if(Lyric_rate >= 500000000 && Lyric_rate < 1000000000)
		{
			Lyric_rank.text = "SS";
		}
		//작곡
		if(Comp_rate >= 500000000 && Comp_rate < 1000000000)
		{
			Comp_rank.text = "SS";
		}



		//보컬
		if(Vocal_rate >= 1000000000 && Vocal_rate < 10000000000)
		{
			// SS+ covers a much wider band than its neighbours, from 1,000,000,000 to
			// 9,999,999,999, so the P test below takes over only at 10,000,000,000.
			Vocal_rank.text = "SS+";
		}
		//댄
		if(Dance_rate >= 1000000000 && Dance_rate < 10000000000)
		{
			Dance_rank.text = "SS+";
		}
		//연
		if(Enter_rate >= 1000000000 && Enter_rate < 10000000000)
		{
			Enter_rank.text = "SS+";
		}
		//연
		if(Act_rate >= 1000000000 && Act_rate < 10000000000)
		{
			Act_rank.text = "SS+";
		}
		//작사
		if(Lyric_rate >= 1000000000 && Lyric_rate < 10000000000)
		{
			Lyric_rank.text = "SS+";
		}
		//작곡
		if(Comp_rate >= 1000000000 && Comp_rate < 10000000000)
		{
			Comp_rank.text = "SS+";
		}



		//보컬
		if(Vocal_rate >= 10000000000)
		{
			// P has no upper bound, so every value from 10,000,000,000 up to long.MaxValue lands
			// here.
			Vocal_rank.text = "P";
		}
		//댄
		if(Dance_rate >= 10000000000)
		{
			Dance_rank.text = "P";
		}
		//연
		if(Enter_rate >= 10000000000)
		{
			Enter_rank.text = "P";
		}
		//연
		if(Act_rate >= 10000000000)
		{
			Act_rank.text = "P";
		}
		//작사
		if(Lyric_rate >= 10000000000)
		{
			Lyric_rank.text = "P";
		}
		//작곡
		if(Comp_rate >= 10000000000)
		{
			Comp_rank.text = "P";
		}
	}

	/// <summary>
	/// Closes the window. An active BGM_cont object with an audio_controll component is required,
	/// or the call throws before the window is destroyed. Destroy takes effect only at the end of
	/// the frame, so the assignment after it still runs. The shared name is set to the fixed string
	/// "CASTING(Clone)" rather than to a value this window saved.
	/// </summary>
	public void CloseWin()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		
		Destroy(this.gameObject);
		Main_controll.GameOBJ_name = "CASTING(Clone)";
	}
}
