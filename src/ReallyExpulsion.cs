/*
 * Shows a confirmation dialog whose text, pictures and OK action depend on the static mode number
 * Expulsion_N and on the static idol numbers that a caller sets before this object starts. Start
 * reads the language code and the names from PlayerPrefs. It fills the labels through the matching
 * change_lang method and draws the selected idol from sprites under Resources; in mode 4 it also
 * draws a second idol. OK_Btn hands the chosen action to manager components found by name in the
 * scene, swaps in a reaction line, and then closes the dialog at once, after a delay, or not at
 * all, depending on the mode. While Tutorial_controll.Tutorial_N is 0, Exit_Btn and no_btn only
 * play a sound, and the two Tuto_ methods close the dialog instead. Closing clears the static mode
 * and selection and resets Main_controll.NotificationOpened, which Start had set to true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// One instance lives per dialog. It is found elsewhere in this class as "ReallyExpulsion(Clone)",
/// and each closing path destroys it.
/// </summary>
public class ReallyExpulsion : MonoBehaviour
{
    /// <summary>
    /// Title_t and Main_t are the two dialog text areas. Cancle_t and Ok_t are the button captions,
    /// filled from table rows 394 and 393 in every change_lang method.
    /// </summary>
    public Text Title_t;
    public Text Main_t;
    public Text Cancle_t;
    public Text Ok_t;

    /// <summary>
    /// Static, so the caller must set it before this object's Start runs. Start and the change_lang
    /// methods branch on it, and the code here also handles the values 5, 6, 7 and 8. Exit_Btn and
    /// both Tuto_ methods reset it to 0.
    /// </summary>
    public static int Expulsion_N; //0=null,1=Choose, 2=Trainee, 3=Comapny(Name, member), 4=Ability_up
    /// <summary>
    /// Stored as a string, but setImg passes it to int.Parse and uses the result to index
    /// MainPlayerprefs.BCD_Basic_Hair, so it must hold a decimal index whenever setImg runs. It is
    /// also concatenated into PlayerPrefs keys and set to null on close.
    /// </summary>
    public static string Selected_Idol_Number; //The idol I selected is only here
    /// <summary>
    /// Read only in modes 4 and 6, where it supplies AbilityIdolName. In mode 4 it also feeds
    /// setImg_2, which parses it as an index in the same way as Selected_Idol_Number.
    /// </summary>
    public static string Selected_Idol_Number_2; //if ablity up, return idol number
    /// <summary>
    /// The first label gets one of three random lines after setup, after OK and after cancel. The
    /// second label is always filled from row 447 in the shown code.
    /// </summary>
    public Text iodl_talk_text;
    public Text iodl_talk_text_2;

    /// <summary>
    /// Display name of the selected idol. A saved custom stage name wins; otherwise the default
    /// stage name for the current language is used. Only mode 1 text uses it.
    /// </summary>
    string Stage_Name;
    /// <summary>
    /// Always read from the language-specific "_name_" key, never from the custom stage name. Modes
    /// 2 and 4 use it.
    /// </summary>
    string Name;
    /// <summary>
    /// Name of the current group, read from "GroupName_" plus IdolGroup.NowGroup_N. Only mode 3
    /// text uses it.
    /// </summary>
    string Group_Name;
    /// <summary>
    /// Stage name of the second idol (Selected_Idol_Number_2), resolved the same way as Stage_Name.
    /// Only modes 4 and 6 fill it.
    /// </summary>
    string AbilityIdolName;
    /// <summary>
    /// Holder for the second idol's picture. Start hides it in every mode and shows it again only
    /// in mode 4, after setImg_2 has set its sprites.
    /// </summary>
    public GameObject Ability_idol;
    /// <summary>
    /// Found anew on every mode 2 label pass rather than in Start. It supplies SpecialIdol_Numbers
    /// for the comparison that picks the message.
    /// </summary>
    setIdolsinOffice _setIdolsinOffice;
    /// <summary>
    /// Character animator. Modes 5 to 8 hide its GameObject, and OK in mode 4 swaps its controller
    /// before the confetti.
    /// </summary>
    public Animator _motion;

    /// <summary>
    /// Both references are looked up by clone name in Start, so these objects must already be in
    /// the scene when the dialog opens. OK_Btn then calls manager components on them.
    /// </summary>
    GameObject Manage_Scripts;
    GameObject TraineeWindow;

    /// <summary>
    /// Scratch value used only to test whether a custom stage name exists. It is reused for the
    /// second idol in modes 4 and 6.
    /// </summary>
    string SV_stageName;

    /// <summary>
    /// Body parts for the first idol, filled by setImg. Leg1 and Leg2 always receive the same
    /// sprite.
    /// </summary>
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    /// <summary>
    /// The underscore-suffixed images mirror the set above for the second idol. SpHair_ and SpClo_
    /// are extra layers that can run an Animator instead of showing a static sprite.
    /// </summary>
    public Image Head_;
    public Image Clo_;
    public Image Leg1_;
    public Image Leg2_;
    public Image SpHair_;
    public Image SpClo_;
    /// <summary>
    /// Hair and clothing IDs resolved by setImg. The trailing-underscore IDs below hold the same
    /// for setImg_2.
    /// </summary>
    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;
    string BasicHairID_;
    string BasicCloID_;
    string NewHairID_;
    string NewCloID_;
    /// <summary>
    /// Panel with an extra choice, shown only in mode 7. Start activates or hides it and fills its
    /// caption from row 43.
    /// </summary>
    public GameObject TrophyDeleteAsk_obj;
    public Text TrophyDeleteAsk_t;
    /// <summary>
    /// Static flag that TrophyDelte_i_btn sets to 1. OK in mode 7 writes it to PlayerPrefs under
    /// the key "TrophyDeleteAsk_i".
    /// </summary>
    public static int TrophyDeleteAsk_i;
    /// <summary>
    /// Static object whose Trophy component is told to delete itself when OK is pressed in mode 7,
    /// so callers must set it before opening that mode.
    /// </summary>
    public static GameObject TrophyDeleteObj; 

    public void sound() //외부 호출용 
    {
        GameObject.Find ("BGM_cont").GetComponent<audio_controll>().yeah (); // 이름으로 특정 오브젝트에 컴포넌트 불러오는 방법 
    }

    void Start()
    {
        // Plays the audio_controll cue 1.5 seconds after the dialog starts. Invoke finds the
        // method by its string name, so renaming sound would stop the call without an error.
        Invoke ("sound", 1.5f);
                              
        // Stays true for the dialog's lifetime; only Exit_Btn and the two Tuto_ methods set it
        // back to false.
        Main_controll.NotificationOpened = true;
        // The language code is a digit string from "1" to "9". Every branch below compares against
        // these strings, and the table lookups index text_controll.data rows by it.
        setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
        // Called before any text_controll.data lookup in this Start.
        GameObject.Find ("Text_cont").GetComponent<text_controll>().CustomProcess_2 ();
        // Only mode 3 text uses the group name, but it is read on every open.
        Group_Name = PlayerPrefs.GetString ("GroupName_" + IdolGroup.NowGroup_N);
        // The key is the prefix joined with the number, for example "Me_Idol_stagename12" for idol
        // "12". An unset key gives an empty string, which sends control to the per-language
        // defaults.
        SV_stageName = PlayerPrefs.GetString ("Me_Idol_stagename" + Selected_Idol_Number);
        if (SV_stageName.Length > 0) {
            Stage_Name = PlayerPrefs.GetString ("Me_Idol_stagename" + Selected_Idol_Number);
        } else {
            // The default stage-name key is "BCD_N_" + number + "_stagename_" + suffix. For idol
            // "12" with language "2", for example, the key read is "BCD_N_12_stagename_eng". Codes
            // outside 1 to 9 leave Stage_Name unset.
            if (setting_controll.lang_int == "1") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_port");
            }
            if (setting_controll.lang_int == "4") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9") {
                Stage_Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_stagename_esp");
            }
        }


        // Mode 4 resolves the second idol's display name with the same rule as Stage_Name: a
        // custom name first, then the language default.
        if (Expulsion_N == 4) {
			SV_stageName = PlayerPrefs.GetString ("Me_Idol_stagename" + Selected_Idol_Number_2);
			if (SV_stageName.Length > 0) {
				AbilityIdolName = PlayerPrefs.GetString ("Me_Idol_stagename" + Selected_Idol_Number_2);
			} else {
            if (setting_controll.lang_int == "1") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_port");
            }
            if (setting_controll.lang_int == "4") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9") {
                    AbilityIdolName = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number_2 + "_stagename_esp");
            }
			}
        }
        //--------------------------------------------
        if (Expulsion_N == 6) {
            // Mode 6 repeats the mode 4 lookup exactly, because its message also names the second
            // idol.
            SV_stageName = PlayerPrefs.GetString("Me_Idol_stagename" + Selected_Idol_Number_2);
            if (SV_stageName.Length > 0) {
                AbilityIdolName = PlayerPrefs.GetString("Me_Idol_stagename" + Selected_Idol_Number_2);
            } else {
                if (setting_controll.lang_int == "1") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_kr");
                }
                if (setting_controll.lang_int == "2") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_eng");
                }
                if (setting_controll.lang_int == "3") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_port");
                }
                if (setting_controll.lang_int == "4") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_jp");
                }
                if (setting_controll.lang_int == "5") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_ch");
                }
                if (setting_controll.lang_int == "6") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_ch_b");
                }
                if (setting_controll.lang_int == "7") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_tl");
                }
                if (setting_controll.lang_int == "8") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_ind");
                }
                if (setting_controll.lang_int == "9") {
                    AbilityIdolName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_Number_2 + "_stagename_esp");
                }
            }
        }

        ///////////////////////////////
        if (Expulsion_N == 7) {
            // The trophy panel is forced on or off every time, so it appears only in mode 7
            // whatever its saved scene state.
            TrophyDeleteAsk_obj.SetActive(true);
            TrophyDeleteAsk_t.text = string.Format("{0}", text_controll.data[43][setting_controll.lang_int]);
        } else {
            TrophyDeleteAsk_obj.SetActive(false);
        }  


        if (setting_controll.lang_int == "1") {
            // Unlike Stage_Name, Name has no custom-name check. It always reads the language
            // default "BCD_N_" + number + "_name_" + suffix.
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_kr");
        }
        if (setting_controll.lang_int == "2") {
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_eng");
        }
        if (setting_controll.lang_int == "3") {
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_port");
        }
        if (setting_controll.lang_int == "4") {
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_jp");
        }
        if (setting_controll.lang_int == "5") {
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_ch");
        }
        if (setting_controll.lang_int == "6") {
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_ch_b");
        }
        if (setting_controll.lang_int == "7") {
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_tl");
        }
        if (setting_controll.lang_int == "8") {
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_ind");
        }
        if (setting_controll.lang_int == "9") {
            Name = PlayerPrefs.GetString ("BCD_N_" + Selected_Idol_Number + "_name_esp");
        }


        // The matching change_lang method fills the labels and places the name either before or
        // after the table phrase, depending on the language. Code "7" shares the English layout,
        // and codes "8" and "9" match none of these branches.
        if (setting_controll.lang_int == "1") {
            change_lang_KOR ();
        }
        // A single | on two bools evaluates both sides but gives the same result as ||.
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "7") {
            change_lang_ENG ();
        }
        if (setting_controll.lang_int == "3") {
            change_lang_PO ();
        }
        if (setting_controll.lang_int == "4") {
            change_lang_JP ();
        }
        if (setting_controll.lang_int == "5") {
            change_lang_ch_g ();
        }
        if (setting_controll.lang_int == "6") {
            change_lang_ch_b ();
        }

        // These clones are found by name. Modes 1, 3 and 5 call into MANAGE(Clone) and modes 2 and
        // 4 call into Trainee_window(Clone) when OK is pressed.
        Manage_Scripts = GameObject.Find ("MANAGE(Clone)");
        TraineeWindow = GameObject.Find ("Trainee_window(Clone)");

       
        // Modes 5 to 8 hide the character in the change_lang methods, so no idol sprites are
        // loaded for them. Every other mode, including 0, loads the first idol's picture.
        if (Expulsion_N != 5 && Expulsion_N != 6 && Expulsion_N != 7 && Expulsion_N != 8) {
            setImg();
        }
        // Hidden by default so that only mode 4, which compares two idols, shows the second
        // picture.
        Ability_idol.SetActive (false);
        if (Expulsion_N == 4) {
            setImg_2();
            Ability_idol.SetActive (true);
        }
    }

	public void setImg () {
		// Saved hair and clothing IDs for the idol. They are compared with the idol's basic IDs to
		// decide which sprite folder to load from.
		string Hair = PlayerPrefs.GetString ("IdolHair"+Selected_Idol_Number);
		string Cloth = PlayerPrefs.GetString ("IdolClo" + Selected_Idol_Number);
		// int.Parse turns the string number into an array index. For example, "12" reads
		// BCD_Basic_Hair[12]. A null or non-numeric value throws here.
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [int.Parse (Selected_Idol_Number)];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo [int.Parse (Selected_Idol_Number)];
		NewHairID = PlayerPrefs.GetString ("NewHair" + Selected_Idol_Number);
		NewCloID = PlayerPrefs.GetString ("NewClo" + Selected_Idol_Number);
		// If the saved hair still equals the basic hair, the trainee hair sprite is loaded.
		// Otherwise the sprite comes from the idol hair folder using the separately saved
		// "NewHair" ID, not the saved hair value itself.
		if (BasicHairID == Hair) {
			Head.sprite = Resources.Load <Sprite>("Character/Trains/Train_hair/" + BasicHairID+ "_b");
		} else {
			Head.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/" + NewHairID+ "_b");
		}
		// Clothing follows the same rule as hair. Suffix "_a" is the body sprite and "_d" is used
		// for both legs.
		if (BasicCloID == Cloth) {
			Clo.sprite = Resources.Load <Sprite>("Character/Trains/Train_clo/" + BasicCloID +"_a");
			Leg1.sprite = Resources.Load <Sprite>("Character/Trains/Train_clo/" + BasicCloID +"_d");
			Leg2.sprite = Resources.Load <Sprite>("Character/Trains/Train_clo/" + BasicCloID +"_d");
		} else {
			Clo.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + NewCloID +"_a");
			Leg1.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + NewCloID +"_d");
			Leg2.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + NewCloID +"_d");
		}
	}
	//------------------------
	//------------------------
//------------------------
	public void setImg_2 () {
		// Reads the second idol's saved IDs, including the extra hair and clothing layers, whose
		// default is null.
		string Hair = PlayerPrefs.GetString ("IdolHair"+Selected_Idol_Number_2);
		string Clo = PlayerPrefs.GetString ("IdolClo" + Selected_Idol_Number_2);
		string SpHair = PlayerPrefs.GetString ("IdolSpHair" + Selected_Idol_Number_2, null);
		string SpClo = PlayerPrefs.GetString ("IdolSpClo" + Selected_Idol_Number_2, null);
		// The second idol's basic IDs come from the same arrays, indexed by int.Parse of
		// Selected_Idol_Number_2.
		BasicHairID_ = MainPlayerprefs.BCD_Basic_Hair [int.Parse (Selected_Idol_Number_2)];
		BasicCloID_ = MainPlayerprefs.BCD_Basic_Clo [int.Parse (Selected_Idol_Number_2)];
		NewHairID_ = PlayerPrefs.GetString ("NewHair" + Selected_Idol_Number_2);
		NewCloID_ = PlayerPrefs.GetString ("NewClo" + Selected_Idol_Number_2);
		// Same folder choice as setImg, applied to the underscore-suffixed images.
		if (BasicHairID_ == Hair) {
			Head_.sprite = Resources.Load <Sprite>("Character/Trains/Train_hair/" + BasicHairID_ + "_b");
		} else {
			Head_.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/" + NewHairID_+ "_b");
		}
		if (BasicCloID_ == Clo) {
			Clo_.sprite = Resources.Load <Sprite>("Character/Trains/Train_clo/" + BasicCloID_ + "_a");
			Leg1_.sprite = Resources.Load <Sprite>("Character/Trains/Train_clo/" + BasicCloID_ + "_d");
			Leg2_.sprite = Resources.Load <Sprite>("Character/Trains/Train_clo/" + BasicCloID_ + "_d");
		} else {
			Clo_.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + NewCloID_ + "_a");
			Leg1_.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + NewCloID_ + "_d");
			Leg2_.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + NewCloID_ + "_d");
		}
		// An empty hair-layer ID shows the "Character/Transperant" sprite with the Animator off,
		// so nothing from a previous layer stays visible.
		if (SpHair.Length > 0) {
			// Only these two hair IDs are animated. They get an enabled Animator with a controller
			// from the "Anim" subfolder, named the same as the ID.
			if (SpHair == "Sh_co_3" || SpHair == "Sh_p_3") {
				SpHair_.GetComponent<Animator>().enabled = true;
				SpHair_.GetComponent<Animator>().runtimeAnimatorController = Resources.Load <RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/"+SpHair);
			}
			// This test is the exact complement of the one above, so it acts as an else. The
			// Animator is turned off first so that an animation cannot keep replacing the static
			// sprite loaded next.
			if (SpHair != "Sh_co_3" && SpHair != "Sh_p_3") {
				SpHair_.GetComponent<Animator>().enabled = false;
				SpHair_.sprite = Resources.Load <Sprite>("Character/Idols/Sp_Hair/"+SpHair+"_b");
			}
		} else {
			SpHair_.GetComponent<Animator>().enabled = false;
			SpHair_.sprite = Resources.Load <Sprite>("Character/Transperant");
		}
		// The clothing layer follows the hair-layer pattern. Only "Sc_co_0" is animated, and any
		// other non-empty ID loads a static "_a" sprite.
		if (SpClo.Length > 0) {
			if (SpClo == "Sc_co_0") {
				SpClo_.GetComponent<Animator>().enabled = true;
				SpClo_.GetComponent<Animator>().runtimeAnimatorController = Resources.Load <RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/"+SpClo);
			} else {
				SpClo_.GetComponent<Animator>().enabled = false;
				SpClo_.sprite = Resources.Load <Sprite>("Character/Idols/Sp_Clo/"+SpClo+"_a");
			}
		} else {
			SpClo_.GetComponent<Animator>().enabled = false;
			SpClo_.sprite = Resources.Load <Sprite>("Character/Transperant");
		}
	}

	//------------------------
	//------------------------


    public void change_lang_KOR()
    {
        // Button captions and the random talk line are identical in every change_lang method; only
        // the order of name and phrase in Main_t differs between them.
        Cancle_t.text = string.Format("{0}", text_controll.data[394][setting_controll.lang_int]);
        Ok_t.text = string.Format("{0}", text_controll.data[393][setting_controll.lang_int]);
        // Random.Range with int bounds excludes the upper bound, so Ran is 0, 1 or 2. The three if
        // blocks pick rows 401, 402 or 403 with equal chance.
        int Ran = Random.Range (0, 3);
        if (Ran == 0) {
            iodl_talk_text.text = string.Format ("{0}", text_controll.data[401][setting_controll.lang_int]);
        }
        if (Ran == 1) {
            iodl_talk_text.text = string.Format ("{0}", text_controll.data[402][setting_controll.lang_int]);
        }
        if (Ran == 2) {
            iodl_talk_text.text = string.Format ("{0}", text_controll.data[403][setting_controll.lang_int]);
        }
        iodl_talk_text_2.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
		if (Expulsion_N == 1) {
			Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
			// In this layout the name comes before the phrase, for example Stage_Name + row 396,
			// then row 397 on a new line.
			Main_t.text = string.Format("{0}{1}\n{2}", Stage_Name, text_controll.data[396][setting_controll.lang_int], text_controll.data[397][setting_controll.lang_int]);
        }
        if (Expulsion_N == 2) {
            Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
            // The setIdolsinOffice component is taken from the office object while it is active.
            // Otherwise it comes from IDOLHOME(Clone) or CAFETERIA(Clone). If both exist, the
            // cafeteria wins because it is checked second.
            if (Main_controll.OFFICE_OBj.activeInHierarchy) {
                _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
            } else {
                if (GameObject.Find("IDOLHOME(Clone)")) {
                    _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
                }
                if (GameObject.Find("CAFETERIA(Clone)")) {
                    _setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
                }
            }

			var ThisNums_ = TraineeBox.ThisTraineeNumbers;
			// When the trainee numbers equal the component's SpecialIdol_Numbers, an extra line
			// made of Name and row 398 is put in front, and row 397 closes the message. Otherwise
			// row 1617 replaces row 397.
			if (ThisNums_ == _setIdolsinOffice.SpecialIdol_Numbers) {
				Main_t.text = string.Format ("{0}{1}\n{2}{3}\n{4}", Name, text_controll.data [398] [setting_controll.lang_int], 
					Name, text_controll.data [396] [setting_controll.lang_int], 
					text_controll.data [397] [setting_controll.lang_int]);
			} else {
				Main_t.text = string.Format ("{0}{1}\n{2}", Name, text_controll.data [396] [setting_controll.lang_int], text_controll.data [1617] [setting_controll.lang_int]);
			}
        }
        if (Expulsion_N == 3) {
            Title_t.text = string.Format("{0}", text_controll.data[395][setting_controll.lang_int]);
			Main_t.text = string.Format ("{0}{1}\n{2}", Group_Name, text_controll.data [399] [setting_controll.lang_int], text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 4) {
            Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
			// The mode 4 message names Name, then the second idol, then Name again, each quoted,
			// with rows 436, 437 and 438 between them.
			Main_t.text = string.Format("'{0}'{1}'{2}'{3}{4}{5}", Name, 
				text_controll.data[436][setting_controll.lang_int], AbilityIdolName, text_controll.data[437][setting_controll.lang_int], 
				Name, text_controll.data[438][setting_controll.lang_int]);
        }
        if (Expulsion_N == 5) {
			// Modes 5 to 8 hide the character and move Main_t to local (0, 110, 0). Start skips
			// the idol sprites for exactly these modes.
			_motion.gameObject.SetActive (false);
			Main_t.transform.localPosition = new Vector3 (0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[1380][setting_controll.lang_int]);
            Main_t.text = string.Format("{0}", text_controll.data[1379][setting_controll.lang_int]);
        }
        if (Expulsion_N == 6) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
            // Mode 6 names only the second idol, quoted, followed by row 1384. It reuses the title
            // row 433 from mode 4.
            Main_t.text = string.Format("'{0}'{1}", 
                AbilityIdolName, text_controll.data[1384][setting_controll.lang_int]);
        }
        if (Expulsion_N == 7) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[1386][setting_controll.lang_int]);
            Main_t.text = string.Format("{0}", text_controll.data[1387][setting_controll.lang_int]);
        }
        // Main_t is set before Title_t in mode 8; the order has no effect because they are
        // separate labels.
        if (Expulsion_N == 8)
        {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Main_t.text = string.Format("{0}", text_controll.data[1390][setting_controll.lang_int]);
            Title_t.text = string.Format("{0}", text_controll.data[1383][setting_controll.lang_int]);
        }
    }

    public void change_lang_ENG()
    {
        Cancle_t.text = string.Format("{0}", text_controll.data[394][setting_controll.lang_int]);
        Ok_t.text = string.Format("{0}", text_controll.data[393][setting_controll.lang_int]);
        int Ran = Random.Range(0, 3);
        if (Ran == 0)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[401][setting_controll.lang_int]);
        }
        if (Ran == 1)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[402][setting_controll.lang_int]);
        }
        if (Ran == 2)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[403][setting_controll.lang_int]);
        }
        iodl_talk_text_2.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
		if (Expulsion_N == 1) {
			Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
			// In the English layout the phrase comes before the name, and a question mark follows
			// it. For example, the mode 1 text is row 396, a space, Stage_Name and "?", then row
			// 397 on the next line.
			Main_t.text = string.Format("{0} {1}?\n{2}", text_controll.data[396][setting_controll.lang_int],Stage_Name, text_controll.data[397][setting_controll.lang_int]);
        }
        if (Expulsion_N == 2) {
        Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
			if (Main_controll.OFFICE_OBj.activeInHierarchy) {
				_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
			} else {
				if (GameObject.Find("IDOLHOME(Clone)")) {
					_setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
				}
				if (GameObject.Find("CAFETERIA(Clone)")) {
					_setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
				}
			}

			var ThisNums_ = TraineeBox.ThisTraineeNumbers;
			if (ThisNums_ == _setIdolsinOffice.SpecialIdol_Numbers) {				
				// The special-trainee text has the same three parts as the Korean layout, but here
				// Name follows row 396 on the second line.
				Main_t.text = string.Format ("{0} {1}\n{2} {3}?\n{4}", Name, text_controll.data [398] [setting_controll.lang_int],
					text_controll.data [396] [setting_controll.lang_int], Name,
					text_controll.data [397] [setting_controll.lang_int]);
			} else {
				Main_t.text = string.Format ("{0} {1}?\n{2}", text_controll.data [396] [setting_controll.lang_int], Name, text_controll.data [1617] [setting_controll.lang_int]);
			}
        }
        if (Expulsion_N == 3) {
        Title_t.text = string.Format("{0}", text_controll.data[395][setting_controll.lang_int]);
			// The group name follows row 399, and the question mark goes after row 397 on the
			// second line.
			Main_t.text = string.Format ("{0} {1}\n{2}?", text_controll.data [399] [setting_controll.lang_int], Group_Name, text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 4) {
        Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
			// Row 436 leads, then Name, row 437 and the second idol, then Name again before row
			// 438 on a new line.
			Main_t.text = string.Format("'{0} '{1}'{2} '{3}'?\n'{4}'{5}", text_controll.data[436][setting_controll.lang_int],Name,text_controll.data[437][setting_controll.lang_int], 
				AbilityIdolName, Name, text_controll.data[438][setting_controll.lang_int]);
        }
        if (Expulsion_N == 5) {
			_motion.gameObject.SetActive (false);
			Main_t.transform.localPosition = new Vector3 (0, 110, 0);
        Title_t.text = string.Format("{0}", text_controll.data[1380][setting_controll.lang_int]);
        Main_t.text = string.Format("{0}", text_controll.data[1379][setting_controll.lang_int]);
        }
        if (Expulsion_N == 6) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
            Main_t.text = string.Format("'{0}'{1}",
                AbilityIdolName, text_controll.data[1384][setting_controll.lang_int]);
        }
        if (Expulsion_N == 7) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[1386][setting_controll.lang_int]);
            Main_t.text = string.Format("{0}", text_controll.data[1387][setting_controll.lang_int]);
        }
        if (Expulsion_N == 8)
        {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Main_t.text = string.Format("{0}", text_controll.data[1390][setting_controll.lang_int]);
            Title_t.text = string.Format("{0}", text_controll.data[1383][setting_controll.lang_int]);
        }
    }

    public void change_lang_PO()
    {
        Cancle_t.text = string.Format("{0}", text_controll.data[394][setting_controll.lang_int]);
        Ok_t.text = string.Format("{0}", text_controll.data[393][setting_controll.lang_int]);
        int Ran = Random.Range(0, 3);
        if (Ran == 0)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[401][setting_controll.lang_int]);
        }
        if (Ran == 1)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[402][setting_controll.lang_int]);
        }
        if (Ran == 2)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[403][setting_controll.lang_int]);
        }
        iodl_talk_text_2.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
		if (Expulsion_N == 1) {
			Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
			Main_t.text = string.Format("{0} {1}?\n{2}", text_controll.data[396][setting_controll.lang_int],Stage_Name, text_controll.data[397][setting_controll.lang_int]);
        }
        if (Expulsion_N == 2) {
        Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
			if (Main_controll.OFFICE_OBj.activeInHierarchy) {
				_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
			} else {
				if (GameObject.Find("IDOLHOME(Clone)")) {
					_setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
				}
				if (GameObject.Find("CAFETERIA(Clone)")) {
					_setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
				}
			}
			var ThisNums_ = TraineeBox.ThisTraineeNumbers;
			if (ThisNums_ == _setIdolsinOffice.SpecialIdol_Numbers) {				
				Main_t.text = string.Format ("{0} {1}\n{2} {3}?\n{4}", Name, text_controll.data [398] [setting_controll.lang_int],
					text_controll.data [396] [setting_controll.lang_int], Name,
					text_controll.data [397] [setting_controll.lang_int]);
			} else {
				Main_t.text = string.Format ("{0} {1}?\n{2}", text_controll.data [396] [setting_controll.lang_int], Name, text_controll.data [1617] [setting_controll.lang_int]);
			}
        }
        if (Expulsion_N == 3) {
        Title_t.text = string.Format("{0}", text_controll.data[395][setting_controll.lang_int]);
			Main_t.text = string.Format ("{0} {1}\n{2}?", text_controll.data [399] [setting_controll.lang_int], Group_Name, text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 4) {
        Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
        // The Portuguese mode 4 text is a fixed sentence instead of table rows. Name fills both
        // {0} slots and AbilityIdolName fills {1}.
        Main_t.text = string.Format("Você daria a {0} possibilidade de {1}? As informações em {0} desaparecerão.", Name, AbilityIdolName);
        }
        if (Expulsion_N == 5) {
			_motion.gameObject.SetActive (false);
			Main_t.transform.localPosition = new Vector3 (0, 110, 0);
        Title_t.text = string.Format("{0}", text_controll.data[1380][setting_controll.lang_int]);
        Main_t.text = string.Format("{0}", text_controll.data[1379][setting_controll.lang_int]);
        }
        if (Expulsion_N == 6) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
            Main_t.text = string.Format("'{0}'{1}",
                AbilityIdolName, text_controll.data[1384][setting_controll.lang_int]);
        }
        if (Expulsion_N == 7) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[1386][setting_controll.lang_int]);
            Main_t.text = string.Format("{0}", text_controll.data[1387][setting_controll.lang_int]);
        }
        if (Expulsion_N == 8) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Main_t.text = string.Format("{0}", text_controll.data[1390][setting_controll.lang_int]);
            Title_t.text = string.Format("{0}", text_controll.data[1383][setting_controll.lang_int]);
        }
    }

    public void change_lang_JP()
    {
        Cancle_t.text = string.Format("{0}", text_controll.data[394][setting_controll.lang_int]);
        Ok_t.text = string.Format("{0}", text_controll.data[393][setting_controll.lang_int]);
        int Ran = Random.Range(0, 3);
        if (Ran == 0)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[401][setting_controll.lang_int]);
        }
        if (Ran == 1)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[402][setting_controll.lang_int]);
        }
        if (Ran == 2)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[403][setting_controll.lang_int]);
        }
        iodl_talk_text_2.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
		if (Expulsion_N == 1) {
			Title_t.text = string.Format ("{0}", text_controll.data [392] [setting_controll.lang_int]);
			// Japanese uses the same name-first layout as Korean.
			Main_t.text = string.Format ("{0}{1}\n{2}", Stage_Name, text_controll.data [396] [setting_controll.lang_int], text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 2) {
        Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
			if (Main_controll.OFFICE_OBj.activeInHierarchy) {
				_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
			} else {
				if (GameObject.Find("IDOLHOME(Clone)")) {
					_setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
				}
				if (GameObject.Find("CAFETERIA(Clone)")) {
					_setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
				}
			}
			var ThisNums_ = TraineeBox.ThisTraineeNumbers;
			if (ThisNums_ == _setIdolsinOffice.SpecialIdol_Numbers) {
				Main_t.text = string.Format ("{0}{1}\n{2}{3}\n{4}", Name, text_controll.data [398] [setting_controll.lang_int],
					Name, text_controll.data [396] [setting_controll.lang_int],
					text_controll.data [397] [setting_controll.lang_int]);
			} else {
				Main_t.text = string.Format ("{0}{1}\n{2}", Name, text_controll.data [396] [setting_controll.lang_int], text_controll.data [1617] [setting_controll.lang_int]);
			}
        }
        if (Expulsion_N == 3) {
        Title_t.text = string.Format("{0}", text_controll.data[395][setting_controll.lang_int]);
			Main_t.text = string.Format ("{0}{1}\n{2}", Group_Name, text_controll.data [399] [setting_controll.lang_int], text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 4) {
        Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
			// Unlike the Korean version, this layout puts a line break between the second idol's
			// part and the closing sentence.
			Main_t.text = string.Format ("'{0}'{1} '{2}'{3}\n'{4}'{5}",Name,text_controll.data[436][setting_controll.lang_int], 
				AbilityIdolName, text_controll.data[437][setting_controll.lang_int], 
				Name, text_controll.data[438][setting_controll.lang_int]);
        }
        if (Expulsion_N == 5) {
			_motion.gameObject.SetActive (false);
			Main_t.transform.localPosition = new Vector3 (0, 110, 0);
        Title_t.text = string.Format("{0}", text_controll.data[1380][setting_controll.lang_int]);
        Main_t.text = string.Format("{0}", text_controll.data[1379][setting_controll.lang_int]);
        }
        if (Expulsion_N == 6) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
            Main_t.text = string.Format("'{0}'{1}",
                AbilityIdolName, text_controll.data[1384][setting_controll.lang_int]);
        }
        if (Expulsion_N == 7) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[1386][setting_controll.lang_int]);
            Main_t.text = string.Format("{0}", text_controll.data[1387][setting_controll.lang_int]);
        }
        if (Expulsion_N == 8)
        {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Main_t.text = string.Format("{0}", text_controll.data[1390][setting_controll.lang_int]);
            Title_t.text = string.Format("{0}", text_controll.data[1383][setting_controll.lang_int]);
        }
    }

    public void change_lang_ch_g()
    {
        Cancle_t.text = string.Format("{0}", text_controll.data[394][setting_controll.lang_int]);
        Ok_t.text = string.Format("{0}", text_controll.data[393][setting_controll.lang_int]);
        int Ran = Random.Range(0, 3);
        if (Ran == 0)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[401][setting_controll.lang_int]);
        }
        if (Ran == 1)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[402][setting_controll.lang_int]);
        }
        if (Ran == 2)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[403][setting_controll.lang_int]);
        }
        iodl_talk_text_2.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
		if (Expulsion_N == 1) {
			Title_t.text = string.Format ("{0}", text_controll.data [392] [setting_controll.lang_int]);
			// Language code "5" uses the name-first layout with no added spaces.
			Main_t.text = string.Format ("{0}{1}\n{2}", Stage_Name, text_controll.data [396] [setting_controll.lang_int], text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 2) {
        Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
			if (Main_controll.OFFICE_OBj.activeInHierarchy) {
				_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
			} else {
				if (GameObject.Find("IDOLHOME(Clone)")) {
					_setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
				}
				if (GameObject.Find("CAFETERIA(Clone)")) {
					_setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
				}
			}
			var ThisNums_ = TraineeBox.ThisTraineeNumbers;
			if (ThisNums_ == _setIdolsinOffice.SpecialIdol_Numbers) {
				Main_t.text = string.Format ("{0}{1}\n{2}{3}\n{4}", Name, text_controll.data [398] [setting_controll.lang_int],
					Name, text_controll.data [396] [setting_controll.lang_int],
					text_controll.data [397] [setting_controll.lang_int]);
			} else {
				Main_t.text = string.Format ("{0}{1}\n{2}", Name, text_controll.data [396] [setting_controll.lang_int], text_controll.data [1617] [setting_controll.lang_int]);
			}
        }
        if (Expulsion_N == 3) {
        Title_t.text = string.Format("{0}", text_controll.data[395][setting_controll.lang_int]);
			Main_t.text = string.Format ("{0}{1}\n{2}", Group_Name, text_controll.data [399] [setting_controll.lang_int], text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 4) {
        Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
			// Same format as the Japanese mode 4 text.
			Main_t.text = string.Format ("'{0}'{1} '{2}'{3}\n'{4}'{5}",Name,text_controll.data[436][setting_controll.lang_int], 
				AbilityIdolName, text_controll.data[437][setting_controll.lang_int], 
				Name, text_controll.data[438][setting_controll.lang_int]);
        }
        if (Expulsion_N == 5) {
			_motion.gameObject.SetActive (false);
			Main_t.transform.localPosition = new Vector3 (0, 110, 0);
        Title_t.text = string.Format("{0}", text_controll.data[1380][setting_controll.lang_int]);
        Main_t.text = string.Format("{0}", text_controll.data[1379][setting_controll.lang_int]);
        }
        if (Expulsion_N == 6) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
            Main_t.text = string.Format("'{0}'{1}",
                AbilityIdolName, text_controll.data[1384][setting_controll.lang_int]);
        }
        if (Expulsion_N == 7) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[1386][setting_controll.lang_int]);
            Main_t.text = string.Format("{0}", text_controll.data[1387][setting_controll.lang_int]);
        }
        if (Expulsion_N == 8)
        {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Main_t.text = string.Format("{0}", text_controll.data[1390][setting_controll.lang_int]);
            Title_t.text = string.Format("{0}", text_controll.data[1383][setting_controll.lang_int]);
        }
    }

    public void change_lang_ch_b()
    {
        Cancle_t.text = string.Format("{0}", text_controll.data[394][setting_controll.lang_int]);
        Ok_t.text = string.Format("{0}", text_controll.data[393][setting_controll.lang_int]);
        int Ran = Random.Range(0, 3);
        if (Ran == 0)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[401][setting_controll.lang_int]);
        }
        if (Ran == 1)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[402][setting_controll.lang_int]);
        }
        if (Ran == 2)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[403][setting_controll.lang_int]);
        }
        iodl_talk_text_2.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
		if (Expulsion_N == 1) {
			Title_t.text = string.Format ("{0}", text_controll.data [392] [setting_controll.lang_int]);
			// Language code "6" repeats the layout of code "5" line for line.
			Main_t.text = string.Format ("{0}{1}\n{2}", Stage_Name, text_controll.data [396] [setting_controll.lang_int], text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 2) {
        Title_t.text = string.Format("{0}", text_controll.data[392][setting_controll.lang_int]);
			if (Main_controll.OFFICE_OBj.activeInHierarchy) {
				_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
			} else {
				if (GameObject.Find("IDOLHOME(Clone)")) {
					_setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
				}
				if (GameObject.Find("CAFETERIA(Clone)")) {
					_setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
				}
			}
			var ThisNums_ = TraineeBox.ThisTraineeNumbers;
			if (ThisNums_ == _setIdolsinOffice.SpecialIdol_Numbers) {
				Main_t.text = string.Format ("{0}{1}\n{2}{3}\n{4}", Name, text_controll.data [398] [setting_controll.lang_int],
					Name, text_controll.data [396] [setting_controll.lang_int],
					text_controll.data [397] [setting_controll.lang_int]);
			} else {
				Main_t.text = string.Format ("{0}{1}\n{2}", Name, text_controll.data [396] [setting_controll.lang_int], text_controll.data [1617] [setting_controll.lang_int]);
			}
        }
        if (Expulsion_N == 3) {
        Title_t.text = string.Format("{0}", text_controll.data[395][setting_controll.lang_int]);
			Main_t.text = string.Format ("{0}{1}\n{2}", Group_Name, text_controll.data [399] [setting_controll.lang_int], text_controll.data [397] [setting_controll.lang_int]);
        }
        if (Expulsion_N == 4) {
        Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
			// Same format as the Japanese mode 4 text.
			Main_t.text = string.Format ("'{0}'{1} '{2}'{3}\n'{4}'{5}",Name,text_controll.data[436][setting_controll.lang_int], 
				AbilityIdolName, text_controll.data[437][setting_controll.lang_int], 
				Name, text_controll.data[438][setting_controll.lang_int]);
        }
        if (Expulsion_N == 5) {
			_motion.gameObject.SetActive (false);
			Main_t.transform.localPosition = new Vector3 (0, 110, 0);
        Title_t.text = string.Format("{0}", text_controll.data[1380][setting_controll.lang_int]);
        Main_t.text = string.Format("{0}", text_controll.data[1379][setting_controll.lang_int]);
        }
        if (Expulsion_N == 6) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[433][setting_controll.lang_int]);
            Main_t.text = string.Format("'{0}'{1}",
                AbilityIdolName, text_controll.data[1384][setting_controll.lang_int]);
        }
        if (Expulsion_N == 7) {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Title_t.text = string.Format("{0}", text_controll.data[1386][setting_controll.lang_int]);
            Main_t.text = string.Format("{0}", text_controll.data[1387][setting_controll.lang_int]);
        }
        if (Expulsion_N == 8)
        {
            _motion.gameObject.SetActive(false);
            Main_t.transform.localPosition = new Vector3(0, 110, 0);
            Main_t.text = string.Format("{0}", text_controll.data[1390][setting_controll.lang_int]);
            Title_t.text = string.Format("{0}", text_controll.data[1383][setting_controll.lang_int]);
        }
    }

    //----------------------------
    public void confetti ()//칭찬 
	{
		// The prefab asset is kept in _child2 only as a template. After SetParent, which keeps
		// world position by default, its local position and scale are copied onto the new instance
		// so that it sits under the dialog the way the prefab defines.
		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/Confetti/Confetti");
		Main_controll._child = (GameObject)Instantiate (Resources.Load("Prefab/Confetti/Confetti")); 
		// The effects are parented to this dialog, so they are destroyed with it when the dialog
		// closes.
		Main_controll._child.transform.SetParent (GameObject.Find ("ReallyExpulsion(Clone)").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		//----------------------------
		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/effect_2");
		Main_controll._child = (GameObject)Instantiate (Resources.Load("Prefab/effect_2")); 
		Main_controll._child.transform.SetParent (GameObject.Find ("ReallyExpulsion(Clone)").transform);
		// The second effect gets a fixed local position instead of the prefab's; only its scale is
		// copied from the template.
		Main_controll._child.transform.localPosition = new Vector3 (-531, -103, 0);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		//----------------------------
	}
    //----------------------------
    public void OK_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Set first as the default reaction. Modes 4 and 6 overwrite it later with row 439.
		Main_t.text = string.Format("{0}", text_controll.data[407][setting_controll.lang_int]);
		if (Expulsion_N == 1) {			
			// Mode 1 hands removal to manage_Group on MANAGE(Clone), then closes the dialog after
			// 3 seconds.
			Manage_Scripts.GetComponent<manage_Group>().Expulsion();
			Invoke ("Exit_Btn", 3.0F);
			GameObject.Find("btn_exit_EX").SetActive(true);
        }
        if (Expulsion_N == 2) {
            // During the tutorial (Tutorial_N 0), Exit_Btn would do nothing. So the arrow is
            // hidden, the tutorial advances one step, and Tuto_TraineeExpulsion closes the dialog
            // after 3 seconds instead.
            TraineeWindow.GetComponent<Trainee_window>().Expulsion();
            if (Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.SetActive(false);
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                Invoke("Tuto_TraineeExpulsion", 3.0f);
            } else {
                Invoke ("Exit_Btn", 3.0F);
            }
            GameObject.Find("btn_exit_EX").SetActive(true);
        }
        if (Expulsion_N == 3) {
            // Mode 3 calls manage_company on the MANAGE clone and closes after the same 3-second
            // delay as mode 1.
            Manage_Scripts.GetComponent<manage_company>().Expulsion();
            Invoke ("Exit_Btn", 3.0F);
            GameObject.Find("btn_exit_EX").SetActive(true);
        }
        if (Expulsion_N == 4) {
            // Trainee_window performs the transfer. The saved "Sche_Made_" value for the current
            // group is then reset to 0.
            TraineeWindow.GetComponent<Trainee_window>().PlusAbility();

            PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);

            if (GameObject.Find("tears")) {
                GameObject.Find("tears").SetActive (false);
            }
            // The character switches to another animation controller, confetti follows 1 second
            // later, and the dialog closes after 5 seconds, leaving time for the effects.
            _motion.runtimeAnimatorController = Resources.Load <RuntimeAnimatorController>("Animation/for_ani_folder");
            Invoke("confetti", 1.0f);
            // The tutorial path mirrors mode 2 but waits 5 seconds and calls Tuto_PlusAbility,
            // which advances the tutorial once more.
            if (Tutorial_controll.Tutorial_N == 0) {
                TUTORIAL.TutorialArrow.SetActive(false);
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                Invoke("Tuto_PlusAbility", 5.0f);
            } else {
                Invoke ("Exit_Btn", 5.0F);
            }
            Main_t.text = string.Format("{0}", text_controll.data[439][setting_controll.lang_int]);
            GameObject.Find("btn_exit_EX").SetActive(true);
        }
        if (Expulsion_N == 5) {
            // Mode 5 closes immediately after manage_company runs, with no reaction delay.
            Manage_Scripts.GetComponent<manage_company>().DestoryHistory();
            Exit_Btn();
        }

        if (Expulsion_N == 6) {
            // Mode 6 schedules no Exit_Btn call here, so the dialog stays open after the transfer
            // until Exit_Btn is called another way. The exit button is shown only if Find locates
            // it.
            GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>().SelectExpulsion_go();
            PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);
            Main_t.text = string.Format("{0}", text_controll.data[439][setting_controll.lang_int]);
            if (GameObject.Find("btn_exit_EX"))
            {
                GameObject.Find("btn_exit_EX").SetActive(true);
            }
            DebugExtension.DebugLog("ABILITY TRANSFER");
        }

        if (Expulsion_N == 7) {
            // The Trophy component on the static TrophyDeleteObj deletes its trophy. The current
            // TrophyDeleteAsk_i value is then saved to PlayerPrefs.
            TrophyDeleteObj.GetComponent<Trophy>().DeleteThisTrophy();
            PlayerPrefs.SetInt("TrophyDeleteAsk_i", TrophyDeleteAsk_i);
            Exit_Btn();
        }

        if (Expulsion_N == 8)
        {
            // Mode 8 calls SelectExpulsionGO, a different method from the SelectExpulsion_go used
            // in mode 6, and then closes.
            GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>().SelectExpulsionGO();
            Exit_Btn();
        }


        // This runs in every mode, even after Exit_Btn was called above. Destroy takes effect only
        // at the end of the frame, so hiding both buttons prevents a second press during the
        // delay.
        GameObject.Find("Cancle_btn_EX").SetActive(false);
        GameObject.Find("OK_btn_EX").SetActive(false);
        // The reaction line is picked at random from rows 404 to 406, in the same way as the
        // greeting in the change_lang methods.
        int Ran = Random.Range(0, 3);
        if (Ran == 0)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[404][setting_controll.lang_int]);
        }
        if (Ran == 1)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[405][setting_controll.lang_int]);
        }
        if (Ran == 2)
        {
            iodl_talk_text.text = string.Format("{0}", text_controll.data[406][setting_controll.lang_int]);
        }
        iodl_talk_text_2.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
        
    }
    //----------------------------
    
    public void TrophyDelte_i_btn() {
        // The flag is only set to 1 here. The value is saved when OK is pressed in mode 7, and the
        // panel's icon swaps to "icon_45".
        TrophyDeleteAsk_i = 1;
        TrophyDeleteAsk_obj.GetComponent<Image>().sprite = Resources.Load <Sprite>("icon_45");
    }

    public void no_btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Cancel is ignored during the tutorial, apart from the click sound.
        if (Tutorial_controll.Tutorial_N != 0) {
            // Modes 5 to 8 close at once. The other modes show a refusal message and a random line
            // from rows 411 to 413, then close after 3 seconds.
            if (Expulsion_N == 5 | Expulsion_N == 6 | Expulsion_N == 7 | Expulsion_N == 8) {
                Exit_Btn();
            } else {
                GameObject.Find ("btn_exit_EX").SetActive (false);
                GameObject.Find ("Cancle_btn_EX").SetActive (false);
                GameObject.Find ("OK_btn_EX").SetActive (false);
                // All four objects are found by name, so they must still be active at this point.
                GameObject.Find ("tears").SetActive (false);
                Main_t.text = string.Format ("{0}", text_controll.data [410] [setting_controll.lang_int]);
                int Ran = Random.Range (0, 3);
                if (Ran == 0) {
                    iodl_talk_text.text = string.Format ("{0}", text_controll.data [411] [setting_controll.lang_int]);
                }
                if (Ran == 1) {
                    iodl_talk_text.text = string.Format ("{0}", text_controll.data [412] [setting_controll.lang_int]);
                }
                if (Ran == 2) {
                    iodl_talk_text.text = string.Format ("{0}", text_controll.data [413] [setting_controll.lang_int]);
                }
                iodl_talk_text_2.text = string.Format ("{0}", text_controll.data [447] [setting_controll.lang_int]);
                Invoke ("Exit_Btn", 3.0F);
            }
        }
    }
    //----------------------------
    public void Tuto_TraineeExpulsion ()
    {        
        // Runs 3 seconds after OK in tutorial mode 2. It puts the tutorial arrow back, clears the
        // dialog flag and static state, and destroys this dialog.
        TUTORIAL.TutorialArrow.SetActive(true);
        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-634, 566, 0);
		Main_controll.NotificationOpened = false;
        // Gray_panel is moved under the tutorial object before it is hidden. Both Find calls must
        // come before SetActive(false), because GameObject.Find does not return inactive objects.
        GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
        GameObject.Find("Gray_panel").SetActive(false);
        // Resetting the statics stops the next dialog from reusing this mode or selection.
        Expulsion_N = 0;
        Selected_Idol_Number = null;
        Destroy(this.gameObject);
    }
    public void Tuto_PlusAbility ()
    {
        TUTORIAL.TutorialArrow.SetActive(true);
		Main_controll.NotificationOpened = false;
        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-634, 566, 0);
        // Unlike Tuto_TraineeExpulsion, this path advances the tutorial a second time. OK_Btn
        // already advanced it once.
        GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn(); 
        GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
        GameObject.Find("Gray_panel").SetActive(false);
        Expulsion_N = 0;
        Selected_Idol_Number = null;
        Destroy(this.gameObject);
    }
    //----------------------------
    public void Exit_Btn ()
    {
        // The click sound plays every time. The rest is skipped while Tutorial_N is 0, so the
        // scheduled Tuto_ methods are the only way a tutorial dialog closes.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0) {
			// Clears the dialog flag and the static mode and selection before destroying the
			// dialog, reversing what Start and the caller set up.
			Main_controll.NotificationOpened = false;
            Expulsion_N = 0;
            Selected_Idol_Number = null;
            Destroy(this.gameObject);
        }
    }
    //----------------------------
}
