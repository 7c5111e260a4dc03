/*
 * Sets up an event screen: it restores the manager's look and the UI language from PlayerPrefs,
 * finds the room's setIdolsinOffice component, and shows one of two buttons. Start reads
 * NumofIdols and fills EventNumber_st, then calls SetRank and SetData, so both values are ready
 * before those run. SetRank adds up each member's fan count and stores a letter rank in the static
 * EventGroupRank. SetGroupIdols spawns one prefab per member under "mask_3" and places them by a
 * fixed layout for each group size. SetIdolImg loads hair, clothing and special-item sprites for
 * one idol, whose number is in EventNumber_st.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public partial class Event : MonoBehaviour
{
    /// <summary>
    /// Static values shared with other screens. Set EventIdol_Number, YesOrNot and EventType before
    /// this object's Start runs, because Start and SetIdolImg read them.
    /// </summary>
    public static int Event_N;
    public static int EventIdol_Number;
    /// <summary>
    /// Used in Start as an index into Btn_obj, so it must be 0 or 1.
    /// </summary>
    public static int YesOrNot;
    /// <summary>
    /// SetIdolImg only handles 0 (full body with clothing) and 1 (head and special hair only). Any
    /// other value loads no sprites.
    /// </summary>
    public static int EventType;

    public int Price_alone;
    public int Get_Alone;
    public long Price_living;

    /// <summary>
    /// Start hides elements 0 and 1, then shows the one at index YesOrNot, so the array needs at
    /// least two entries.
    /// </summary>
    public GameObject[] Btn_obj;
    public GameObject EventResult;
    public GameObject[] EventType_obj;

    string EventIdol_Name;

    public Sprite[] Price_icon_sp;
    public Image Price_icon;
    public Text Content_t, Content_t_3;
    public Text Idol_talk_t, Group_talk_t, Manager_talk_t;
    public Text Price_t, GetGem_t;
    public Text YesBtnText, Cancel_t;

    /// <summary>
    /// Found in Start: the office's component if the office is active, otherwise the idol-home or
    /// cafeteria clone's. It stays null if none of these exist.
    /// </summary>
    setIdolsinOffice _setIdolsinOffice;
    List<string> Idol_Numbers = new List<string>();
    string GroupName;

    public GameObject[] tears;

    public Text event_text, article_money;

    string EventNumber_st;
    public GameObject group_talk_img;

    // Start is called before the first frame update
    int NumofIdols;
    /// <summary>
    /// The order here matters. manager_N and lang_int are read from PlayerPrefs before they are
    /// used for sprite paths and text lookup. EventNumber_st is set before SetRank and SetData.
    /// </summary>
    void Start()
    {
        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");
        // Sprite paths end in the manager number. Both legs use the clothing sprite with the "_d"
        // suffix, so for manager 2 both load "Character/Manager/manager_clo_2_d".
        m_hair_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
        m_clo_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N);
        m_leg1_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");
        m_leg2_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");
        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");

        // The member count is stored per group, so the key includes the current group number.
        // SetGroupIdols and SetRank use it as the loop bound.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().woop();

        // The language index must be set before CustomProcess_2 and before the text_controll.data
        // lookup further down, because both depend on it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        Event_controller.NoEventTrue();
        manager_setting();
        produ_result_controll.AlbumTitle = PlayerPrefs.GetString("AlbumTitle", produ_result_controll.AlbumTitle);

        Main_controll.GameOBJ_name = this.gameObject.name;

        // When the office is inactive, both clones are checked in turn. If both exist, the
        // cafeteria is checked second and its component wins.
        if (Main_controll.OFFICE_OBj.activeInHierarchy == true)
        {
            _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        }
        else
        {
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
            }
            if (GameObject.Find("CAFETERIA(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
            }
        }

        GroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);

        // Row 8 of the text table holds this label, one column per language.
        event_text.text = string.Format("{0}", text_controll.data[8][setting_controll.lang_int]);
        // Both buttons are turned off first so that exactly one, the one chosen by YesOrNot, ends
        // up visible.
        Btn_obj[0].SetActive(false);
        Btn_obj[1].SetActive(false);
        Btn_obj[YesOrNot].SetActive(true);

        // Kept as a string because SetIdolImg appends it to PlayerPrefs keys. SetIdolImg also
        // parses it back to index the BCD arrays.
        EventNumber_st = EventIdol_Number.ToString();
        SetRank();
        SetData();
    }

    /// <summary>
    /// Creates one member prefab per idol in the current group. The loop reads names from the
    /// static list setIdolsinOffice.Idol_Numbers, not from this class's Idol_Numbers field.
    /// Positions are hard-coded for 3 to 10 members; any other count keeps whatever position
    /// SetParent left. For example, with 5 members the first three go in a row at y = -159 (x =
    /// -187, 0, 187) and the last two at y = -31 (x = -99, 99).
    /// </summary>
    public void SetGroupIdols()
    {
        for (int a = 0; a < NumofIdols; a++)
        {
            GameObject Nt;
            GameObject gg;
            // The loaded prefab is kept only to copy its localScale. SetParent keeps the world
            // transform by default, which changes the local scale, and that copy puts it back.
            gg = (GameObject)Resources.Load("Prefab/Event_Group_member");
            Nt = (GameObject)Instantiate(Resources.Load("Prefab/Event_Group_member"));
            // Needs an active object named "mask_3" in the scene. Otherwise Find returns null and
            // this line throws.
            Nt.transform.SetParent(GameObject.Find("mask_3").transform);
            Nt.transform.localScale = gg.transform.localScale;
            // The name carries the idol number after a slash, so each spawned member can be told
            // apart by name.
            Nt.name = "Event_Group_member/" + setIdolsinOffice.Idol_Numbers[a];

            if (NumofIdols == 3)
            {

                if (a == 0)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -159f, 0);

                }
                if (a == 1)
                {
                    Nt.transform.localPosition = new Vector3(0, -159f, 0);

                }
                if (a == 2)
                {
                    Nt.transform.localPosition = new Vector3(187f, -159f, 0);

                }

            }
            if (NumofIdols == 4)
            {
                if (a == 0)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -159f, 0);
                }
                if (a == 1)
                {
                    Nt.transform.localPosition = new Vector3(0, -159f, 0);
                }
                if (a == 2)
                {
                    Nt.transform.localPosition = new Vector3(187f, -159f, 0);
                }
                if (a == 3)
                {
                    Nt.transform.localPosition = new Vector3(0f, -31f, 0);
                }
            }
            if (NumofIdols == 5)
            {
                if (a == 0)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -159f, 0);
                }
                if (a == 1)
                {
                    Nt.transform.localPosition = new Vector3(0, -159f, 0);
                }
                if (a == 2)
                {
                    Nt.transform.localPosition = new Vector3(187f, -159f, 0);
                }
                if (a == 3)
                {
                    Nt.transform.localPosition = new Vector3(-99f, -31f, 0);
                }
                if (a == 4)
                {
                    Nt.transform.localPosition = new Vector3(99f, -31f, 0);
                }
            }
            if (NumofIdols == 6)
            {
                if (a == 0)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -159f, 0);
                }
                if (a == 1)
                {
                    Nt.transform.localPosition = new Vector3(0, -159f, 0);
                }
                if (a == 2)
                {
                    Nt.transform.localPosition = new Vector3(187f, -159f, 0);
                }
                if (a == 3)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -31f, 0);
                }
                if (a == 4)
                {
                    Nt.transform.localPosition = new Vector3(0, -31f, 0);
                }
                if (a == 5)
                {
                    Nt.transform.localPosition = new Vector3(187f, -31f, 0);
                }
            }
            if (NumofIdols == 7)
            {
                if (a == 0)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -159f, 0);
                }
                if (a == 1)
                {
                    Nt.transform.localPosition = new Vector3(0, -159f, 0);
                }
                if (a == 2)
                {
                    Nt.transform.localPosition = new Vector3(187f, -159f, 0);
                }
                if (a == 3)
                {
                    Nt.transform.localPosition = new Vector3(-235, -31f, 0);
                }
                if (a == 4)
                {
                    Nt.transform.localPosition = new Vector3(-77, -31f, 0);
                }
                if (a == 5)
                {
                    Nt.transform.localPosition = new Vector3(77, -31f, 0);
                }
                if (a == 6)
                {
                    Nt.transform.localPosition = new Vector3(235, -31f, 0);
                }
            }
            if (NumofIdols == 8)
            {

                // With eight or more members the layout uses three rows placed lower (y = -225,
                // -117 and a top row). The group speech image is raised to y = 391 so it stays
                // above them. This move repeats on every pass of the loop but sets the same value
                // each time.
                group_talk_img.GetComponent<Transform>().localPosition = new Vector3(0, 391f, 0);

                if (a == 0)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -225f, 0);
                }
                if (a == 1)
                {
                    Nt.transform.localPosition = new Vector3(0, -225f, 0);
                }
                if (a == 2)
                {
                    Nt.transform.localPosition = new Vector3(187f, -225f, 0);
                }
                if (a == 3)
                {
                    Nt.transform.localPosition = new Vector3(-235, -117f, 0);
                }
                if (a == 4)
                {
                    Nt.transform.localPosition = new Vector3(-77, -117f, 0);
                }
                if (a == 5)
                {
                    Nt.transform.localPosition = new Vector3(77, -117f, 0);
                }
                if (a == 6)
                {
                    Nt.transform.localPosition = new Vector3(235, -117f, 0);
                }
                if (a == 7)
                {
                    Nt.transform.localPosition = new Vector3(0, -3f, 0);
                }
            }

            if (NumofIdols == 9)
            {
                group_talk_img.GetComponent<Transform>().localPosition = new Vector3(0, 391f, 0);

                if (a == 0)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -225f, 0);
                }
                if (a == 1)
                {
                    Nt.transform.localPosition = new Vector3(0, -225f, 0);
                }
                if (a == 2)
                {
                    Nt.transform.localPosition = new Vector3(187f, -225f, 0);
                }
                if (a == 3)
                {
                    Nt.transform.localPosition = new Vector3(-235, -117f, 0);
                }
                if (a == 4)
                {
                    Nt.transform.localPosition = new Vector3(-77, -117f, 0);
                }
                if (a == 5)
                {
                    Nt.transform.localPosition = new Vector3(77, -117f, 0);
                }
                if (a == 6)
                {
                    Nt.transform.localPosition = new Vector3(235, -117f, 0);
                }
                if (a == 7)
                {
                    Nt.transform.localPosition = new Vector3(-77, 23f, 0);
                }
                if (a == 8)
                {
                    Nt.transform.localPosition = new Vector3(77, 23f, 0);
                }
            }

            if (NumofIdols == 10)
            {
                group_talk_img.GetComponent<Transform>().localPosition = new Vector3(0, 391f, 0);

                if (a == 0)
                {
                    Nt.transform.localPosition = new Vector3(-187f, -225f, 0);
                }
                if (a == 1)
                {
                    Nt.transform.localPosition = new Vector3(0, -225f, 0);
                }
                if (a == 2)
                {
                    Nt.transform.localPosition = new Vector3(187f, -225f, 0);
                }
                if (a == 3)
                {
                    Nt.transform.localPosition = new Vector3(-235, -117f, 0);
                }
                if (a == 4)
                {
                    Nt.transform.localPosition = new Vector3(-77, -117f, 0);
                }
                if (a == 5)
                {
                    Nt.transform.localPosition = new Vector3(77, -117f, 0);
                }
                if (a == 6)
                {
                    Nt.transform.localPosition = new Vector3(235, -117f, 0);
                }
                if (a == 7)
                {
                    Nt.transform.localPosition = new Vector3(-187f, 23f, 0);
                }
                if (a == 8)
                {
                    Nt.transform.localPosition = new Vector3(0, 23f, 0);
                }
                if (a == 9)
                {
                    Nt.transform.localPosition = new Vector3(187f, 23f, 0);
                }
            }
            // Each new member becomes the first child, so by the end member 0 is the last child
            // and is drawn over the others. All members sit behind children of mask_3 that existed
            // before.
            Nt.transform.SetAsFirstSibling();
        }


    }
    /// <summary>
    /// Written by SetRank and static, so a total that no branch in SetRank matches keeps the
    /// previous rank.
    /// </summary>
    public static string EventGroupRank;

    /// <summary>
    /// Sums the fan counts of the current group's members and maps the total to a rank. Each count
    /// is stored as a string, parsed as float and truncated to long before it is added. An empty or
    /// non-numeric entry makes float.Parse throw. Example: members with 20000.7 and 25000 fans add
    /// up to 45000, which falls in [30000, 200000) and gives "C".
    /// </summary>
    public void SetRank()
    {
        // Read again here so the method gives the same result when called on its own, without
        // Start.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        long Group_Fan = 0;


        for (int l = 0; l < NumofIdols; l++)
        {
            string idol_number = setIdolsinOffice.Idol_Numbers[l];
            string f_string = PlayerPrefs.GetString("Char_N_" + idol_number + "_fan");
            float f_float = float.Parse(f_string);
            Group_Fan += (long)f_float;
        }

        // The ranges are half-open and do not overlap, so at most one branch matches for a total
        // of 0 or more.
        if (Group_Fan >= 0 && Group_Fan < 1000)
        {
            EventGroupRank = "F";
        }
        if (Group_Fan >= 1000 && Group_Fan < 30000)
        {
            EventGroupRank = "D";
        }
        if (Group_Fan >= 30000 && Group_Fan < 200000)
        {
            EventGroupRank = "C";
        }
        if (Group_Fan >= 200000 && Group_Fan < 3000000)
        {
            EventGroupRank = "B";
        }
        if (Group_Fan >= 3000000 && Group_Fan < 20000000)
        {
            EventGroupRank = "A";
        }
        if (Group_Fan >= 20000000 && Group_Fan < 200000000)
        {
            EventGroupRank = "S";
        }
        if (Group_Fan >= 200000000 && Group_Fan < 2000000000)
        {
            EventGroupRank = "SS";
        }
        // Totals of 2,000,000,000 and up, and totals below -1000, both give "P". Totals from -1000
        // to -1 match no branch and leave EventGroupRank unchanged.
        if (Group_Fan >= 2000000000)
        {
            EventGroupRank = "P";
        }
        if (Group_Fan < -1000)
        {
            EventGroupRank = "P";
        }
    }

    public Image Head, Clo, Leg1, Leg2;
    public Image SpHair, SpClo;
    public Image Head_1, SpHair_1;
    string BasicHairID, BasicCloID, NewHairID, NewCloID;

    public static bool Calculate_AD;

    float randolFloat, Resultpoint;

    /// <summary>
    /// Loads the sprites for the idol in EventNumber_st. For hair and clothing, if the saved ID
    /// equals the idol's basic ID from MainPlayerprefs, the "Trains" sprite is used; otherwise the
    /// sprite comes from the "Idols" folder under the saved "NewHair"/"NewClo" ID. EventNumber_st
    /// must already be set, which Start does.
    /// </summary>
    public void SetIdolImg()
    {
        string Basic_Hair = PlayerPrefs.GetString("IdolHair" + EventNumber_st);
        string Basic_Clo = PlayerPrefs.GetString("IdolClo" + EventNumber_st);
        string Sp_Hair = PlayerPrefs.GetString("IdolSpHair" + EventNumber_st, null);
        string Sp_Clo = PlayerPrefs.GetString("IdolSpClo" + EventNumber_st, null);

        // Parses the idol number again to index the basic-look arrays. A number outside their
        // range throws.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(EventNumber_st)];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(EventNumber_st)];
        NewHairID = PlayerPrefs.GetString("NewHair" + EventNumber_st);
        NewCloID = PlayerPrefs.GetString("NewClo" + EventNumber_st);

        if (EventType == 0)
        {

            // The hair sprite file takes the "_b" suffix. Clothing uses "_a" for the body and "_d"
            // for both legs.
            if (BasicHairID == Basic_Hair)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            if (BasicCloID == Basic_Clo)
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

            // An empty special-hair ID shows the transparent sprite. Two IDs are animated and get
            // an animator controller. Every other ID gets a static "_b" sprite with the Animator
            // turned off, so the Animator does not replace that sprite.
            if (Sp_Hair.Length > 0)
            {
                if (Sp_Hair == "Sh_co_3" || Sp_Hair == "Sh_p_3")
                {
                    SpHair.GetComponent<Animator>().enabled = true;
                    SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + Sp_Hair);
                }
                if (Sp_Hair != "Sh_co_3" && Sp_Hair != "Sh_p_3")
                {
                    SpHair.GetComponent<Animator>().enabled = false;
                    SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + Sp_Hair + "_b");
                }
            }
            else
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
            }

            if (Sp_Clo.Length > 0)
            {
                // Only "Sc_co_0" is animated among special clothes. Other non-empty IDs load a
                // static "_a" sprite.
                if (Sp_Clo == "Sc_co_0")
                {
                    SpClo.GetComponent<Animator>().enabled = true;
                    SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + Sp_Clo);
                }
                else
                {
                    SpClo.GetComponent<Animator>().enabled = false;
                    SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + Sp_Clo + "_a");
                }

            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
        }

        // This type shows only the head, so it sets the head and special hair on the separate _1
        // images and loads no clothing.
        if (EventType == 1)
        {
            if (BasicHairID == Basic_Hair)
            {
                Head_1.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                Head_1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            if (Sp_Hair.Length > 0)
            {
                if (Sp_Hair == "Sh_co_3" || Sp_Hair == "Sh_p_3")
                {
                    SpHair_1.GetComponent<Animator>().enabled = true;
                    SpHair_1.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + Sp_Hair);
                }
                if (Sp_Hair != "Sh_co_3" && Sp_Hair != "Sh_p_3")
                {
                    SpHair_1.GetComponent<Animator>().enabled = false;
                    SpHair_1.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + Sp_Hair + "_b");
                }
            }
            else
            {
                SpHair_1.GetComponent<Animator>().enabled = false;
                SpHair_1.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
        }

    }

    bool SayNo;

    public Image BG_panl;
    public Image BG_panl2;
    public Image BG_panl3;
    public Image clo_change;
    public Image leg_change1;
    public Image leg_change2;
    public Image idol_head;
    public GameObject cigarette;
    public GameObject BBADDA;
    public static string SNSname;
    public static int SNS_i;
    public GameObject jogong;
    public GameObject mokbal;
    public Image manager_head;
    public GameObject phone;
    public GameObject gift_box;
    public GameObject letter;
    public GameObject CD;
    string GueAeName;
    string SunsilName;
    public GameObject Blanket;
    public GameObject mokbal_2;
    public GameObject mask;
    public GameObject mic;
    public GameObject vera;
    public GameObject tesk;
    public GameObject ball;

    public GameObject m_hair;
    public GameObject m_clo;
    public GameObject m_leg1;
    public GameObject m_leg2;
    /// <summary>
    /// Start loads the manager-number sprites into these four objects. The matching objects without
    /// the _2 suffix are not set anywhere in Start.
    /// </summary>
    public GameObject m_hair_2;
    public GameObject m_clo_2;
    public GameObject m_leg1_2;
    public GameObject m_leg2_2;

    int Idol_N;
}
