/*
 * Drives a group-management screen. It loads the member IDs of the active group
 * (IdolGroup.NowGroup_N) from PlayerPrefs into Idol_Numbers, builds one slot box per member slot,
 * and fills a detail panel for the member at the shared index Idol_Member.Idol_N_i: stats, profile
 * text, fan-rank images, passion and HP bars, SNS icons and title badges. Nearly every display
 * method indexes Idol_Numbers with that shared index, so SetArrayLength must fill the list before
 * SetData or any per-member method runs. Expulsion turns the selected member back into a trainee,
 * packs the remaining slots toward index 0, clears their roommate entries and rebuilds the view.
 * All lasting state sits in PlayerPrefs keys built from the group number and the member ID, with
 * stats stored as numeric strings.
 */
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using System;

public class manage_Group : MonoBehaviour {

    /// <summary>
    /// Member slot capacity for groups 0 to 2. Start loads these with a fallback of 5. When
    /// Tutorial_N is 0, it forces group 0's saved value to 5.
    /// </summary>
    public static int Memeber_N_limit_0, Memeber_N_limit_1, Memeber_N_limit_2;
    /// <summary>
    /// Member counts for groups 0 to 2, loaded in Start. The methods below re-read "NumofIdols_" +
    /// group from PlayerPrefs instead of using these fields.
    /// </summary>
    public static int NumofIdols_0, NumofIdols_1,NumofIdols_2;
    /// <summary>
    /// Gender code for each group as saved in PlayerPrefs. SetData reads the current group's value
    /// again and only reacts to "f" or "m".
    /// </summary>
    public static string Group_Gender_0, Group_Gender_1, Group_Gender_2;

    /// <summary>
    /// Member ID strings of the current group, one entry per slot up to the slot limit. Filled
    /// slots hold numeric text, because the IDs go through int.Parse to index MainPlayerprefs
    /// arrays and form the suffix of every per-member key. Vacant slots hold whatever was saved for
    /// them.
    /// </summary>
    public List<string> Idol_Numbers; //그룹멤버 릿스트


    //개별 멤버 능력치 표시용 텍스트
    public Text Vacal_t; // 보컬 텍스트
    public Text Dance_t; //춤
    public Text Enter_t;
    public Text Act_t;
    public Text Lyric_t; //작사
    public Text Comp_t; //작곡
    public Text Fan_t;
    public Text Cool_t;
    public Text Cute_t;
    public Text Pretty_t;
    public Text Sexy_t;
    public Text Info_t; //개별멤버 정보

    public Text RemainFan_t;
    public Text Vocal_rank;
    public Text Dance_rank;
    public Text Enter_rank;
    public Text Act_rank;
    public Text Lyric_rank;
    public Text Comp_rank;
    public Text Name_t;
    public Text Age_t;
    public Text Gender_t;
    public Text stagename_t;


    /// <summary>
    /// Parsed stats of the selected member. SetData writes them; SetText, SetRankImg and
    /// SetAbilityRank read them.
    /// </summary>
    private long Vocal_rate;
    private long Dance_rate;
    private long Enter_rate;
    private long Act_rate;
    private long Lyric_rate;
    private long Comp_rate;
    /// <summary>
    /// Whole-number fan count of the selected member, truncated from a float. Both rank methods
    /// choose their tier from it.
    /// </summary>
    private long Fan_rate;
    /// <summary>
    /// Fans still needed to reach the next tier. SetRankImg computes it and SetText prints it.
    /// </summary>
    private long RemainFan_rate;
    private long Cool_rate;
    private long Cute_rate;
    private long Pretty_rate;
    private long Sexy_rate;


	/// <summary>
	/// Fill images for the selected member's passion and HP. SetText sets fillAmount in the range 0
	/// to 1.
	/// </summary>
	public Image PassionBar; //멤버별 열정게이지바
    public Image HPBar;
    /// <summary>
    /// Passion of the last member shown. SetText clamps it to 0..100 and also writes the clamped
    /// value back to PlayerPrefs.
    /// </summary>
    public static float Passion;

    /// <summary>
    /// Rank badge images. From the S tier upward, SetRankImg drives Rank_img through an Animator
    /// instead of a static sprite.
    /// </summary>
    public Image Rank_img; //개별멤버 랭크 이미지
    public Image Rank_plus_img; //개별멤버 랭크 "+" 이미지

    /// <summary>
    /// Portrait group. It is hidden when Tutorial_N is 0 and turned on again each time SetData
    /// runs.
    /// </summary>
    public GameObject Thumnail_obj;
    /// <summary>
    /// Hair image. It also serves as parent for the title badges that SetIdolTitle creates and
    /// DeleteTitles destroys. TakeOFFClothes reads its sprite name.
    /// </summary>
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;

    public Text GroupName;

    /// <summary>
    /// Taken in Start from the office object, or else from an IDOLHOME or CAFETERIA clone.
    /// Expulsion calls SaveIdolPosition and Manage_GetArray on it, so one of these objects must
    /// exist when a member is removed.
    /// </summary>
    private setIdolsinOffice _setIdolsinOffice;
    private manage_company _manage_company;

    public Image IdolBackImg;
    public Text DEBUG;

    public Image FriendPoint_Img;
    /// <summary>
    /// Each "_r" field is a prefab template loaded from Resources, and each other field is the
    /// clone most recently made from it. SetCharacterBoxes reuses these fields on every loop pass
    /// and copies position and scale from the template.
    /// </summary>
    GameObject Idol_Member_r, Idol_Member_empty_r;
    GameObject Idol_Member_obj, Idol_Member_empty;
    /// <summary>
    /// Container for the slot boxes. DeleteCharacterBoxes destroys every child of it.
    /// </summary>
    public GameObject Idol_Mem_parent;


	void Start () {
		// Prefer the office's component when the office is active. Otherwise search the scene by
		// clone name. If both IDOLHOME and CAFETERIA clones exist, CAFETERIA wins because it is
		// checked second.
		if (Main_controll.OFFICE_OBj.activeInHierarchy) {
			_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice> ();
		} else {
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
            }
            if (GameObject.Find("CAFETERIA(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();

            }
        }

        // Global values are loaded before the branch below, because it depends on Tutorial_N and
        // the later calls depend on NowGroup_N and lang_int. lang_int is a string code from "1" to
        // "9" that selects the localized text.
        _manage_company = GetComponent<manage_company>();
        Tutorial_controll.Tutorial_N = PlayerPrefs.GetInt("Tutorial_N");
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0);
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        // When Tutorial_N is 0, the panel shows zeroed placeholders and no member boxes. Any other
        // value loads the saved group.
        if (Tutorial_controll.Tutorial_N==0)
        {
            // Writing 5 and reading it back leaves group 0's saved limit at 5, whatever was stored
            // before.
            Memeber_N_limit_0 = 5;
            PlayerPrefs.SetInt("Memeber_N_limit_0", Memeber_N_limit_0);
            Memeber_N_limit_0 = PlayerPrefs.GetInt("Memeber_N_limit_0");
            Thumnail_obj.SetActive(false);
            // SetFirst sets Fan_rate to 0, so SetRankImg then takes the lowest tier and shows the
            // base badge. SetArrayLength runs last, so Idol_Numbers is reloaded for later calls.
            SetFirst();
            SetRankImg();
            SetArrayLength();
        }
        else
        {
            // Restore all three groups' settings. Limits fall back to 5; counts fall back to 0.
            Group_Gender_0 = PlayerPrefs.GetString("Group_Gender_0");
            Group_Gender_1 = PlayerPrefs.GetString("Group_Gender_1");
            Group_Gender_2 = PlayerPrefs.GetString("Group_Gender_2");
            Memeber_N_limit_0 = PlayerPrefs.GetInt("Memeber_N_limit_0", 5);
            Memeber_N_limit_1 = PlayerPrefs.GetInt("Memeber_N_limit_1", 5);
            Memeber_N_limit_2 = PlayerPrefs.GetInt("Memeber_N_limit_2", 5);
            NumofIdols_0 = PlayerPrefs.GetInt("NumofIdols_0");
            NumofIdols_1 = PlayerPrefs.GetInt("NumofIdols_1");
            NumofIdols_2 = PlayerPrefs.GetInt("NumofIdols_2");
            Thumnail_obj.SetActive(true);
            // The order matters. SetArrayLength fills Idol_Numbers, which SetDataAtFirst indexes
            // at slot 0 and which SetCharacterBoxes and GetIdolsTitle read.
            SetArrayLength();
            SetDataAtFirst();
            SetCharacterBoxes();

         
            
        }


    }

    /// <summary>
    /// Puts the detail panel in an empty state: every number reads "0", every ability grade reads
    /// "F", both bars are full, and Fan_rate is 0 for the next SetRankImg call.
    /// </summary>
    public void SetFirst()
    {
        Fan_rate = 0;
        Age_t.text = string.Format("0");
        Vacal_t.text = string.Format("0");
        Dance_t.text = string.Format("0");
        Enter_t.text = string.Format("0");
        Act_t.text = string.Format("0");
        Lyric_t.text = string.Format("0");
        Comp_t.text = string.Format("0");
        Fan_t.text = string.Format("0");
        RemainFan_t.text = string.Format("0");
        Cool_t.text = string.Format("0");
        Cute_t.text = string.Format("0");
        Pretty_t.text = string.Format("0");
        Sexy_t.text = string.Format("0");

        Vocal_rank.text = "F";
        Dance_rank.text = "F";
        Enter_rank.text = "F";
        Act_rank.text = "F";
        Lyric_rank.text = "F";
        Comp_rank.text = "F";

        PassionBar.fillAmount = 1.0f;
        HPBar.fillAmount = 1.0f;

    }

    /// <summary>
    /// Rebuilds Idol_Numbers with one entry per slot of the current group, using the saved limit
    /// with a fallback of 5. Example: group 1 with limit 6 reads keys Idol_Member_Numbers_1_0
    /// through Idol_Member_Numbers_1_5. A key that was never saved comes back as PlayerPrefs'
    /// empty-string default.
    /// </summary>
    public void SetArrayLength()
    {
       
        Idol_Numbers = new List<string>();
        Idol_Numbers.Clear();

        int a = PlayerPrefs.GetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 5);
        for (int i = 0; i < a; i++)
        {
            Idol_Numbers.Add(PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i));
        }

       


    }

    /// <summary>
    /// Selects slot 0 and redraws the detail panel. Both Start and Expulsion use it, so after a
    /// removal the first member is shown.
    /// </summary>
    public void SetDataAtFirst()
    {
        Idol_Member.Idol_N_i = 0;
        SetData();
    }


    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame. The old boxes therefore still exist
    /// while SetCharacterBoxes builds the new ones in the same frame.
    /// </summary>
    public void DeleteCharacterBoxes()
    {
        foreach (Transform child in Idol_Mem_parent.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Lays slot boxes out left to right. Filled boxes go at indexes 0..NumofIdols-1, empty boxes
    /// at NumofIdols..limit-1, and a "Plus_member" box at index limit while the limit is under 10.
    /// Each x is the Idol_Member template's x - 1617 + index*309. Example: 3 members with limit 5
    /// give filled boxes at 0-2, empty at 3-4, and the plus box at 5, whose offset is -1617 + 1545
    /// = -72.
    /// </summary>
    public void SetCharacterBoxes()
    {
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // This read has no fallback, so a missing key gives 0 here, while SetArrayLength uses 5
        // for the same key.
        int Memeber_N_limit = PlayerPrefs.GetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N);
        // An empty group gets no boxes at all, not even the plus box.
        if (NumofIdols > 0)
        {
            for (int i = 0; i < NumofIdols; i++)
            {
                Idol_Member_r = (GameObject)Resources.Load("Prefab/MANAGE/Idol_Member");
                Idol_Member_obj = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/Idol_Member"));
                Idol_Member_obj.transform.SetParent(Idol_Mem_parent.transform);
                Idol_Member_obj.transform.localPosition = new Vector3(Idol_Member_r.transform.localPosition.x - 1617 + i * 309, Idol_Member_r.transform.localPosition.y, 0);
                Idol_Member_obj.transform.localScale = Idol_Member_r.transform.localScale;
                // The index in the name ties the box to the same index in Idol_Numbers and
                // Idol_Member.Idol_N_i.
                Idol_Member_obj.name = "Idol_Member/" + i;
            }

            for (int a = NumofIdols; a < Memeber_N_limit; a++)
            {
                Idol_Member_empty_r = (GameObject)Resources.Load("Prefab/MANAGE/Idol_Member_empty");
                Idol_Member_empty = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/Idol_Member_empty"));
                Idol_Member_empty.transform.SetParent(Idol_Mem_parent.transform);
                // Empty boxes take x and y from the filled-member template, so they line up with
                // the member boxes, but they keep their own prefab's scale.
                Idol_Member_empty.transform.localPosition = new Vector3(Idol_Member_r.transform.localPosition.x - 1617 + a * 309, Idol_Member_r.transform.localPosition.y, 0);
                Idol_Member_empty.transform.localScale = Idol_Member_empty_r.transform.localScale;
                Idol_Member_empty.name = "IdolMember_empty_" + a;
            }

            if (Memeber_N_limit < 10)
            {
                Idol_Member_empty_r = (GameObject)Resources.Load("Prefab/MANAGE/Plus_member");
                Idol_Member_empty = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/Plus_member"));
                Idol_Member_empty.transform.SetParent(Idol_Mem_parent.transform);
                // The plus box goes one step past the last slot and takes its y from its own
                // prefab.
                Idol_Member_empty.transform.localPosition = new Vector3(Idol_Member_r.transform.localPosition.x - 1617 + Memeber_N_limit * 309, Idol_Member_empty_r.transform.localPosition.y, 0);
                Idol_Member_empty.transform.localScale = Idol_Member_empty_r.transform.localScale;
                Idol_Member_empty.name = "Plus_member";
            }

        }

        // Titles are only computed for two or more members, because CompareDatas compares the
        // first two and last two sorted entries.
        if (NumofIdols > 1)
        {
            GetIdolsTitle();
        }

        if (NumofIdols == 1)
        {
            // A lone member is stored directly as the group's leader, since there is no comparison
            // to make.
            PlayerPrefs.SetString("Leader_N" + IdolGroup.NowGroup_N, Idol_Numbers[0]);
        }

    }

    /// <summary>
    /// Gatekeeper for removing the selected member. Production or a concert in progress shows
    /// notification 21. A group of one shows notification 9. Otherwise it stores the chosen ID in
    /// ReallyExpulsion and opens the confirmation prefab, whose flow is expected to lead to
    /// Expulsion.
    /// </summary>
    public void Expulsion_Notice()
    {
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");

      
        // The single | is a non-short-circuit OR on bools. Both sides are evaluated, and the
        // result is the same as ||.
        if (Producing_controll.ProducingNow > 0 | concert_notifi.concert_chcek_int > 0)
        {
            notification_controll.notifi_N = 21;
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


        }
        else
        {
           
            int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
            if (NumofIdols > 1)
            {
                ReallyExpulsion.Expulsion_N = 1;

                // The ID comes from setIdolsinOffice's static list, indexed by this screen's
                // selection index. Expulsion later parses this stored ID to clear roommate slots.
                string SelectIdol_Number = setIdolsinOffice.Idol_Numbers[Idol_Member.Idol_N_i];
                ReallyExpulsion.Selected_Idol_Number = SelectIdol_Number;




                GameObject _child, _child2;
                GameObject _panel = GameObject.Find("Main_panel");
                _child2 = (GameObject)Resources.Load("Prefab/ReallyExpulsion");
                _child = (GameObject)Instantiate(Resources.Load("Prefab/ReallyExpulsion"));
                _child.transform.SetParent(_panel.transform);
                _child.transform.localPosition = _child2.transform.localPosition;
                _child.transform.localScale = _child2.transform.localScale;
            }
            else
            {
                notifi_9();
            }
        }
    }

    /// <summary>
    /// Static, so it can be called without an instance. It spawns the NOTIFICATION prefab under
    /// Main_panel with the template's local position and scale after setting message number 9.
    /// </summary>
    public static void notifi_9()
    {
        notification_controll.notifi_N = 9;
        GameObject _child, _child2;
        _child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        _child.transform.SetParent(GameObject.Find("Main_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }

    /// <summary>
    /// Removes the selected member from the current group. It resets the group's schedule flag,
    /// lowers the member count, converts the member into a trainee, packs the slots, clears
    /// roommate entries, then rebuilds boxes, panel and office data. It relies on
    /// ReallyExpulsion.Selected_Idol_Number from Expulsion_Notice and on GroupGender from a prior
    /// SetData.
    /// </summary>
    public void Expulsion()
    {
        PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // The decremented count is saved and read back. It is the new size used when the slots are
        // packed below.
        NumofIdols--;
        PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, NumofIdols);
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        int Memeber_N_limit = PlayerPrefs.GetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N);

        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        // Must run before the slot is cleared, because TakeOFFClothes looks up the member through
        // Idol_Numbers[Idol_N_i].
        TakeOFFClothes();
        // The member is appended at the current trainee count, and then the count grows. Example:
        // with 4 trainees, the ID goes to Trainee_Numbers_4 and the count becomes 5.
        PlayerPrefs.SetString("Trainee_Numbers_" + manage_Trainee.NumofTrainees, Idol_Numbers[Idol_Member.Idol_N_i]);
        PlayerPrefs.SetString("Trainee_Sex_" + manage_Trainee.NumofTrainees, GroupGender);
        manage_Trainee.NumofTrainees++;
        PlayerPrefs.SetInt("NumofTrainees", manage_Trainee.NumofTrainees);

        // Refresh the trainee screen on the same GameObject so the new trainee shows up right
        // away.
        GetComponent<manage_Trainee>().SetNumofTrainee_T();
        GetComponent<manage_Trainee>().SetTraineeNameArray();
        GetComponent<manage_Trainee>().ReInstantBoxes();

        // Packing when the removed slot is not the last. The slot is nulled, then each gap is
        // filled from the next slot, and every slot is saved. Trace: [A,B,C,x,x] with limit 5,
        // removing B (index 1), new count 2. At i=0 A stays. At i=1 C moves in and index 2 is
        // nulled. At i=2..4, index ≥ 2, so each is nulled. The saved result is A, C, null, null,
        // null.
        if (Idol_Member.Idol_N_i < Idol_Numbers.Count-1 )
        {
            Idol_Numbers[Idol_Member.Idol_N_i] = null;
          
                    for (int i = 0; i < Memeber_N_limit; i++)
                    {
                        // i < NumofIdols keeps i+1 within the list here, because the new count is
                        // below the slot count.
                        if (i < NumofIdols && Idol_Numbers[i] == null)
                        {
                            Idol_Numbers[i] = Idol_Numbers[i + 1];
                            Idol_Numbers[i + 1] = null;
                        }
                        if (i >= NumofIdols)
                        {
                            Idol_Numbers[i] = null;
                        }

                        PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i, Idol_Numbers[i]);

                    }
        }
        // Removing the last slot only clears that slot. The branch above covers every other index,
        // so at most one of the two runs.
        if (Idol_Member.Idol_N_i == Idol_Numbers.Count - 1)
        {
            Idol_Numbers[Idol_Member.Idol_N_i] = null;
            PlayerPrefs.SetString("Idol_Member_Numbers_" +  IdolGroup.NowGroup_N + "_" +  Idol_Member.Idol_N_i, null);
        }
       

           
        // Roommate keys are "RoomMate" + group + room + "_" + bed, for rooms 2..6 and beds 0..1,
        // with 1000 meaning empty. There is no separator between group and room, so group 1 room 2
        // bed 0 is "RoomMate12_0".
        for (int a = 2; a < 7; a++)
        {
            for (int b = 0; b < 2; b++)
            {
                int RoomMateNOW = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + a + "_" + b, 1000);
                // Selected_Idol_Number must be numeric text, since it goes through int.Parse on
                // every loop pass.
                if (RoomMateNOW == int.Parse(ReallyExpulsion.Selected_Idol_Number))
                {
                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + a + "_" + b, 1000);
                    // When bed 0 is freed, the bed 1 occupant moves into bed 0, so a room with one
                    // occupant keeps that occupant in bed 0.
                    if (b == 0)
                    {
                        int RoomMateNOW2 = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + a + "_" + 1, 1000);
                        if (RoomMateNOW2 < 1000)
                        {
                            PlayerPrefs.SetInt("RoomMate"  + IdolGroup.NowGroup_N + a + "_" + 0, RoomMateNOW2);
                            PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N +a + "_" + 1, 1000);
                        }
                    }


                }
            }
        }
        // Rebuild order: reload IDs from the slots just saved, replace the boxes, show slot 0,
        // then refresh office positions and arrays.
        SetArrayLength();
        DeleteCharacterBoxes();
        SetCharacterBoxes();
        SetDataAtFirst();
        _setIdolsinOffice.SaveIdolPosition();
        _setIdolsinOffice.Manage_GetArray();

        // The home scene's roommate thumbnails are refreshed only if an IDOLHOME clone is present.
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetRoomMateThumnails_1();
        }


    }

	/// <summary>
	/// Strips the selected member's equipment bonuses from the four style stats and resets the
	/// wardrobe to basic clothes. The stored stat is taken as base + clothes + hair + special hair
	/// + special clothes + a remainder. The remainder (_Food_X) is the stored value minus the base
	/// and minus every bonus. The new value is base + remainder + regular hair bonus, so only the
	/// hair bonus survives. Example: stored cool 150, base 50, clothes 30, hair 20, special hair 0,
	/// special clothes 10 give remainder 40 and a new cool of 110.
	/// </summary>
	public void TakeOFFClothes(){

        // Base style values come from MainPlayerprefs arrays, indexed by the numeric member ID.
        long BCD_Food_Cool = MainPlayerprefs.BCD_cool[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
        long BCD_Food_Cute = MainPlayerprefs.BCD_cute[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
        long BCD_Food_Pretty = MainPlayerprefs.BCD_pretty[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
        long BCD_Food_Sexy = MainPlayerprefs.BCD_sexy[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];



        // An empty item number means no clothes item is worn. The bonuses then default to "0" so
        // long.Parse below still succeeds.
        string Clo_N = PlayerPrefs.GetString("IdolClo_Number" + Idol_Numbers[Idol_Member.Idol_N_i]);
        string Food_Cool;
        string Food_Cute;
        string Food_Pretty;
        string Food_Sexy;

        if (Clo_N.Length >0)
        {
           
            Food_Cool = PlayerPrefs.GetString("Clo_N_" + Clo_N + "_cool");
            Food_Cute = PlayerPrefs.GetString("Clo_N_" + Clo_N + "_cute");
            Food_Pretty = PlayerPrefs.GetString("Clo_N_" + Clo_N + "_pretty");
            Food_Sexy = PlayerPrefs.GetString("Clo_N_" + Clo_N + "_sexy");
        }
        else
        {
            Food_Cool = "0";
            Food_Cute = "0";
            Food_Pretty = "0";
            Food_Sexy = "0";
        }


		// Regular hair works the same way as clothes: an item number, with four per-item bonus
		// strings under "Hair_N_".
		string HairN = PlayerPrefs.GetString ("IdolHair_Number"+ Idol_Numbers[Idol_Member.Idol_N_i]);
        DebugExtension.DebugLog("NowHair" + HairN);


        string Hair_Food_Cool;
        string Hair_Food_Cute;
        string Hair_Food_Pretty;
        string Hair_Food_Sexy;

        if (HairN.Length >0)
        {
            Hair_Food_Cool = PlayerPrefs.GetString("Hair_N_" + HairN + "_cool");
            Hair_Food_Cute = PlayerPrefs.GetString("Hair_N_" + HairN + "_cute");
            Hair_Food_Pretty = PlayerPrefs.GetString("Hair_N_" + HairN + "_pretty");
            Hair_Food_Sexy = PlayerPrefs.GetString("Hair_N_" + HairN + "_sexy");
        }
        else
        {
            Hair_Food_Cool = "0";
            Hair_Food_Cute = "0";
            Hair_Food_Pretty = "0";
            Hair_Food_Sexy = "0";
        }




        string SpHairN;
        string SpHair;
        string Hair_Food_Cool2;
        string Hair_Food_Cute2;
        string Hair_Food_Pretty2;
        string Hair_Food_Sexy2;

        // Special hair is detected by its presence key "IdolSpHair". Only then is its item number
        // read and its "SHair_N_" bonuses looked up.
        SpHair = PlayerPrefs.GetString("IdolSpHair" + Idol_Numbers[Idol_Member.Idol_N_i]);
        if (SpHair.Length > 0)
        {
             SpHairN = PlayerPrefs.GetString("IdolSpHair_Number" + Idol_Numbers[Idol_Member.Idol_N_i]);
            Hair_Food_Cool2 = PlayerPrefs.GetString("SHair_N_" + SpHairN + "_cool");
            Hair_Food_Cute2 = PlayerPrefs.GetString("SHair_N_" + SpHairN + "_cute");
            Hair_Food_Pretty2 = PlayerPrefs.GetString("SHair_N_" + SpHairN + "_pretty");
            Hair_Food_Sexy2 = PlayerPrefs.GetString("SHair_N_" + SpHairN + "_sexy");

        }
        else
        {
            Hair_Food_Cool2 = "0";
            Hair_Food_Cute2 = "0";
            Hair_Food_Pretty2 = "0";
            Hair_Food_Sexy2 = "0";
        }


        string SpClo;
        string SpClo_Food_Cool;
        string SpClo_Food_Cute;
        string SpClo_Food_Pretty;
        string SpClo_Food_Sexy;
        
        // Special clothes follow the same pattern with "IdolSpClo" and "SClo_N_" keys.
        SpClo = PlayerPrefs.GetString("IdolSpClo" + Idol_Numbers[Idol_Member.Idol_N_i]);
        if (SpClo.Length > 0)
        {
            string SpCloN = PlayerPrefs.GetString("IdolSpClo_Number" + Idol_Numbers[Idol_Member.Idol_N_i]);
            SpClo_Food_Cool = PlayerPrefs.GetString("SClo_N_" + SpCloN + "_cool");
            SpClo_Food_Cute = PlayerPrefs.GetString("SClo_N_" + SpCloN + "_cute");
            SpClo_Food_Pretty = PlayerPrefs.GetString("SClo_N_" + SpCloN + "_pretty");
            SpClo_Food_Sexy = PlayerPrefs.GetString("SClo_N_" + SpCloN + "_sexy");
        }
        else
        {
            SpClo_Food_Cool = "0";
            SpClo_Food_Cute = "0";
            SpClo_Food_Pretty = "0";
            SpClo_Food_Sexy = "0";
        }


        string Character_cool;
        string Character_cute;
        string Character_pretty;
        string Character_sexy;

        // Current style stats. They must hold numeric text, because long.Parse throws on an empty
        // or non-numeric string.
        Character_cool = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cool");
        Character_cute = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cute");
        Character_pretty = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_pretty");
        Character_sexy = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sexy");


		long _Food_Cool = long.Parse(Character_cool) - BCD_Food_Cool - long.Parse(Food_Cool) - long.Parse (Hair_Food_Cool) - long.Parse(Hair_Food_Cool2) -  long.Parse(SpClo_Food_Cool);
		long _Food_Cute = long.Parse(Character_cute) - BCD_Food_Cute - long.Parse(Food_Cute)  - long.Parse (Hair_Food_Cute) - long.Parse(Hair_Food_Cute2) - long.Parse(SpClo_Food_Cute);
		long _Food_Pretty = long.Parse(Character_pretty) - BCD_Food_Pretty - long.Parse(Food_Pretty)  - long.Parse (Hair_Food_Pretty) - long.Parse(Hair_Food_Pretty2) - long.Parse(SpClo_Food_Pretty);
		long _Food_Sexy = long.Parse(Character_sexy) - BCD_Food_Sexy - long.Parse(Food_Sexy)  - long.Parse (Hair_Food_Sexy) - long.Parse(Hair_Food_Sexy2) - long.Parse(SpClo_Food_Sexy);

		DebugExtension.DebugLog ("Food_Cool" + _Food_Cool + "Food_Cute" + _Food_Cute + "Food_Pretty" + _Food_Pretty + "Food_Sexy" + _Food_Sexy);

        // Head's sprite name, as set by setImg, is split on '_'. Three or more parts mean an item
        // hair: the first three parts are joined as an ID (for example "ab_cd_ef_b" gives
        // "ab_cd_ef") and looked up among the saved hairs to find its index. Exactly two parts
        // mean basic hair, with no index.
        string[] HairName = Head.sprite.name.Split('_');
        DebugExtension.DebugLog(HairName.Length);

		if(HairName.Length >= 3){
			NowWearHairID = HairName[0] + "_" + HairName[1] +"_"+  HairName[2];
			int Hair_N = PlayerPrefs.GetInt("SavedNumof_Hair", 0);

			// Linear search over the SavedNumof_Hair saved entries. If nothing matches,
			// NowWearHairN keeps its previous value.
			for(int i = 0; i< Hair_N; i++)
			{
				string Hair_ID = PlayerPrefs.GetString("Hair_N_" + i + "_HairID");
				if(Hair_ID == NowWearHairID){
					NowWearHairN = i.ToString ();
					break;
				}           
			}
		}

        if (HairName.Length == 2)
        {
            NowWearHairID = Head.sprite.name;
            NowWearHairN = null;
        }


        // The hair bonus goes through int.Parse here but long.Parse above, so a hair bonus outside
        // the int range would throw at this step.
        Total_cool = BCD_Food_Cool + _Food_Cool + int.Parse(Hair_Food_Cool);
        Total_cute = BCD_Food_Cute + _Food_Cute + int.Parse(Hair_Food_Cute);
        Total_pretty = BCD_Food_Pretty + _Food_Pretty + int.Parse(Hair_Food_Pretty);
        Total_sexy = BCD_Food_Sexy + _Food_Sexy + int.Parse(Hair_Food_Sexy);

        // The wardrobe resets to the member's basic clothes, and the clothes and special item keys
        // are cleared. The hair keys are left alone, in line with keeping the hair bonus in the
        // totals.
        string BasicClo = MainPlayerprefs.BCD_Basic_Clo[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
        PlayerPrefs.SetString("IdolClo_Number" + Idol_Numbers[Idol_Member.Idol_N_i], null);
        PlayerPrefs.SetString("IdolClo" + Idol_Numbers[Idol_Member.Idol_N_i], BasicClo);
        PlayerPrefs.SetString("NewClo" + Idol_Numbers[Idol_Member.Idol_N_i], null);

        PlayerPrefs.SetString("IdolSpClo_Number" + Idol_Numbers[Idol_Member.Idol_N_i], null);
        PlayerPrefs.SetString("NewSpClo" + Idol_Numbers[Idol_Member.Idol_N_i], null);
        PlayerPrefs.SetString("IdolSpClo" + Idol_Numbers[Idol_Member.Idol_N_i], null);

        PlayerPrefs.SetString("IdolSpHair_Number" + Idol_Numbers[Idol_Member.Idol_N_i], null);
        PlayerPrefs.SetString("NewSpHair" + Idol_Numbers[Idol_Member.Idol_N_i], null);
        PlayerPrefs.SetString("IdolSpHair" + Idol_Numbers[Idol_Member.Idol_N_i], null);



        // The recomputed totals replace the stored style stats, so a later SetData shows the
        // stripped values.
        PlayerPrefs.SetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cool", Total_cool.ToString());
        PlayerPrefs.SetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cute", Total_cute.ToString());
        PlayerPrefs.SetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_pretty", Total_pretty.ToString());
        PlayerPrefs.SetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sexy", Total_sexy.ToString());

    }

    public void SetGroupNameT()
    {
        // An unset name gives PlayerPrefs' empty default, so the label is blanked.
        GroupName.text = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
    }

	/// <summary>
	/// Redraws the whole detail panel for Idol_Numbers[Idol_Member.Idol_N_i]. It removes old title
	/// badges, loads and bounds-checks the stats, reloads them, fills the name, stage name, age,
	/// gender and profile in the current language, then calls SetText for the bars, grades, rank
	/// art and SNS icons.
	/// </summary>
	public void SetData(){


        DeleteTitles();
        Thumnail_obj.SetActive(true);
        SetGroupNameT();

        // Stat keys are suffixed sing, dance, variety, act, write, comp and fan. All except fan
        // must parse as long.
        string Vocal = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sing");
		string Dance = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_dance");
		string Enter = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_variety");
		string Act = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_act");
		string Lyric = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_write");
		string Comp = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_comp");
		string Fan = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_fan");	

		string Cool = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cool");
		string Cute = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cute");
		string Pretty = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_pretty");
		string Sexy = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sexy");
		
		Vocal_rate = long.Parse(Vocal);
		Dance_rate = long.Parse(Dance);
		Enter_rate = long.Parse(Enter);
		Act_rate = long.Parse(Act);
		Lyric_rate = long.Parse(Lyric);
		Comp_rate = long.Parse(Comp);
        // Fan is parsed as float and truncated. A float keeps about 7 significant digits, so
        // "123456789" becomes 123456792 after the cast.
        float f = float.Parse(Fan);
		Fan_rate = (long)f;	
		
		Cool_rate = long.Parse(Cool);
		Cute_rate = long.Parse(Cute);
		Pretty_rate = long.Parse(Pretty);
		Sexy_rate = long.Parse(Sexy);
		
		
		// A stat above 900,000,000,000,000,000 or below -1000 is overwritten in PlayerPrefs with
		// "900000000000000000", for both the high and the low case. The fields keep the old values
		// until the reload below.
		if (Vocal_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sing", "900000000000000000");
		} else if (Vocal_rate < -1000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sing", "900000000000000000");
		}
		
		if (Dance_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_dance", "900000000000000000");
		} else if (Dance_rate < -1000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_dance", "900000000000000000");
		}
		
		if (Enter_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_variety", "900000000000000000");
		} else if (Enter_rate < -1000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_variety", "900000000000000000");
		}
		
		if (Act_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_act", "900000000000000000");
		} else if (Act_rate < -1000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_act", "900000000000000000");
		}
		
		if (Lyric_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_write", "900000000000000000");
		} else if (Lyric_rate < -1000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_write", "900000000000000000");
		}
		if (Comp_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_comp", "900000000000000000");
		} else if (Comp_rate < -1000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_comp", "900000000000000000");
		}
		if (Fan_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_fan", "900000000000000000");
			// text_controll.data[156] is the localized fan-unit word, selected by the language
			// code.
			Fan_t.text = string.Format("900,000,000,000,000,000+ {0}",text_controll.data[156][setting_controll.lang_int]);
		}else if (Fan_rate < -1000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_fan", "900000000000000000");
			Fan_t.text = string.Format("900,000,000,000,000,000+ {0}",text_controll.data[156][setting_controll.lang_int]);
		}else{
			// {0:n0} adds group separators and drops decimals. Under an English-style culture,
			// 1234567 prints as "1,234,567".
			Fan_t.text = string.Format("{0:n0} {1}", Fan_rate,text_controll.data[156][setting_controll.lang_int]);
		}
		// Sets the gacha flag when Tutorial_N is 0, the first slot is shown, and fans reach
		// 20,000,000, which is the S-tier threshold in SetRankImg. The single & evaluates all
		// three parts.
		if(Tutorial_controll.Tutorial_N == 0 & Idol_Member.Idol_N_i == 0 & Fan_rate >= 20000000){
			gacha_controll.GetSSRANK = true;
		}
		
		
		if (Cool_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cool", "900000000000000000");
		} else if (Cool_rate < -1000 ){
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cool", "900000000000000000");
		}
		if (Cute_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cute", "900000000000000000");
		} else if (Cute_rate < -1000){
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cute", "900000000000000000");
		}
		if (Pretty_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_pretty", "900000000000000000");
		} else if (Pretty_rate < -1000){
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_pretty", "900000000000000000");
		}
		if (Sexy_rate > 900000000000000000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sexy", "900000000000000000");
		} else if(Sexy_rate < -1000) {
			PlayerPrefs.SetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sexy", "900000000000000000");
		}

		
		//----갱신----
		Vocal = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sing");
		Dance = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_dance");
		Enter = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_variety");
		Act = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_act");
		Lyric = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_write");
		Comp = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_comp");
        Fan = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_fan");

        Cool = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cool");
		Cute = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_cute");
		Pretty = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_pretty");
		Sexy = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_sexy");
		
		// Re-parsing after the bounds writes makes the fields match whatever PlayerPrefs now
		// holds, including the capped values.
		Vocal_rate = long.Parse(Vocal);
		Dance_rate = long.Parse(Dance);
		Enter_rate = long.Parse(Enter);
		Act_rate = long.Parse(Act);
		Lyric_rate = long.Parse(Lyric);
		Comp_rate = long.Parse(Comp);
        float f2 = float.Parse(Fan);
        Fan_rate = (long)f2;
		
		Cool_rate = long.Parse(Cool);
		Cute_rate = long.Parse(Cute);
		Pretty_rate = long.Parse(Pretty);
		Sexy_rate = long.Parse(Sexy);



        // Age falls back to 0 if the member has none saved.
        int age = PlayerPrefs.GetInt("Me_Idol_age_" + Idol_Numbers[Idol_Member.Idol_N_i]);


        Age_t.text = string.Format("{0:n0}", age);


        // A custom stage name wins. Otherwise the default is read from
        // "BCD_N_{id}_stagename_{suffix}", with codes 1-9 mapped to kr, eng, port, jp, ch, ch_b,
        // tl, ind, esp. Any other code leaves the label unchanged.
        string stage_name = PlayerPrefs.GetString("Me_Idol_stagename" + Idol_Numbers[Idol_Member.Idol_N_i]);
        if (stage_name.Length > 0)
        {
            stagename_t.text = PlayerPrefs.GetString("Me_Idol_stagename" + Idol_Numbers[Idol_Member.Idol_N_i]);
        }
        else
        {
            if (setting_controll.lang_int == "1")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers[Idol_Member.Idol_N_i] + "_stagename_esp");
            }
    
        }


        // GroupGender is cached here, and Expulsion later copies it as the trainee's sex. Values
        // other than "f" or "m" leave the gender label unchanged.
        GroupGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);

        if(GroupGender == "f")
        {
            Gender_t.text = string.Format("{0}", text_controll.data[420][setting_controll.lang_int]);
        }
        if (GroupGender == "m")
        {
            Gender_t.text = string.Format("{0}", text_controll.data[419][setting_controll.lang_int]);
        }

        // The birthday is stored as "month/day" and split on sp ('/'). It needs at least two
        // parts, or the [1] index throws.
        birthday = PlayerPrefs.GetString("Me_Idol_birthday_" + Idol_Numbers[Idol_Member.Idol_N_i]);
        birthday_Date = birthday.Split(sp);
        birthday_M = birthday_Date[0];
        bithday_D = birthday_Date[1];

        // Month "0" is shown as "?" for both month and day.
        if (birthday_M == "0")
        {
            birthday_M = "?";
            bithday_D = "?";
        }

        // Profile text uses the same code-to-language mapping as the stage name. The Korean,
        // Japanese and Chinese templates leave out the name, while the others lead with it. No
        // branch matches an unknown code, so Name_t and Info_t keep their old text.
        if(setting_controll.lang_int == "1")
        {

            Name_t.text = MainPlayerprefs.BCD_name_kr_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown = MainPlayerprefs.BCD_home_kr[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_kr[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_kr[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];

            Info_t.text = string.Format("{0}에서 {1}월{2}일 날 태어났다.\n취미는 {3}, 특기는 {4}.", hometown, birthday_M, bithday_D, hobby, speciality);
        }
        if (setting_controll.lang_int == "2")
        {
            Name_t.text = MainPlayerprefs.BCD_name_eng_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown = MainPlayerprefs.BCD_home_eng[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_eng[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_eng[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];

            Info_t.text = string.Format("{0} was born on {1}(Month){2}(Day) in {3}. \n Hobby is {4}.Speciality is {5}.", MainPlayerprefs.BCD_name_eng_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])], birthday_M, bithday_D, hometown, hobby, speciality);
        }
        if (setting_controll.lang_int == "3")
        {

            Name_t.text = MainPlayerprefs.BCD_name_port_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown = MainPlayerprefs.BCD_home_port[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_port[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_port[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];

            Info_t.text = string.Format("{0} nasceu em {1} (Month) {2} (Day) em {3}. \n Hobby é {4}. A especialidade é {5}.", MainPlayerprefs.BCD_name_port_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])], birthday_M, bithday_D, hometown, hobby, speciality);
        }
        if (setting_controll.lang_int == "4")
        {
            Name_t.text = MainPlayerprefs.BCD_name_jp_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown  = MainPlayerprefs.BCD_home_jp[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_jp[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_jp[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];

            Info_t.text = string.Format("{0}で {1}月{2}に生まれた。\n趣味は {3}, 特技は {4}だ。", hometown, birthday_M, bithday_D, hobby, speciality);
        }
        if (setting_controll.lang_int == "5")
        {
            Name_t.text = MainPlayerprefs.BCD_name_ch_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown = MainPlayerprefs.BCD_home_ch[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_ch[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_ch[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];

            Info_t.text = string.Format("出生地{0}, 生日{1}月{2}日。\n爱好是{3}, 特长是{4}。", hometown, birthday_M, bithday_D, hobby, speciality);
        }
        if (setting_controll.lang_int == "6")
        {

            Name_t.text = MainPlayerprefs.BCD_name_ch_b_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown = MainPlayerprefs.BCD_home_ch_b[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_ch_b[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_ch_b[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];

            Info_t.text = string.Format("出生地{0}，生日{1}月{2}日。\n愛好是{3}, 特長是{4}。", hometown, birthday_M, bithday_D, hobby, speciality);
        }
        if (setting_controll.lang_int == "7")
        {
            Name_t.text = MainPlayerprefs.BCD_name_tl_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown = MainPlayerprefs.BCD_home_tl[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_tl[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_tl[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            Info_t.text = string.Format("{0} was born on {1}(Month){2}(Day) in {3}. \n Hobby is {4}.Speciality is {5}.", MainPlayerprefs.BCD_name_tl_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])], birthday_M, bithday_D, hometown, hobby, speciality);
        }
        if (setting_controll.lang_int == "8")
        {
            Name_t.text = MainPlayerprefs.BCD_name_ind_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown = MainPlayerprefs.BCD_home_ind[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_ind[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_ind[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];

            Info_t.text = string.Format("{0} was born on {1}(Month){2}(Day) in {3}. \n Hobby is {4}.Speciality is {5}.", MainPlayerprefs.BCD_name_ind_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])], birthday_M, bithday_D, hometown, hobby, speciality);
        }
        if (setting_controll.lang_int == "9")
        {
            Name_t.text = MainPlayerprefs.BCD_name_esp_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hometown = MainPlayerprefs.BCD_home_esp[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            hobby = MainPlayerprefs.BCD_hobby_esp[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
            speciality = MainPlayerprefs.BCD_speciality_esp[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];

            Info_t.text = string.Format("{0} was born on {1}(Month){2}(Day) in {3}. \n Hobby is {4}.Speciality is {5}.", MainPlayerprefs.BCD_name_esp_str[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])], birthday_M, bithday_D, hometown, hobby, speciality);
        }

        // Runs last, because SetText and the rank methods read the stat fields just parsed above.
        SetText();

	}

    /// <summary>
    /// Refreshes the stage-name text for the member named by Idol_Member.Idol_Numbers rather than
    /// by this class's list. A custom name is stored in StageName. Otherwise the localized default
    /// goes straight into stagename_t. At the end, both the slot box's name_t text and stagename_t
    /// are set from StageName.
    /// </summary>
    public void SetStageName()
    {
        string stage_name = PlayerPrefs.GetString("Me_Idol_stagename" + Idol_Member.Idol_Numbers);
        if (stage_name.Length > 0)
        {
            StageName = PlayerPrefs.GetString("Me_Idol_stagename" + Idol_Member.Idol_Numbers);
        }
        else
        {
            if (setting_controll.lang_int == "1")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                stagename_t.text = PlayerPrefs.GetString("BCD_N_" + Idol_Member.Idol_Numbers + "_stagename_esp");
            }

        }
        birthday = PlayerPrefs.GetString("Me_Idol_birthday_" + Idol_Member.Idol_Numbers);
        birthday_Date = birthday.Split(sp);
        birthday_M = birthday_Date[0];
        bithday_D = birthday_Date[1];

        if(birthday_M == "0")
        {
            birthday_M = "?";
            bithday_D = "?";
        }
        // Looks up the slot box's name_t child with a path built from the "Idol_Member/{index}"
        // naming used in SetCharacterBoxes.
        GameObject.Find("Idol_Member/" + Idol_Member.Idol_N_i + "/name_t").GetComponent<Text>().text = StageName;
        stagename_t.text = StageName;
    }
	public void SetText(){




        // The friend point runs 0-100 and is mapped to a 0-1 fill, so 45 fills the image to 0.45.
        float F_point = PlayerPrefs.GetFloat("FriendPoint" + Idol_Numbers[Idol_Member.Idol_N_i]);

        FriendPoint_Img.fillAmount = F_point / 100;

        // Abilities at or above 10,000,000,000 show "MAX". That is the same threshold at which
        // SetAbilityRank gives "P".
        if (Vocal_rate >= 10000000000)
        {
            Vacal_t.text = string.Format("MAX");
        }else
        {
            Vacal_t.text = string.Format("{0:n0}", Vocal_rate);
        }

        if (Dance_rate >= 10000000000)
        {
            Dance_t.text = string.Format("MAX");
        }
        else
        {
            Dance_t.text = string.Format("{0:n0}", Dance_rate);
        }

        if (Enter_rate >= 10000000000)
        {
            Enter_t.text = string.Format("MAX");
        }
        else
        {
            Enter_t.text = string.Format("{0:n0}", Enter_rate);
        }

        if (Act_rate >= 10000000000)
        {
            Act_t.text = string.Format("MAX");
        }
        else
        {
            Act_t.text = string.Format("{0:n0}", Act_rate);
        }

        if (Lyric_rate >= 10000000000)
        {
            Lyric_t.text = string.Format("MAX");
        }
        else
        {
            Lyric_t.text = string.Format("{0:n0}", Lyric_rate);
        }

        if (Comp_rate >= 10000000000)
        {
            Comp_t.text = string.Format("MAX");
        }
        else
        {
            Comp_t.text = string.Format("{0:n0}", Comp_rate);
        }


        // Style stats have no MAX cap and always print with group separators.
        Cool_t.text = string.Format("{0:n0}", Cool_rate);
		Cute_t.text = string.Format("{0:n0}", Cute_rate);
		Pretty_t.text = string.Format("{0:n0}", Pretty_rate);
		Sexy_t.text = string.Format("{0:n0}", Sexy_rate);
		
		Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Numbers[Idol_Member.Idol_N_i]);

        //열정게이지 0~100 제한
        if (Passion < 0)
        {
            // A passion value outside 0..100 is corrected in PlayerPrefs as well as in the field,
            // so the bad value does not return on the next read.
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Numbers[Idol_Member.Idol_N_i], 0f);
            Passion = 0f;
        }
        if (Passion > 100)
        {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Numbers[Idol_Member.Idol_N_i], 100f);
            Passion = 100f;
        }

        PassionBar.fillAmount = Passion /100;
        // Default float formatting, so 42.5 prints as "42.5/100" and 100 as "100/100".
        passionText.text = string.Format("{0}/100", Passion); //멤버마다 열정 게이지 값 표시

        float HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Idol_Numbers[Idol_Member.Idol_N_i]);
        float HPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + Idol_Numbers[Idol_Member.Idol_N_i]);
        // HP is capped at HPmax for display only. The saved value is not changed.
        if(HP > HPmax)
        {
            HP = HPmax;
        }

        HPBar.fillAmount = HP / HPmax;



        // "N1" keeps one decimal, so 80 prints as "80.0". HPmax uses default formatting.
        string NowHP = HP.ToString("N1");
        HPText.text = string.Format("{0}/{1}", NowHP, HPmax); //멤버마다 HP 값 표시


        // SetRankImg must run before the text below, because it computes RemainFan_rate. setImg
        // sets the Head sprite that TakeOFFClothes later reads.
        SetRankImg ();
		SetAbilityRank ();
        setImg();


        // Korean and both Chinese codes get their own label. Every other code uses the English
        // "Next RANK" wording.
        if(setting_controll.lang_int == "1")
        {
            RemainFan_t.text = string.Format("(다음 랭크까지 {0:n0} {1})", RemainFan_rate, text_controll.data[156][setting_controll.lang_int]);
        }
        else if (setting_controll.lang_int == "5")
        {
            RemainFan_t.text = string.Format("(下个级别 {0:n0} {1})", RemainFan_rate, text_controll.data[156][setting_controll.lang_int]);
        }
        else if (setting_controll.lang_int == "6")
        {
            RemainFan_t.text = string.Format("(下個級別 {0:n0} {1})", RemainFan_rate, text_controll.data[156][setting_controll.lang_int]);
        }
        else
        {
            RemainFan_t.text = string.Format("(Next RANK {0:n0} {1})", RemainFan_rate, text_controll.data[156][setting_controll.lang_int]);
        }
        
	}

	/// <summary>
	/// Picks the fan tier: f [0,1,000), d [1,000,30,000), c [30,000,200,000), b [200,000,3M), a
	/// [3M,20M), s [20M,200M), ss [200M,2B), p ≥ 2B. Each tier has three sub-bands: the "_1" plus
	/// icon, a hidden plus (clear), then the plain icon. RemainFan_rate is the next tier's
	/// threshold minus fans. Example: 12,000 fans is tier d, top sub-band, with 18,000 remaining.
	/// Negative fans match no tier, so the images, IdolRank and RemainFan keep their old values.
	/// </summary>
	public void SetRankImg(){
        if (Fan_rate >= 0 && Fan_rate < 1000)
        {
            // Below S, the Animators are switched off so the static sprites assigned here are what
            // shows.
            Rank_img.GetComponent<Animator>().enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = Resources.Load<Sprite>("icon_102");
            
            if(Fan_rate >= 0 && Fan_rate < 100)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
                
            }
            if (Fan_rate >= 100 && Fan_rate < 500)
            {
                Rank_plus_img.color = Color.clear;
            }
            if (Fan_rate >= 500 && Fan_rate < 1000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }

            IdolBackImg.GetComponent<Animator>().enabled = false;
            IdolBackImg.sprite = Resources.Load<Sprite>("_59_f");

            IdolRank = "f";

            //--다음 랭크까지 남은 팬수--
            RemainFan_rate = 1000 - this.Fan_rate;
        }
        if (Fan_rate >= 1000 && Fan_rate < 30000)
        {
            Rank_img.GetComponent<Animator>().enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = Resources.Load<Sprite>("icon_101");
            
            if(Fan_rate >= 1000 && Fan_rate < 5000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (Fan_rate >= 5000 && Fan_rate < 10000)
            {
                Rank_plus_img.color = Color.clear;
            }
            if (Fan_rate >= 10000 && Fan_rate < 30000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }

            IdolBackImg.GetComponent<Animator>().enabled = false;
            IdolBackImg.sprite = Resources.Load<Sprite>("_59_d");

            IdolRank = "d";
            RemainFan_rate = 30000 - this.Fan_rate;
        }
        if (Fan_rate >= 30000 && Fan_rate < 200000)
        {
            Rank_img.GetComponent<Animator>().enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = Resources.Load<Sprite>("icon_100");
            if(Fan_rate >= 30000 && Fan_rate < 50000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }if (Fan_rate >= 50000 && Fan_rate < 100000)
            {
                Rank_plus_img.color = Color.clear;
            }
            if (Fan_rate >= 100000 && Fan_rate < 200000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }

            IdolBackImg.GetComponent<Animator>().enabled = false;
            IdolBackImg.sprite = Resources.Load<Sprite>("_59_c");

            IdolRank = "c";
            RemainFan_rate = 200000 - this.Fan_rate;
        }
        if (Fan_rate >= 200000 && Fan_rate < 3000000)
        {
            Rank_img.GetComponent<Animator>().enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = Resources.Load<Sprite>("icon_99");
            if(Fan_rate >= 200000 && Fan_rate < 500000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (Fan_rate >= 500000 && Fan_rate < 1000000)
            {
                Rank_plus_img.color = Color.clear;
            }
            if (Fan_rate >= 1000000 && Fan_rate < 3000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }

            IdolBackImg.GetComponent<Animator>().enabled = false;
            IdolBackImg.sprite = Resources.Load<Sprite>("_59_b");

            IdolRank = "b";
            RemainFan_rate = 3000000 - this.Fan_rate;
        }
        if (Fan_rate >= 3000000 && Fan_rate < 20000000)
        {
            Rank_img.GetComponent<Animator>().enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = Resources.Load<Sprite>("icon_98");
            if(Fan_rate >= 3000000 && Fan_rate < 5000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (Fan_rate >= 5000000 && Fan_rate < 10000000)
            {
                Rank_plus_img.color = Color.clear;
            }
            if (Fan_rate >= 10000000 && Fan_rate < 20000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }

            IdolBackImg.GetComponent<Animator>().enabled = false;
            IdolBackImg.sprite = Resources.Load<Sprite>("_59_a");

            IdolRank = "a";
            RemainFan_rate = 20000000 - this.Fan_rate;
        }
        // From S upward, the badge and backdrop are driven by animator controllers loaded from
        // Resources instead of sprites.
        if (Fan_rate >= 20000000 && Fan_rate < 200000000)
        {
            Rank_img.GetComponent<Animator>().enabled = true;
            Rank_img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/S_mark");
            Rank_plus_img.color = Color.white;
            if(Fan_rate >= 20000000 && Fan_rate < 50000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (Fan_rate >= 50000000 && Fan_rate < 100000000)
            {
                Rank_plus_img.color = Color.clear;
            }
            if (Fan_rate >= 100000000 && Fan_rate < 200000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }

            IdolBackImg.GetComponent<Animator>().enabled = true;
            IdolBackImg.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/MnGrp_thumnail_backImg_S");

            IdolRank = "s";
            RemainFan_rate = 200000000 - this.Fan_rate;
        }
        if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
        {
            Rank_img.GetComponent<Animator>().enabled = true;
            Rank_img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/SS_mark");
            Rank_plus_img.color = Color.white;
            if(Fan_rate >= 200000000 && Fan_rate < 500000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103_1");
            }
            if (Fan_rate >= 500000000 && Fan_rate < 1000000000)
            {
                Rank_plus_img.color = Color.clear;
            }
            if (Fan_rate >= 1000000000 && Fan_rate < 2000000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103");
            }

            IdolBackImg.GetComponent<Animator>().enabled = true;
            IdolBackImg.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/MnGrp_thumnail_backImg_SS");

            IdolRank = "ss";
            RemainFan_rate = 2000000000 - this.Fan_rate;
        }
        if (Fan_rate >= 2000000000)
        {
            Rank_img.GetComponent<Animator>().enabled = true;
            Rank_img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/P_mark");
            Rank_plus_img.color = Color.white;
            // The p tier has no next tier. RemainFan counts to the next sub-band threshold (5B,
            // then 10B) and is 0 from 10B upward.
            if (Fan_rate >= 2000000000 && Fan_rate < 5000000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103_1");
                RemainFan_rate = 5000000000 - this.Fan_rate;
            }
            if (Fan_rate >= 5000000000 && Fan_rate < 10000000000)
            {
                Rank_plus_img.color = Color.clear;
                RemainFan_rate = 10000000000 - this.Fan_rate;
            }
            if (Fan_rate >= 10000000000)
            {
                Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103");
                RemainFan_rate = 0;
            }

            IdolBackImg.GetComponent<Animator>().enabled = true;
            IdolBackImg.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/MnGrp_thumnail_backImg_P");

            IdolRank = "p";

        }


        // One-time SNS grant across all members of the group. A member with at least 200,000 fans
        // and ImNew 0 receives accounts, and then ImNew becomes 1. The number granted depends on
        // IdolRank, which holds the tier just computed for the selected member: b gives 1, a gives
        // 2 distinct, s gives 3 distinct, ss or p gives all 4, and f, d or c give none. Kind codes
        // are 0 Insta, 1 Face, 2 Twi, 3 You.
        if (manage_company.NumOfGroups > 0)
        {
            int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
            for (int j = 0; j < NumofIdols; j++)
            {
                DebugExtension.DebugLog(Idol_Numbers[j]);
                string Fan = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[j] + "_fan");
                // Same float-then-truncate reading of fans as in SetData. Keeping the two the same
                // keeps tier comparisons consistent.
                float f = float.Parse(Fan);
                long Fan_rate = (long)f;

                SNS_have_Insta = PlayerPrefs.GetInt("SNS_have_Insta" + Idol_Numbers[j], 0);
                SNS_have_Face = PlayerPrefs.GetInt("SNS_have_Face" + Idol_Numbers[j], 0);
                SNS_have_Twi = PlayerPrefs.GetInt("SNS_have_Twi" + Idol_Numbers[j], 0);
                SNS_have_You = PlayerPrefs.GetInt("SNS_have_You" + Idol_Numbers[j], 0);


                if (Fan_rate >= 200000)
                {
                    int ImNew = PlayerPrefs.GetInt("ImNew" + Idol_Numbers[j], 0);
                    if (ImNew == 0)
                    {
                        if (IdolRank == "b")
                        {
                            SNS_N = UnityEngine.Random.Range(0, 4);
                            if (SNS_N == 0)
                            {
                                SNS_have_Insta = 1;
                            }
                            if (SNS_N == 1)
                            {
                                SNS_have_Face = 1;
                            }
                            if (SNS_N == 2)
                            {
                                SNS_have_Twi = 1;
                            }
                            if (SNS_N == 3)
                            {
                                SNS_have_You = 1;
                            }
                        }
                        if (IdolRank == "a")
                        {
                            // Draws two kinds until they differ. Since there are only four kinds,
                            // this ends after a few retries in practice.
                            while (true)
                            {
                                SNS_N = UnityEngine.Random.Range(0, 4);
                                SNS_N2 = UnityEngine.Random.Range(0, 4);

                                if (SNS_N != SNS_N2)
                                {
                                    break;
                                }
                            }

                            if (SNS_N == 0)
                            {
                                SNS_have_Insta = 1;
                            }
                            if (SNS_N == 1)
                            {
                                SNS_have_Face = 1;
                            }
                            if (SNS_N == 2)
                            {
                                SNS_have_Twi = 1;
                            }
                            if (SNS_N == 3)
                            {
                                SNS_have_You = 1;
                            }

                            if (SNS_N2 == 0)
                            {
                                SNS_have_Insta = 1;
                            }
                            if (SNS_N2 == 1)
                            {
                                SNS_have_Face = 1;
                            }
                            if (SNS_N2 == 2)
                            {
                                SNS_have_Twi = 1;
                            }
                            if (SNS_N2 == 3)
                            {
                                SNS_have_You = 1;
                            }


                        }
                        if (IdolRank == "s")
                        {
                            // Three kinds drawn until all differ. Each pass succeeds with chance
                            // 24 of 64, so about 2.7 passes are expected.
                            while (true)
                            {
                                SNS_N = UnityEngine.Random.Range(0, 4);
                                SNS_N2 = UnityEngine.Random.Range(0, 4);
                                SNS_N3 = UnityEngine.Random.Range(0, 4);
                                if (SNS_N != SNS_N2 && SNS_N != SNS_N3 && SNS_N2 != SNS_N3)
                                {
                                    break;
                                }
                            }

                            if (SNS_N == 0)
                            {
                                SNS_have_Insta = 1;
                            }
                            if (SNS_N == 1)
                            {
                                SNS_have_Face = 1;
                            }
                            if (SNS_N == 2)
                            {
                                SNS_have_Twi = 1;
                            }
                            if (SNS_N == 3)
                            {
                                SNS_have_You = 1;
                            }

                            if (SNS_N2 == 0)
                            {
                                SNS_have_Insta = 1;
                            }
                            if (SNS_N2 == 1)
                            {
                                SNS_have_Face = 1;
                            }
                            if (SNS_N2 == 2)
                            {
                                SNS_have_Twi = 1;
                            }
                            if (SNS_N2 == 3)
                            {
                                SNS_have_You = 1;
                            }

                            if (SNS_N3 == 0)
                            {
                                SNS_have_Insta = 1;
                            }
                            if (SNS_N3 == 1)
                            {
                                SNS_have_Face = 1;
                            }
                            if (SNS_N3 == 2)
                            {
                                SNS_have_Twi = 1;
                            }
                            if (SNS_N3 == 3)
                            {
                                SNS_have_You = 1;
                            }

                        }
                        if (IdolRank == "ss" | IdolRank == "p")
                        {
                            SNS_have_Insta = 1;
                            SNS_have_Face = 1;
                            SNS_have_Twi = 1;
                            SNS_have_You = 1;
                        }
                        // ImNew is set even when the rank grants nothing, so each member gets at
                        // most one grant.
                        PlayerPrefs.SetInt("ImNew" + Idol_Numbers[j], 1);
                    }
                    // Flags are saved for every member at or above 200,000 fans, unchanged if no
                    // grant happened on this pass.
                    PlayerPrefs.SetInt("SNS_have_Insta" + Idol_Numbers[j], SNS_have_Insta);
                    PlayerPrefs.SetInt("SNS_have_Face" + Idol_Numbers[j], SNS_have_Face);
                    PlayerPrefs.SetInt("SNS_have_Twi" + Idol_Numbers[j], SNS_have_Twi);
                    PlayerPrefs.SetInt("SNS_have_You" + Idol_Numbers[j], SNS_have_You);
                }
                else
                {
                    // Members under 200,000 fans are also marked ImNew 1, which keeps them out of
                    // this grant on later passes.
                    PlayerPrefs.SetInt("ImNew" + Idol_Numbers[j], 1);
                }
            }
            // Redraws the selected member's SNS icons from the flags just saved.
            SetSNS();
        }
    }

    /// <summary>
    /// Rebuilds the selected member's SNS icon grid. It clears the old icons, reloads the four
    /// flags, and adds one icon per owned kind in the order Insta, Face, Twi, You. NumofSNS is
    /// incremented before each SetSNSobj call, so it serves as that icon's 1-based grid position.
    /// Grid cells are top-left, top-right, bottom-left and bottom-right.
    /// </summary>
    public void SetSNS()
    {
        foreach (Transform child in SNS_parent.transform)
        {
            GameObject.Destroy(child.gameObject);
        }

        SNS_have_Insta = PlayerPrefs.GetInt("SNS_have_Insta" + Idol_Numbers[Idol_Member.Idol_N_i], 0);
        SNS_have_Face = PlayerPrefs.GetInt("SNS_have_Face" + Idol_Numbers[Idol_Member.Idol_N_i], 0);
        SNS_have_Twi = PlayerPrefs.GetInt("SNS_have_Twi" + Idol_Numbers[Idol_Member.Idol_N_i], 0);
        SNS_have_You = PlayerPrefs.GetInt("SNS_have_You" + Idol_Numbers[Idol_Member.Idol_N_i], 0);

        NumofSNS = 0;
        if (SNS_have_Insta == 1)
        {
            NumofSNS++;
            // SNS_obj.SNS_Number is a static hand-off. It carries the kind code into SetSNSobj,
            // which writes it into the icon's name.
            SNS_obj.SNS_Number = 0;
            SetSNSobj();

        }
        if (SNS_have_Face == 1)
        {
            NumofSNS++;
            SNS_obj.SNS_Number = 1;
            SetSNSobj();
        }
        if (SNS_have_Twi == 1)
        {
            NumofSNS++;
            SNS_obj.SNS_Number = 2;
            SetSNSobj();
        }
        if (SNS_have_You == 1)
        {
            NumofSNS++;
            SNS_obj.SNS_Number = 3;
            SetSNSobj();
        }

        // The "Non" cell moves to the first free grid cell after the icons and is hidden once all
        // four kinds are owned.
        if(Non != null)
        {
            Non.SetActive(true);
            if (NumofSNS == 0)
            {
                Non.transform.localPosition = new Vector3(-412.6f, 73f, 0);
            }
            if(NumofSNS == 1)
            {
                Non.transform.localPosition = new Vector3(399, 73f, 0);
            }
            if (NumofSNS == 2)
            {
                Non.transform.localPosition = new Vector3(-412.6f, -210f, 0);
            }
            if (NumofSNS == 3)
            {
                Non.transform.localPosition = new Vector3(399, -210f, 0);
            }
            if (NumofSNS == 4)
            {
                Non.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Creates one icon named "SNS/{kind}/{memberID}". PlusSNS later reads the kind back from the
    /// middle part of this name. NumofSNS (1-4) picks the grid cell; any other value leaves the
    /// prefab's position.
    /// </summary>
    public void SetSNSobj()
    {
        GameObject _child, _child2;
        _child2 = (GameObject)Resources.Load("Prefab/MANAGE/SNS_obj");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/SNS_obj"));
        _child.name = "SNS/" + SNS_obj.SNS_Number + "/" + Idol_Numbers[Idol_Member.Idol_N_i];
        _child.transform.SetParent(SNS_parent.transform);
        _child.transform.localScale = _child2.transform.localScale;
        
        if (NumofSNS == 1)
        {
            _child.transform.localPosition = new Vector3(-412.6f, 73f, 0);
        }
        if (NumofSNS == 2)
        {
            _child.transform.localPosition = new Vector3(399, 73f, 0);
        }
        if (NumofSNS == 3)
        {
            _child.transform.localPosition = new Vector3(-412.6f, -210f, 0);
        }
        if (NumofSNS == 4)
        {
            _child.transform.localPosition = new Vector3(399, -210f, 0);
        }
    }

    /// <summary>
    /// Opens purchase dialog type 3. When Tutorial_N is 0 and the tutorial is at step 14, the price
    /// is 0 and the tutorial arrow moves to the money panel. With any other Tutorial_N value, the
    /// price is 300. When Tutorial_N is 0 at a different step, nothing opens.
    /// </summary>
    public void Btn_nonSNS()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        BuyOrNot_controll.BuyOrNot_N = 3;
        BuyOrNot_controll.MonOrGem_i = 1;
        if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 14)
        {
            BuyOrNot_controll.Amount_alone = 0;
            TUTORIAL.TutorialArrow.transform.SetParent(GameObject.Find("Money_panel").transform);
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(529f, -261f, 0);
            GameObject _child, _child2;
            _child2 = (GameObject)Resources.Load("Prefab/BUYORNOT");
            _child = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
            _child.transform.SetParent(GameObject.Find("Main_panel").transform);
            _child.transform.localPosition = _child2.transform.localPosition;
            _child.transform.localScale = _child2.transform.localScale;

        }
        if(Tutorial_controll.Tutorial_N != 0)
        {
            BuyOrNot_controll.Amount_alone = 300;
            GameObject _child, _child2;
            _child2 = (GameObject)Resources.Load("Prefab/BUYORNOT");
            _child = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
            _child.transform.SetParent(GameObject.Find("Main_panel").transform);
            _child.transform.localPosition = _child2.transform.localPosition;
            _child.transform.localScale = _child2.transform.localScale;


        }
    }

    /// <summary>
    /// Grants one SNS kind the member does not own yet, saves the flags and redraws. With none
    /// owned, any of the four may be drawn. Otherwise the owned kinds are read from the icon names
    /// under SNS_parent, and draws repeat until a kind outside that set comes up. The caller must
    /// ensure fewer than four kinds are owned, since the loop only ends on an unowned draw.
    /// </summary>
    public void PlusSNS()
    {
        SNS_have_Insta = PlayerPrefs.GetInt("SNS_have_Insta" + Idol_Numbers[Idol_Member.Idol_N_i], 0);
        SNS_have_Face = PlayerPrefs.GetInt("SNS_have_Face" + Idol_Numbers[Idol_Member.Idol_N_i], 0);
        SNS_have_Twi = PlayerPrefs.GetInt("SNS_have_Twi" + Idol_Numbers[Idol_Member.Idol_N_i], 0);
        SNS_have_You = PlayerPrefs.GetInt("SNS_have_You" + Idol_Numbers[Idol_Member.Idol_N_i], 0);

        NumofSNS = 0;
        if (SNS_have_Insta == 1)
        {
            NumofSNS++;
        }
        if (SNS_have_Face == 1)
        {
            NumofSNS++;
        }
        if (SNS_have_Twi == 1)
        {
            NumofSNS++;
        }
        if (SNS_have_You == 1)
        {
            NumofSNS++;
        }
        // Sized to the owned count from PlayerPrefs. The icon children under SNS_parent must match
        // that count for the indexing below to fit.
        NowHaveSNS = new int[NumofSNS];

        if(NumofSNS == 0)
        {
            SNS_N= UnityEngine.Random.Range(0, 4);
            if (SNS_N == 0)
            {
                SNS_have_Insta = 1;
            }
            if (SNS_N == 1)
            {
                SNS_have_Face = 1;
            }
            if (SNS_N == 2)
            {
                SNS_have_Twi = 1;
            }
            if (SNS_N == 3)
            {
                SNS_have_You = 1;
            }
        }
        if(NumofSNS > 0)
        {
            num = 0;
            foreach (Transform child in SNS_parent.transform)
            {
                string[] nowhave = child.name.Split('/');
                NowHaveSNS[num] = int.Parse(nowhave[1]);
                num++;
            }

            same_b = false;
            // same_b ends as true only when the draw matched none of the owned kinds. A match sets
            // it false and breaks out of the check.
            while (!same_b)
            {
                SNS_N = UnityEngine.Random.Range(0, 4);
                for(int i = 0; i < NowHaveSNS.Length; i++)
                {
                    if (NowHaveSNS[i] == SNS_N)
                    {
                        same_b = false;
                        break;
                    }
                    if (NowHaveSNS[i] != SNS_N)
                    {
                        same_b = true;
                    }
                }
            }

            if (SNS_N == 0)
            {
                SNS_have_Insta = 1;
            }
            if (SNS_N == 1)
            {
                SNS_have_Face = 1;
            }
            if (SNS_N == 2)
            {
                SNS_have_Twi = 1;
            }
            if (SNS_N == 3)
            {
                SNS_have_You = 1;
            }
        }



        PlayerPrefs.SetInt("SNS_have_Insta" + Idol_Numbers[Idol_Member.Idol_N_i], SNS_have_Insta);
        PlayerPrefs.SetInt("SNS_have_Face" + Idol_Numbers[Idol_Member.Idol_N_i], SNS_have_Face);
        PlayerPrefs.SetInt("SNS_have_Twi" + Idol_Numbers[Idol_Member.Idol_N_i], SNS_have_Twi);
        PlayerPrefs.SetInt("SNS_have_You" + Idol_Numbers[Idol_Member.Idol_N_i], SNS_have_You);

        SetSNS();
    }

    /// <summary>
    /// Sets NoRemainSNS_b to false and returns at the first owned kind below level 10. It stays
    /// true only if every owned kind is at 10 or above. If no kind is owned, the flag keeps its
    /// previous value. It uses the levels currently held in SNS_obj.
    /// </summary>
    public void CheckRemianSNS()
    {
        if (SNS_have_Insta == 1)
        {
            if (SNS_obj.SNS_Insta_Lv >= 10)
            {
                NoRemainSNS_b = true;
            }
            else
            {
                NoRemainSNS_b = false;
                return;
            }
        }
        if (SNS_have_Face == 1)
        {
            if (SNS_obj.SNS_Face_Lv >= 10)
            {
                NoRemainSNS_b = true;
            }
            else
            {
                NoRemainSNS_b = false;
                return;
            }
        }
        if (SNS_have_Twi == 1)
        {
            if (SNS_obj.SNS_Twi_Lv >= 10)
            {
                NoRemainSNS_b = true;
            }
            else
            {
                NoRemainSNS_b = false;
                return;
            }
        }
        if (SNS_have_You == 1)
        {
            if (SNS_obj.SNS_You_Lv >= 10)
            {
                NoRemainSNS_b = true;
            }
            else
            {
                NoRemainSNS_b = false;
                return;
            }
        }

    }
    /// <summary>
    /// SNS level-up button, active only when Tutorial_N is not 0. NumofSNS is not reset first, so
    /// the owned count is added onto the value left by SetSNS; only zero versus non-zero matters
    /// below. No SNS shows notification 14. All levels maxed shows notification 15. Otherwise it
    /// opens purchase dialog type 4 at 300.
    /// </summary>
    public void Btn_SNSLv_UP()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if(Tutorial_controll.Tutorial_N != 0)
        {
            if (SNS_have_Insta == 1)
            {
                NumofSNS++;
            }
            if (SNS_have_Face == 1)
            {
                NumofSNS++;
            }
            if (SNS_have_Twi == 1)
            {
                NumofSNS++;
            }
            if (SNS_have_You == 1)
            {
                NumofSNS++;
            }

            

            // The check runs before the levels are reloaded from PlayerPrefs just below, so it
            // sees the levels SNS_obj already held.
            CheckRemianSNS();
            if (NumofSNS > 0)
            {
                SNS_obj.SNS_Insta_Lv = PlayerPrefs.GetInt("SNS_Insta_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], 1);
                SNS_obj.SNS_Face_Lv = PlayerPrefs.GetInt("SNS_Face_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], 1);
                SNS_obj.SNS_Twi_Lv = PlayerPrefs.GetInt("SNS_Twi_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], 1);
                SNS_obj.SNS_You_Lv = PlayerPrefs.GetInt("SNS_You_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], 1);


                int MaxSNSLv = SNS_obj.SNS_Insta_Lv + SNS_obj.SNS_Face_Lv + SNS_obj.SNS_Twi_Lv + SNS_obj.SNS_You_Lv;

                if (NoRemainSNS_b)
                {
                    notification_controll.notifi_N = 15;
                    GameObject _child, _child2;
                    _child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                    _child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                    _child.transform.SetParent(GameObject.Find("Main_panel").transform);
                    _child.transform.localPosition = _child2.transform.localPosition;
                    _child.transform.localScale = _child2.transform.localScale;
                }
                else {
                    BuyOrNot_controll.BuyOrNot_N = 4;
                    BuyOrNot_controll.MonOrGem_i = 1;

                    BuyOrNot_controll.Amount_alone = 300;
                    GameObject _child3, _child4;
                    _child4 = (GameObject)Resources.Load("Prefab/BUYORNOT");
                    _child3 = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
                    _child3.transform.SetParent(GameObject.Find("Main_panel").transform);
                    _child3.transform.localPosition = _child4.transform.localPosition;
                    _child3.transform.localScale = _child4.transform.localScale;
                }

            }
            if (NumofSNS == 0)
            {
                notification_controll.notifi_N = 14;
                GameObject _child, _child2;
                _child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                _child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                _child.transform.SetParent(GameObject.Find("Main_panel").transform);
                _child.transform.localPosition = _child2.transform.localPosition;
                _child.transform.localScale = _child2.transform.localScale;
            }
        }
        
    }

    /// <summary>
    /// Raises one randomly chosen owned SNS kind by one level, capped at 10, saves it and redraws.
    /// Draws repeat until they hit an owned kind below 10. CheckRemianSNS reporting false is what
    /// guarantees such a kind exists. Levels that were never saved count as 1.
    /// </summary>
    public void SNS_Random_LvUP()
    {
        if (SNS_have_Insta == 1)
        {
            NumofSNS++;
        }
        if (SNS_have_Face == 1)
        {
            NumofSNS++;
        }
        if (SNS_have_Twi == 1)
        {
            NumofSNS++;
        }
        if (SNS_have_You == 1)
        {
            NumofSNS++;
        }

        SNS_LvUp_b = false;
        while (!SNS_LvUp_b)
        {
            LvUp_Ran = UnityEngine.Random.Range(0, 4);
            if (LvUp_Ran == 0 && SNS_have_Insta == 1)
            {
                SNS_obj.SNS_Insta_Lv = PlayerPrefs.GetInt("SNS_Insta_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], 1);
                if(SNS_obj.SNS_Insta_Lv< 10)
                {
                    SNS_obj.SNS_Insta_Lv = SNS_obj.SNS_Insta_Lv + 1;
                    PlayerPrefs.SetInt("SNS_Insta_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], SNS_obj.SNS_Insta_Lv);
                    SNS_LvUp_b = true;
                    SetSNS();
                    break;
                }
            }
            if (LvUp_Ran == 1 && SNS_have_Face == 1)
            {
                SNS_obj.SNS_Face_Lv = PlayerPrefs.GetInt("SNS_Face_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], 1);
                if (SNS_obj.SNS_Face_Lv < 10)
                {
                    SNS_obj.SNS_Face_Lv = SNS_obj.SNS_Face_Lv + 1;
                    PlayerPrefs.SetInt("SNS_Face_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], SNS_obj.SNS_Face_Lv);
                    SNS_LvUp_b = true;
                    SetSNS();
                    break;
                }
            }
            if (LvUp_Ran == 2 && SNS_have_Twi == 1)
            {
                SNS_obj.SNS_Twi_Lv = PlayerPrefs.GetInt("SNS_Twi_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], 1);
                if (SNS_obj.SNS_Twi_Lv < 10)
                {
                    SNS_obj.SNS_Twi_Lv = SNS_obj.SNS_Twi_Lv + 1;
                    PlayerPrefs.SetInt("SNS_Twi_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], SNS_obj.SNS_Twi_Lv);
                    SNS_LvUp_b = true;
                    SetSNS();
                    break;
                }
            }
            if (LvUp_Ran == 3 && SNS_have_You == 1)
            {
                SNS_obj.SNS_You_Lv = PlayerPrefs.GetInt("SNS_You_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], 1);
                if (SNS_obj.SNS_You_Lv < 10)
                {
                    SNS_obj.SNS_You_Lv = SNS_obj.SNS_You_Lv + 1;
                    PlayerPrefs.SetInt("SNS_You_Lv" + Idol_Numbers[Idol_Member.Idol_N_i], SNS_obj.SNS_You_Lv);
                    SNS_LvUp_b = true;
                    SetSNS();
                    break;
                }
            }

        }




    }

    /// <summary>
    /// Maps each ability to a grade band: F- [0,100), F [100,500), F+ [500,1K), D- [1K,5K), D
    /// [5K,10K), D+ [10K,30K), C- [30K,50K), C [50K,100K), C+ [100K,200K), B- [200K,500K), B
    /// [500K,1M), B+ [1M,3M), A- [3M,5M), A [5M,10M), A+ [10M,20M). The S bands follow. Letter
    /// boundaries match SetRankImg's fan tiers. Example: vocal 7,500 gets "D". Negative values
    /// match no band and keep the old label.
    /// </summary>
    public void SetAbilityRank(){

		if (Vocal_rate >= 0 && Vocal_rate < 100) {
			Vocal_rank.text = "F-";
		}
		if (Dance_rate >= 0 && Dance_rate < 100) {
			Dance_rank.text = "F-";
		}
		if (Enter_rate >= 0 && Enter_rate < 100) {
			Enter_rank.text = "F-";
		}
		if (Act_rate >= 0 && Act_rate < 100) {
			Act_rank.text = "F-";
		}
		if (Lyric_rate >= 0 && Lyric_rate < 100) {
			Lyric_rank.text = "F-";
		}
		if (Comp_rate >= 0 && Comp_rate < 100) {
			Comp_rank.text = "F-";
		}

		if (Vocal_rate >= 100 && Vocal_rate < 500) {
			Vocal_rank.text = "F";
		}
		if (Dance_rate >= 100 && Dance_rate < 500) {
			Dance_rank.text = "F";
		}
		if (Enter_rate >= 100 && Enter_rate < 500) {
			Enter_rank.text = "F";
		}
		if (Act_rate >= 100 && Act_rate < 500) {
			Act_rank.text = "F";
		}
		if (Lyric_rate >= 100 && Lyric_rate < 500) {
			Lyric_rank.text = "F";
		}
		if (Comp_rate >= 100 && Comp_rate < 500) {
			Comp_rank.text = "F";
		}



		if (Vocal_rate >= 500 && Vocal_rate < 1000) {
			Vocal_rank.text = "F+";
		}
		if (Dance_rate >= 500 && Dance_rate < 1000) {
			Dance_rank.text = "F+";
		}
		if (Enter_rate >= 500 && Enter_rate < 1000) {
			Enter_rank.text = "F+";
		}
		if (Act_rate >= 500 && Act_rate < 1000) {
			Act_rank.text = "F+";
		}
		if (Lyric_rate >= 500 && Lyric_rate < 1000) {
			Lyric_rank.text = "F+";
		}
		if (Comp_rate >= 500 && Comp_rate < 1000) {
			Comp_rank.text = "F+";
		}


		// The D bands begin at 1,000, the same value where the fan tier moves from f to d.
		if (Vocal_rate >= 1000 && Vocal_rate < 5000) {
			Vocal_rank.text = "D-";
		}
		if (Dance_rate >= 1000 && Dance_rate < 5000) {
			Dance_rank.text = "D-";
		}
		if (Enter_rate >= 1000 && Enter_rate < 5000) {
			Enter_rank.text = "D-";
		}
		if (Act_rate >= 1000 && Act_rate < 5000) {
			Act_rank.text = "D-";
		}
		if (Lyric_rate >= 1000 && Lyric_rate < 5000) {
			Lyric_rank.text = "D-";
		}
		if (Comp_rate >= 1000 && Comp_rate < 5000) {
			Comp_rank.text = "D-";
		}


		if (Vocal_rate >= 5000 && Vocal_rate < 10000) {
			Vocal_rank.text = "D";
		}
		if (Dance_rate >= 5000 && Dance_rate < 10000) {
			Dance_rank.text = "D";
		}
		if (Enter_rate >= 5000 && Enter_rate < 10000) {
			Enter_rank.text = "D";
		}
		if (Act_rate >= 5000 && Act_rate < 10000) {
			Act_rank.text = "D";
		}
		if (Lyric_rate >= 5000 && Lyric_rate < 10000) {
			Lyric_rank.text = "D";
		}
		if (Comp_rate >= 5000 && Comp_rate < 10000) {
			Comp_rank.text = "D";
		}




		if (Vocal_rate >= 10000 && Vocal_rate < 30000) {
			Vocal_rank.text = "D+";
		}
		if (Dance_rate >= 10000 && Dance_rate < 30000) {
			Dance_rank.text = "D+";
		}
		if (Enter_rate >= 10000 && Enter_rate < 30000) {
			Enter_rank.text = "D+";
		}
		if (Act_rate >= 10000 && Act_rate < 30000) {
			Act_rank.text = "D+";
		}
		if (Lyric_rate >= 10000 && Lyric_rate < 30000) {
			Lyric_rank.text = "D+";
		}
		if (Comp_rate >= 10000 && Comp_rate < 30000) {
			Comp_rank.text = "D+";
		}




		if (Vocal_rate >= 30000 && Vocal_rate < 50000) {
			Vocal_rank.text = "C-";
		}
		if (Dance_rate >= 30000 && Dance_rate < 50000) {
			Dance_rank.text = "C-";
		}
		if (Enter_rate >= 30000 && Enter_rate < 50000) {
			Enter_rank.text = "C-";
		}
		if (Act_rate >= 30000 && Act_rate < 50000) {
			Act_rank.text = "C-";
		}
		if (Lyric_rate >= 30000 && Lyric_rate < 50000) {
			Lyric_rank.text = "C-";
		}
		if (Comp_rate >= 30000 && Comp_rate < 50000) {
			Comp_rank.text = "C-";
		}

		if (Vocal_rate >= 50000 && Vocal_rate < 100000) {
			Vocal_rank.text = "C";
		}
		if (Dance_rate >= 50000 && Dance_rate < 100000) {
			Dance_rank.text = "C";
		}
		if (Enter_rate >= 50000 && Enter_rate < 100000) {
			Enter_rank.text = "C";
		}
		if (Act_rate >= 50000 && Act_rate < 100000) {
			Act_rank.text = "C";
		}
		if (Lyric_rate >= 50000 && Lyric_rate < 100000) {
			Lyric_rank.text = "C";
		}
		if (Comp_rate >= 50000 && Comp_rate < 100000) {
			Comp_rank.text = "C";
		}




		// C+ ends at 200,000, where the B bands and the fan tier b begin.
		if (Vocal_rate >= 100000 && Vocal_rate < 200000) {
			Vocal_rank.text = "C+";
		}
		if (Dance_rate >= 100000 && Dance_rate < 200000) {
			Dance_rank.text = "C+";
		}
		if (Enter_rate >= 100000 && Enter_rate < 200000) {
			Enter_rank.text = "C+";
		}
		if (Act_rate >= 100000 && Act_rate < 200000) {
			Act_rank.text = "C+";
		}
		if (Lyric_rate >= 100000 && Lyric_rate < 200000) {
			Lyric_rank.text = "C+";
		}
		if (Comp_rate >= 100000 && Comp_rate < 200000) {
			Comp_rank.text = "C+";
		}




		if (Vocal_rate >= 200000 && Vocal_rate < 500000) {
			Vocal_rank.text = "B-";
		}
		if (Dance_rate >= 200000 && Dance_rate < 500000) {
			Dance_rank.text = "B-";
		}
		if (Enter_rate >= 200000 && Enter_rate < 500000) {
			Enter_rank.text = "B-";
		}
		if (Act_rate >= 200000 && Act_rate < 500000) {
			Act_rank.text = "B-";
		}
		if (Lyric_rate >= 200000 && Lyric_rate < 500000) {
			Lyric_rank.text = "B-";
		}
		if (Comp_rate >= 200000 && Comp_rate < 500000) {
			Comp_rank.text = "B-";
		}


		if (Vocal_rate >= 500000 && Vocal_rate < 1000000) {
			Vocal_rank.text = "B";
		}
		if (Dance_rate >= 500000 && Dance_rate < 1000000) {
			Dance_rank.text = "B";
		}
		if (Enter_rate >= 500000 && Enter_rate < 1000000) {
			Enter_rank.text = "B";
		}
		if (Act_rate >= 500000 && Act_rate < 1000000) {
			Act_rank.text = "B";
		}
		if (Lyric_rate >= 500000 && Lyric_rate < 1000000) {
			Lyric_rank.text = "B";
		}
		if (Comp_rate >= 500000 && Comp_rate < 1000000) {
			Comp_rank.text = "B";
		}


		if (Vocal_rate >= 1000000 && Vocal_rate < 3000000) {
			Vocal_rank.text = "B+";
		}
		if (Dance_rate >= 1000000 && Dance_rate < 3000000) {
			Dance_rank.text = "B+";
		}
		if (Enter_rate >= 1000000 && Enter_rate < 3000000) {
			Enter_rank.text = "B+";
		}
		if (Act_rate >= 1000000 && Act_rate < 3000000) {
			Act_rank.text = "B+";
		}
		if (Lyric_rate >= 1000000 && Lyric_rate < 3000000) {
			Lyric_rank.text = "B+";
		}
		if (Comp_rate >= 1000000 && Comp_rate < 3000000) {
			Comp_rank.text = "B+";
		}


		if (Vocal_rate >= 3000000 && Vocal_rate < 5000000) {
			Vocal_rank.text = "A-";
		}
		if (Dance_rate >= 3000000 && Dance_rate < 5000000) {
			Dance_rank.text = "A-";
		}
		if (Enter_rate >= 3000000 && Enter_rate < 5000000) {
			Enter_rank.text = "A-";
		}
		if (Act_rate >= 3000000 && Act_rate < 5000000) {
			Act_rank.text = "A-";
		}
		if (Lyric_rate >= 3000000 && Lyric_rate < 5000000) {
			Lyric_rank.text = "A-";
		}
		if (Comp_rate >= 3000000 && Comp_rate < 5000000) {
			Comp_rank.text = "A-";
		}


		if (Vocal_rate >= 5000000 && Vocal_rate < 10000000) {
			Vocal_rank.text = "A";
		}
		if (Dance_rate >= 5000000 && Dance_rate < 10000000) {
			Dance_rank.text = "A";
		}
		if (Enter_rate >= 5000000 && Enter_rate < 10000000) {
			Enter_rank.text = "A";
		}
		if (Act_rate >= 5000000 && Act_rate < 10000000) {
			Act_rank.text = "A";
		}
		if (Lyric_rate >= 5000000 && Lyric_rate < 10000000) {
			Lyric_rank.text = "A";
		}
		if (Comp_rate >= 5000000 && Comp_rate < 10000000) {
			Comp_rank.text = "A";
		}


		if (Vocal_rate >= 10000000 && Vocal_rate < 20000000) {
			Vocal_rank.text = "A+";
		}
		if (Dance_rate >= 10000000 && Dance_rate < 20000000) {
			Dance_rank.text = "A+";
		}
		if (Enter_rate >= 10000000 && Enter_rate < 20000000) {
			Enter_rank.text = "A+";
		}
		if (Act_rate >= 10000000 && Act_rate < 20000000) {
			Act_rank.text = "A+";
		}
		if (Lyric_rate >= 10000000 && Lyric_rate < 20000000) {
			Lyric_rank.text = "A+";
		}
		if (Comp_rate >= 10000000 && Comp_rate < 20000000) {
			Comp_rank.text = "A+";
		}


		// S- [20M,50M), S [50M,100M), S+ [100M,200M), matching fan tier s.
		if (Vocal_rate >= 20000000 && Vocal_rate < 50000000) {
			Vocal_rank.text = "S-";
		}
		if (Dance_rate >= 20000000 && Dance_rate < 50000000) {
			Dance_rank.text = "S-";
		}
		if (Enter_rate >= 20000000 && Enter_rate < 50000000) {
			Enter_rank.text = "S-";
		}
		if (Act_rate >= 20000000 && Act_rate < 50000000) {
			Act_rank.text = "S-";
		}
		if (Lyric_rate >= 20000000 && Lyric_rate < 50000000) {
			Lyric_rank.text = "S-";
		}
		if (Comp_rate >= 20000000 && Comp_rate < 50000000) {
			Comp_rank.text = "S-";
		}


		if (Vocal_rate >= 50000000 && Vocal_rate < 100000000) {
			Vocal_rank.text = "S";
		}
		if (Dance_rate >= 50000000 && Dance_rate < 100000000) {
			Dance_rank.text = "S";
		}
		if (Enter_rate >= 50000000 && Enter_rate < 100000000) {
			Enter_rank.text = "S";
		}
		if (Act_rate >= 50000000 && Act_rate < 100000000) {
			Act_rank.text = "S";
		}
		if (Lyric_rate >= 50000000 && Lyric_rate < 100000000) {
			Lyric_rank.text = "S";
		}
		if (Comp_rate >= 50000000 && Comp_rate < 100000000) {
			Comp_rank.text = "S";
		}


		if (Vocal_rate >= 100000000 && Vocal_rate < 200000000) {
			Vocal_rank.text = "S+";
		}
		if (Dance_rate >= 100000000 && Dance_rate < 200000000) {
			Dance_rank.text = "S+";
		}
		if (Enter_rate >= 100000000 && Enter_rate < 200000000) {
			Enter_rank.text = "S+";
		}
		if (Act_rate >= 100000000 && Act_rate < 200000000) {
			Act_rank.text = "S+";
		}
		if (Lyric_rate >= 100000000 && Lyric_rate < 200000000) {
			Lyric_rank.text = "S+";
		}
		if (Comp_rate >= 100000000 && Comp_rate < 200000000) {
			Comp_rank.text = "S+";
		}


		if (Vocal_rate >= 200000000 && Vocal_rate < 500000000) {
			Vocal_rank.text = "SS-";
		}
		if (Dance_rate >= 200000000 && Dance_rate < 500000000) {
			Dance_rank.text = "SS-";
		}
		if (Enter_rate >= 200000000 && Enter_rate < 500000000) {
			Enter_rank.text = "SS-";
		}
		if (Act_rate >= 200000000 && Act_rate < 500000000) {
			Act_rank.text = "SS-";
		}
		if (Lyric_rate >= 200000000 && Lyric_rate < 500000000) {
			Lyric_rank.text = "SS-";
		}
		if (Comp_rate >= 200000000 && Comp_rate < 500000000) {
			Comp_rank.text = "SS-";
		}



		if (Vocal_rate >= 500000000 && Vocal_rate < 1000000000) {
			Vocal_rank.text = "SS";
		}
		if (Dance_rate >= 500000000 && Dance_rate < 1000000000) {
			Dance_rank.text = "SS";
		}
		if (Enter_rate >= 500000000 && Enter_rate < 1000000000) {
			Enter_rank.text = "SS";
		}
		if (Act_rate >= 500000000 && Act_rate < 1000000000) {
			Act_rank.text = "SS";
		}
		if (Lyric_rate >= 500000000 && Lyric_rate < 1000000000) {
			Lyric_rank.text = "SS";
		}
		if (Comp_rate >= 500000000 && Comp_rate < 1000000000) {
			Comp_rank.text = "SS";
		}


		// SS+ spans a wide range, 1B up to 10B, which ends at the MAX display threshold in
		// SetText.
		if (Vocal_rate >= 1000000000 && Vocal_rate < 10000000000) {
			Vocal_rank.text = "SS+";
		}
		if (Dance_rate >= 1000000000 && Dance_rate < 10000000000) {
			Dance_rank.text = "SS+";
		}
		if (Enter_rate >= 1000000000 && Enter_rate < 10000000000) {
			Enter_rank.text = "SS+";
		}
		if (Act_rate >= 1000000000 && Act_rate < 10000000000) {
			Act_rank.text = "SS+";
		}
		if (Lyric_rate >= 1000000000 && Lyric_rate < 10000000000) {
			Lyric_rank.text = "SS+";
		}
		if (Comp_rate >= 1000000000 && Comp_rate < 10000000000) {
			Comp_rank.text = "SS+";
		}


		// P is the top grade, for 10,000,000,000 and above. SetText shows these values as "MAX".
		if (Vocal_rate >= 10000000000) {
			Vocal_rank.text = "P";
		}
		if (Dance_rate >= 10000000000) {
			Dance_rank.text = "P";
		}
		if (Enter_rate >= 10000000000) {
			Enter_rank.text = "P";
		}
		if (Act_rate >= 10000000000) {
			Act_rank.text = "P";
		}
		if (Lyric_rate >= 10000000000) {
			Lyric_rank.text = "P";
		}
		if (Comp_rate >= 10000000000) {
			Comp_rank.text = "P";
		}



	}

    /// <summary>
    /// Collects fans, age and vocal for every member into field lists, then schedules CompareDatas
    /// one second later with Invoke. Invoke finds the method by its string name, so renaming
    /// CompareDatas stops the call. A second call within that second replaces the lists before the
    /// first comparison runs.
    /// </summary>
    public void GetIdolsTitle()
    {
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (NumofIdols > 1)
        {
            Age_list = new List<int>();
            fanRate_list = new List<long>();
            Vocal_list = new List<long>();

            for (int i = 0; i < NumofIdols; i++)
            {
                string Fan = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[i] + "_fan");
                float f = float.Parse(Fan);
                fanRate_list.Add((long)f);
                int age = PlayerPrefs.GetInt("Me_Idol_age_" + Idol_Numbers[i]);
                Age_list.Add(age);
                string Vocal_power = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[i] + "_sing");
                Vocal_list.Add( long.Parse(Vocal_power));
            }

            Invoke("CompareDatas", 1f);

        }
    }

    /// <summary>
    /// Picks the four title holders. Leader is the oldest, with ties at the top resolved by
    /// Oldest_CompareBirthday. Youngest comes from the other end, with ties resolved by
    /// Youngest_CompareBirthday. Center is the member with the most fans and MainVocal the member
    /// with the highest vocal; for these two the first slot in order wins ties. Sorting breaks the
    /// link between list position and member, which is why each holder is found again by rescanning
    /// PlayerPrefs. Example: ages [19,22,19] sort to [22,19,19]; 22 &gt; 19 gives the leader
    /// directly, and the two 19s go to the birthday tie-breaker.
    /// </summary>
    public void CompareDatas()
    {
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (NumofIdols > 1)
        {
            fanRate_list.Sort();
            fanRate_list.Reverse();
            Age_list.Sort();
            Age_list.Reverse();
            Vocal_list.Sort();
            Vocal_list.Reverse();
        

            if (Age_list[0] == Age_list[1])
            {
                Oldest_CompareBirthday();
            }
            if (Age_list[0] > Age_list[1])
            {
                for (int i = 0; i < NumofIdols; i++)
                {
                    int age = PlayerPrefs.GetInt("Me_Idol_age_" + Idol_Numbers[i]);
                    if (Age_list[0] == age)
                    {
                        Leader_N = Idol_Numbers[i];
                        break;
                    }
                }
            }
            if (Age_list[Age_list.Count - 1] == Age_list[Age_list.Count - 2])
            {
                Youngest_CompareBirthday();
            }
            if (Age_list[Age_list.Count - 1] < Age_list[Age_list.Count - 2])
            {
                for (int i = 0; i < NumofIdols; i++)
                {
                    int age = PlayerPrefs.GetInt("Me_Idol_age_" + Idol_Numbers[i]);
                    if (Age_list[Age_list.Count - 1] == age)
                    {
                        Youngest_N = Idol_Numbers[i];
                        break;
                    }
                }
            }
            for (int i = 0; i < NumofIdols; i++)
            {
                string Fan = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[i] + "_fan");
                float f = float.Parse(Fan);
                // The fans are recomputed with the same float-then-long conversion as in
                // GetIdolsTitle, so the equality test can match.
                if (fanRate_list[0] == (long)f)
                {
                    Center_N = Idol_Numbers[i];
                    break;
                }
            }
            for (int i = 0; i < NumofIdols; i++)
            {
                string Vocal_power = PlayerPrefs.GetString("Char_N_" + Idol_Numbers[i] + "_sing");
                if (Vocal_list[0] == long.Parse(Vocal_power))
                {

                    MainVocal_N = Idol_Numbers[i];
                    break;

                }
            }


            // SetTitles must come after all four holders are assigned, because it counts and
            // places badges from them.
            SetTitles();

        }
    }

    /// <summary>
    /// Chooses the leader among members tied for the oldest age by earliest birthday. Each
    /// "month/day" becomes a number of the form month·100 + day: "3/7" gives "3"+"0"+"7" = 307, and
    /// "12/25" gives 1225. The ascending sort then puts the earliest date first. A "0/0" birthday
    /// becomes 0 and sorts first.
    /// </summary>
    public void Oldest_CompareBirthday()
    {
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (NumofIdols > 1)
        {
            List<string> Buf_IdolNumbers = new List<string>();
            List<int> Buf_Birthday = new List<int>();
            List<string> Buf2_Birthday = new List<string>();

            for (int i = 0; i < NumofIdols; i++)
            {
                int age = PlayerPrefs.GetInt("Me_Idol_age_" + Idol_Numbers[i]);
                if (Age_list[0] == age)
                {
                    Buf_IdolNumbers.Add(Idol_Numbers[i]);
                }
            }


            for (int i = 0; i < Buf_IdolNumbers.Count; i++)
            {
                string birthday = PlayerPrefs.GetString("Me_Idol_birthday_" + Buf_IdolNumbers[i]);
                string[] birthday_Date = birthday.Split('/');
                if (int.Parse(birthday_Date[1]) < 10)
                {
                    Buf_Birthday.Add(int.Parse(birthday_Date[0] + 0 + birthday_Date[1]));
                    // The parsed number is stored back as text, so leading zeros drop out in the
                    // same way as in Buf_Birthday[0].ToString() below.
                    Buf2_Birthday.Add( Buf_IdolNumbers[i] + "/" + int.Parse(birthday_Date[0] + 0 + birthday_Date[1]));
                }else
                {
                    Buf_Birthday.Add(int.Parse(birthday_Date[0] + birthday_Date[1]));
                    Buf2_Birthday.Add(Buf_IdolNumbers[i] + "/" + int.Parse(birthday_Date[0] + birthday_Date[1]));
                }
            }

            Buf_Birthday.Sort();
            // Every entry with the earliest date overwrites Leader_N, so with equal birthdays the
            // last such member in slot order becomes leader.
            for (int i = 0; i < Buf_Birthday.Count; i++)
            {
                string[] Buf2_Birthday_Date = Buf2_Birthday[i].Split('/');

                if (Buf_Birthday[0].ToString() == Buf2_Birthday_Date[1])
                {
                    Leader_N = Buf2_Birthday_Date[0];
                    
                }

            }
        }
    }

    /// <summary>
    /// Mirror of Oldest_CompareBirthday for members tied at the youngest age. The largest month·100
    /// + day value, meaning the latest birthday in the year, becomes Youngest_N, and the last
    /// matching member wins among equal dates.
    /// </summary>
    public void Youngest_CompareBirthday()
    {
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (NumofIdols > 1)
        {
            List<string> Buf_IdolNumbers = new List<string>();
            List<int> Buf_Birthday = new List<int>();
            List<string> Buf2_Birthday = new List<string>();

            for (int i = 0; i < NumofIdols; i++)
            {
                int age = PlayerPrefs.GetInt("Me_Idol_age_" + Idol_Numbers[i]);
                if (Age_list[Age_list.Count - 1] == age)
                {
                    Buf_IdolNumbers.Add(Idol_Numbers[i]);
                }
            }


            for (int i = 0; i < Buf_IdolNumbers.Count; i++)
            {
                string birthday = PlayerPrefs.GetString("Me_Idol_birthday_" + Buf_IdolNumbers[i]);
                string[] birthday_Date = birthday.Split('/');
                if (int.Parse(birthday_Date[1]) < 10)
                {
                    Buf_Birthday.Add(int.Parse(birthday_Date[0] + 0 + birthday_Date[1]));
                    Buf2_Birthday.Add(Buf_IdolNumbers[i] + "/" + int.Parse(birthday_Date[0] + 0 + birthday_Date[1]));
                }
                else
                {
                    Buf_Birthday.Add(int.Parse(birthday_Date[0] + birthday_Date[1]));
                    Buf2_Birthday.Add(Buf_IdolNumbers[i] + "/" + int.Parse(birthday_Date[0] + birthday_Date[1]));
                }
            }

            Buf_Birthday.Sort();
            for (int i = 0; i < Buf_Birthday.Count; i++)
            {
                string[] Buf2_Birthday_Date = Buf2_Birthday[i].Split('/');
                if (Buf_Birthday[Buf_Birthday.Count - 1].ToString() == Buf2_Birthday_Date[1])
                {
                    Youngest_N = Buf2_Birthday_Date[0];

                }


            }
        }
    }


    /// <summary>
    /// Counts how many of the four titles the selected member holds, for badge layout, and resets
    /// the running badge index a. It then calls the four title methods in a fixed order: Leader,
    /// Young, Center, MainVocal. That order decides each badge's position index.
    /// </summary>
    public void SetTitles()
    {
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (NumofIdols > 1)
        {
            NumofTitle = 0;
            a = 0;
            if (Leader_N == Idol_Numbers[Idol_Member.Idol_N_i])
            {
                NumofTitle++;
            }
            if (Youngest_N == Idol_Numbers[Idol_Member.Idol_N_i])
            {
                NumofTitle++;
            }
            if (Center_N == Idol_Numbers[Idol_Member.Idol_N_i])
            {
                NumofTitle++;
            }
            if (MainVocal_N == Idol_Numbers[Idol_Member.Idol_N_i])
            {
                NumofTitle++;
            }
            
            Leader();
            Young();
            Center();
            MainVocal();
        }

    }


    /// <summary>
    /// Saves the group's leader ID whether or not it belongs to the selected member, so other
    /// screens can read it. A badge is spawned only for the selected member. Young, Center and
    /// MainVocal follow the same pattern with their own keys and Title_N 1, 2 and 3.
    /// </summary>
    public void Leader()
    {
        PlayerPrefs.SetString("Leader_N" + IdolGroup.NowGroup_N, Leader_N);
        if (Leader_N == Idol_Numbers[Idol_Member.Idol_N_i])
        {
            Idol_Title.Title_N = 0;
            a++;
            SetIdolTitle();

        }
    }

    public void Young()
    {
        PlayerPrefs.SetString("Youngest_N" + IdolGroup.NowGroup_N, Youngest_N);
        if (Youngest_N == Idol_Numbers[Idol_Member.Idol_N_i])
        {
            Idol_Title.Title_N = 1;
            a++;
            SetIdolTitle();

        }
    }

    public void Center()
    {
        PlayerPrefs.SetString("Center_N" + IdolGroup.NowGroup_N, Center_N);
        if (Center_N == Idol_Numbers[Idol_Member.Idol_N_i])
        {
            Idol_Title.Title_N = 2;
            a++;
            SetIdolTitle();

        }
    }

    public void MainVocal()
    {
        PlayerPrefs.SetString("MainVocal_N" + IdolGroup.NowGroup_N, MainVocal_N);
        if (MainVocal_N == Idol_Numbers[Idol_Member.Idol_N_i])
        {
            Idol_Title.Title_N = 3;
           a++;
            SetIdolTitle();

        }
    }

    /// <summary>
    /// Creates one title badge under Head, using the Title_N assigned by the caller just before.
    /// SetAsFirstSibling makes it draw before Head's other children. Placement comes from
    /// NumofTitle and the 1-based index a. One title goes top centre. Two titles go right, then
    /// left. For three or four titles the first three badges go top, left, right.
    /// </summary>
    public void SetIdolTitle()
    {

        GameObject _child, _child2;
        _child2 = (GameObject)Resources.Load("Prefab/MANAGE/Idol_Title");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/Idol_Title"));
        _child.transform.SetParent(Head.gameObject.transform);
        _child.transform.localScale = _child2.transform.localScale;
        _child.name = "Idol_Title/"+ a;
        _child.transform.transform.SetAsFirstSibling();
        _child.GetComponent<Idol_Title>().SetData();






        if (NumofTitle == 1 && a == 1)
        {
            _child.transform.localPosition = new Vector3(0, 150f, 0);
        }

        if (NumofTitle == 2)
        {
            if (a == 1)
            {
                _child.transform.localPosition = new Vector3(110f, 150f, 0);
            }
            if (a == 2)
            {
                _child.transform.localPosition = new Vector3(-110f, 150f, 0);
            }
        }

        if (NumofTitle == 3)
        {
            if (a == 1)
            {
                _child.transform.localPosition = new Vector3(0, 178f, 0);
            }
            if (a == 2)
            {
                _child.transform.localPosition = new Vector3(-155, 106, 0);
            }
            if (a == 3)
            {
                _child.transform.localPosition = new Vector3(155, 106, 0);
            }
        }

        if (NumofTitle == 4)
        {
            if (a == 1)
            {
                _child.transform.localPosition = new Vector3(0, 178f, 0);
            }
            if (a == 2)
            {
                _child.transform.localPosition = new Vector3(-155, 106, 0);
            }
            if (a == 3)
            {
                _child.transform.localPosition = new Vector3(155, 106, 0);
            }
        }

    }

    /// <summary>
    /// Head's children here are the title badges created by SetIdolTitle. SetData calls this first
    /// so badges from the previously shown member do not remain.
    /// </summary>
    public void DeleteTitles()
    {
        foreach (Transform child in Head.gameObject.transform)
        {
            GameObject.Destroy(child.gameObject);

        }
    }


    /// <summary>
    /// Picks portrait sprites. When the saved hair equals the member's basic hair ID, the trainee
    /// art with suffix "_b" is loaded; otherwise the idol art named by the NewHair key is used.
    /// Clothes follow the same rule, with "_a" for the body and "_d" for both leg images.
    /// </summary>
    private void setImg() {
		string hair = PlayerPrefs.GetString ("IdolHair" + Idol_Numbers[Idol_Member.Idol_N_i]);
		string clo = PlayerPrefs.GetString ("IdolClo" + Idol_Numbers[Idol_Member.Idol_N_i]);
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [int.Parse (Idol_Numbers[Idol_Member.Idol_N_i])];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(Idol_Numbers[Idol_Member.Idol_N_i])];
		NewHairID = PlayerPrefs.GetString("NewHair" + Idol_Numbers[Idol_Member.Idol_N_i]);
		NewCloID = PlayerPrefs.GetString("NewClo" + Idol_Numbers[Idol_Member.Idol_N_i]);

		if (BasicHairID == hair) {
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b");
		} else {
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID + "_b");
		}

		if (BasicCloID == clo) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}
	}

    public static string SelectedHair_ID;
    public static string SelectedClo_ID;

    public static string SelectedIdol_Hair_N;
    public static string SelectedIdol_Clo_N;

    public static string SelectedIdol_Hair_N_cancel;
    public static string SelectedIdol_Clo_N_cancel;

    public static string SelectedSpHair_ID;
    public static string SelectedSpClo_ID;

    public static string SelectedIdol_SpHair_N;
    public static string SelectedIdol_SpClo_N;

    public static string SelectedIdol_SpHair_N_cancel;
    public static string SelectedIdol_SpClo_N_cancel;

    bool MemberChecked = false;

    string[] NowCheckedIdol_Numbers;
    string SelectedItem_N;
    string IdolWear_N;

    /// <summary>
    /// Style totals computed by TakeOFFClothes and written to the member's Char_N stat keys.
    /// </summary>
    long Total_cool,Total_cute,Total_pretty,Total_sexy;
    /// <summary>
    /// The worn hair item's saved index and ID, derived from the Head sprite name in
    /// TakeOFFClothes.
    /// </summary>
    string NowWearHairN;
    string NowWearHairID;

    /// <summary>
    /// Group gender cached by SetData and reused by Expulsion when writing the trainee's sex.
    /// </summary>
    string GroupGender;
    string hometown, hobby, speciality, StageName, birthday;
    string birthday_M, bithday_D;
    string[] birthday_Date;

    public Text passionText;
    public Text HPText;

    /// <summary>
    /// Fan tier letter of the selected member, written by SetRankImg and read by its SNS grant
    /// loop.
    /// </summary>
    string IdolRank;

    bool same_b;

    int SNS_N,SNS_N2, SNS_N3;
    /// <summary>
    /// Static 0/1 ownership flags, shared across instances. SetSNS and PlusSNS reload them for the
    /// selected member. CheckRemianSNS, Btn_SNSLv_UP and SNS_Random_LvUP use whatever values they
    /// last held.
    /// </summary>
    public static int SNS_have_Insta = 0, SNS_have_Face = 0, SNS_have_Twi = 0, SNS_have_You = 0;

    /// <summary>
    /// Placeholder cell that SetSNS moves to the first free grid position and hides when all four
    /// kinds are owned.
    /// </summary>
    public GameObject Non;
    /// <summary>
    /// Running SNS count. It also acts as the grid cursor that tells SetSNSobj which cell to use.
    /// </summary>
    int NumofSNS;
    public GameObject SNS_parent;
    int[] NowHaveSNS;
    int num;

    bool NoRemainSNS_b;

    int LvUp_Ran;
    bool SNS_LvUp_b;

    //타이틀
    public string Leader_N;
    /// <summary>
    /// Title holder IDs. CompareDatas and the birthday tie-breakers fill them, and the title
    /// methods save them per group.
    /// </summary>
    public string Youngest_N;
    public string Center_N;
    public string MainVocal_N;

    /// <summary>
    /// NumofTitle is how many titles the selected member holds; a is the 1-based index of the badge
    /// currently being placed.
    /// </summary>
    int NumofTitle;
    int a;

    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;

    private char split_ = '/';
    /// <summary>
    /// Separator for the "month/day" birthday strings split in SetData and SetStageName.
    /// </summary>
    private char sp = '/';
    /// <summary>
    /// Per-member values filled in slot order by GetIdolsTitle and then sorted in descending order
    /// by CompareDatas.
    /// </summary>
    List<long> fanRate_list = new List<long>();
    List<int> Age_list = new List<int>();
    List<long> Vocal_list = new List<long>();
}
