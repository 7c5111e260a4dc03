/*
 * Builds the idol home screen from saved PlayerPrefs values. Start loads the language and each
 * group's decoration choices, whose keys end in IdolGroup.NowGroup_N, plus the area levels, which
 * are shared by all groups. It then fits the scroll area, runs SetIDOLHOME and further setup
 * steps. SetIDOLHOME re-reads the levels, recomputes furniture indices and picks the layout
 * HOME_N. From that layout it places or hides the ven image, swaps the background sprite, and adds
 * or removes two extra prefabs for layout 8. It then shows room images by home level. Most state
 * is static, so it is shared by every instance and readable from other classes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class IDOLHOME : MonoBehaviour
{
    public Image BackGround_img;
    /// <summary>
    /// Layout index: 0 to 4 are derived from home_lv in bands of 25, while 5 and above are kept as
    /// stored. It also selects the background sprite "Home/home_" + HOME_N.
    /// </summary>
    public static int HOME_N = 0;
    /// <summary>
    /// Wall indices for each area, loaded per group in Start with a default of 0.
    /// </summary>
    public static int Living_Wall_N;
    public static int Toilet_Wall_N;
    public static int Room0_Wall_N;
    public static int Room1_Wall_N;
    public static int Room2_Wall_N;
    public static int Room3_Wall_N;
    public static int Room4_Wall_N;
    /// <summary>
    /// Furniture indices for each area: either the stored per-group value or the area level divided
    /// by 5, recomputed by both Start and SetIDOLHOME.
    /// </summary>
    public static int Kitchen_Fur_N;
    public static int TV_Fur_N;
    public static int Toilet_Fur_N;
    public static int Room0_Fur_N;
    public static int Room1_Fur_N;
    public static int Room2_Fur_N;
    public static int Room3_Fur_N;
    public static int Room4_Fur_N;
    Main_controll _Main_controll;
    public Image living_Img;
    public Image Toilet_Img;
    public Image Room0_Img;
    public Image Room1_Img;
    public Image Room2_Img;
    public Image Room3_Img;
    public Image Room4_Img;
    public Image Fur_living_Img;
    public Image Fur_kitchen_Img;
    public Image Fur_Toilet_Img;
    public Image Fur_Room0_Img;
    public Image Fur_Room1_Img;
    public Image Fur_Room2_Img;
    public Image Fur_Room3_Img;
    public Image Fur_Room4_Img;
    public Image ven_Img;
    public Image[] RM_0;
    public Image[] RM_1;
    public Image[] RM_2;
    public Image[] RM_3;
    public Image[] RM_4;
    public Image[] RM_Sp0;
    public Image[] RM_Sp1;
    public Image[] RM_Sp2;
    public Image[] RM_Sp3;
    public Image[] RM_Sp4;
    public Image Room0_Sup_Img;
    public Image Room1_Sup_Img;
    public Image Room2_Sup_Img;
    public Image Room3_Sup_Img;
    public Image Room4_Sup_Img;
    /// <summary>
    /// Per-group strings loaded in Start, which default to an empty string when no key is saved.
    /// </summary>
    public string Room0_Sup;
    public string Room1_Sup;
    public string Room2_Sup;
    public string Room3_Sup;
    public string Room4_Sup;
    public Button Btn_Kitchen;
    public Button Btn_Table;
    public Button Btn_Tv;
    public Button Btn_Wash;
    public Button Btn_Toilet;
    public Button Btn_Bath;
    public Button Btn_Room0;
    public Button Btn_Room1;
    public Button Btn_Room2;
    public Button Btn_Room3;
    public Button Btn_Room4;
    public Text room_1;
    public Text room_2;
    public Text room_3;
    public Text room_4;
    public Text room_5;
    public GameObject scroll_list;
    public static float ActTime = 0f;
    /// <summary>
    /// Selection flags: a value of 1 means the stored furniture index is used, and any other value
    /// means the index is derived from the level. The kitchen and TV indices both follow
    /// Fur_living_Select.
    /// </summary>
    int Fur_living_Select = 0;
    int Fur_Toilet_Select = 0;
    int Fur_Room0_Select = 0;
    int Fur_Room1_Select = 0;
    int Fur_Room2_Select = 0;
    int Fur_Room3_Select = 0;
    int Fur_Room4_Select = 0;
    /// <summary>
    /// Levels use global keys with no group suffix and default to 1, so unlike wall and furniture
    /// values they are the same for every group.
    /// </summary>
    public static int living_lv;
    public static int kitchen_lv;
    public static int bathroom_lv;
    public static int room1_lv;
    public static int room2_lv;
    public static int room3_lv;
    public static int room4_lv;
    public static int room5_lv;
    public static int home_lv;
    public GameObject ven_obj;
    int a_;
    int b_;
    public void idol_home_check()
    {
        // BUFF_AD is re-read from prefs on every call, so the static value matches the saved state
        // before the size is chosen.
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        // While the banner is shown the list keeps a shorter fixed height; otherwise the taller
        // layouts below apply.
        if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
        {
            scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, 2512.3f);
        }
        else
        {
            // The taller layouts are applied only when an object named IDOLHOME(Clone) is found in
            // the scene.
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                if (ExternalManager.IsIphoneX())
                {
                    // Grows the height by a fifth and moves the list down by half the added
                    // amount, e.g. h = 2512.3 gives a height of 3014.76 and a shift of 251.23.
                    float h = scroll_list.GetComponent<RectTransform>().sizeDelta.y;
                    scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, h * 1.2f);
                    scroll_list.GetComponent<RectTransform>().localPosition -= new Vector3(0, h * 0.2f / 2f, 0);
                }
                else
                {
                    scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, 2861.7f);
                }
                // In both taller cases Home_List is moved to the same fixed local position.
                GameObject.Find("Home_List").GetComponent<Transform>().localPosition = new Vector3(0f, 1682.4f, 0f);
            }
        }
    }
    public void Start()
    {
        // The language index must be set before the text lookups for the room labels further down.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        _Main_controll = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        // Every key gets the group number appended, so each group keeps its own decoration; for
        // group 2 this reads "Living_Wall_N2".
        Living_Wall_N = PlayerPrefs.GetInt("Living_Wall_N" + IdolGroup.NowGroup_N, 0);
        Toilet_Wall_N = PlayerPrefs.GetInt("Toilet_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room0_Wall_N = PlayerPrefs.GetInt("Room0_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room1_Wall_N = PlayerPrefs.GetInt("Room1_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room2_Wall_N = PlayerPrefs.GetInt("Room2_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room3_Wall_N = PlayerPrefs.GetInt("Room3_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room4_Wall_N = PlayerPrefs.GetInt("Room4_Wall_N" + IdolGroup.NowGroup_N, 0);
        // These flags must be loaded before the furniture branches below and before SetIDOLHOME,
        // which reads them but does not reload them.
        Fur_living_Select = PlayerPrefs.GetInt("Fur_living_Select" + IdolGroup.NowGroup_N , 0);
        Fur_Toilet_Select = PlayerPrefs.GetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 0); 
        Fur_Room0_Select = PlayerPrefs.GetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room1_Select = PlayerPrefs.GetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room2_Select = PlayerPrefs.GetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room3_Select = PlayerPrefs.GetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room4_Select = PlayerPrefs.GetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 0);
        Room0_Sup = PlayerPrefs.GetString("Room0_Sup" + IdolGroup.NowGroup_N, "");
        Room1_Sup = PlayerPrefs.GetString("Room1_Sup" + IdolGroup.NowGroup_N, "");
        Room2_Sup = PlayerPrefs.GetString("Room2_Sup" + IdolGroup.NowGroup_N, "");
        Room3_Sup = PlayerPrefs.GetString("Room3_Sup" + IdolGroup.NowGroup_N, "");
        Room4_Sup = PlayerPrefs.GetString("Room4_Sup" + IdolGroup.NowGroup_N, "");
        // The same levels are read again in SetIDOLHOME, so both must keep the same keys and the
        // same default of 1.
        home_lv = PlayerPrefs.GetInt("home_lv", 1);
        living_lv = PlayerPrefs.GetInt("living_lv", 1);
        kitchen_lv = PlayerPrefs.GetInt("kitchen_lv", 1);
        bathroom_lv = PlayerPrefs.GetInt("bathroom_lv", 1);
        room1_lv = PlayerPrefs.GetInt("room1_lv", 1);
        room2_lv = PlayerPrefs.GetInt("room2_lv", 1);
        room3_lv = PlayerPrefs.GetInt("room3_lv", 1);
        room4_lv = PlayerPrefs.GetInt("room4_lv", 1);
        room5_lv = PlayerPrefs.GetInt("room5_lv", 1);
        // Integer division maps levels to furniture tiers, e.g. kitchen_lv 12 gives 12 / 5 = 2,
        // and the default level 1 gives 0.
        if (Fur_living_Select == 1)
            Kitchen_Fur_N = PlayerPrefs.GetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Kitchen_Fur_N = kitchen_lv / 5;
        if (Fur_living_Select == 1)
            TV_Fur_N = PlayerPrefs.GetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            TV_Fur_N = living_lv / 5;
        if (Fur_Toilet_Select == 1)
            Toilet_Fur_N = PlayerPrefs.GetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Toilet_Fur_N = bathroom_lv / 5;
        if (Fur_Room0_Select == 1)
            Room0_Fur_N = PlayerPrefs.GetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room0_Fur_N = room1_lv / 5;
        if (Fur_Room1_Select == 1)
            Room1_Fur_N = PlayerPrefs.GetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room1_Fur_N = room2_lv / 5;
        if (Fur_Room2_Select == 1)
            Room2_Fur_N = PlayerPrefs.GetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room2_Fur_N = room3_lv / 5;
        if (Fur_Room3_Select == 1)
            Room3_Fur_N = PlayerPrefs.GetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room3_Fur_N = room4_lv / 5;
        if (Fur_Room4_Select == 1)
            Room4_Fur_N = PlayerPrefs.GetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room4_Fur_N = room5_lv / 5;
        // All five labels use the same text entry for the current language, each followed by its
        // digit 1 to 5.
        room_1.text = (string)text_controll.data[1432][setting_controll.lang_int] + "1";
        room_2.text = (string)text_controll.data[1432][setting_controll.lang_int] + "2";
        room_3.text = (string)text_controll.data[1432][setting_controll.lang_int] + "3";
        room_4.text = (string)text_controll.data[1432][setting_controll.lang_int] + "4";
        room_5.text = (string)text_controll.data[1432][setting_controll.lang_int] + "5";
        // The scroll area is sized first, then SetIDOLHOME uses the flags and levels loaded above,
        // then the remaining setup steps run.
        idol_home_check();
        SetIDOLHOME();
        SetInterior();
        SetRoomMateThumnails_1();
        SetFalseIDOLHOMEBtns();
    }
    public void SetIDOLHOME()
    {
        // Re-reading levels here lets a later call pick up level changes already saved to prefs.
        home_lv = PlayerPrefs.GetInt("home_lv", 1);
        living_lv = PlayerPrefs.GetInt("living_lv", 1);
        kitchen_lv = PlayerPrefs.GetInt("kitchen_lv", 1);
        bathroom_lv = PlayerPrefs.GetInt("bathroom_lv", 1);
        room1_lv = PlayerPrefs.GetInt("room1_lv", 1);
        room2_lv = PlayerPrefs.GetInt("room2_lv", 1);
        room3_lv = PlayerPrefs.GetInt("room3_lv", 1);
        room4_lv = PlayerPrefs.GetInt("room4_lv", 1);
        room5_lv = PlayerPrefs.GetInt("room5_lv", 1);
        // This repeats the rule in Start, so a change to either copy must be mirrored in the
        // other.
        if (Fur_living_Select == 1)
            Kitchen_Fur_N = PlayerPrefs.GetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Kitchen_Fur_N = kitchen_lv / 5;
        if (Fur_living_Select == 1)
            TV_Fur_N = PlayerPrefs.GetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            TV_Fur_N = living_lv / 5;
        if (Fur_Toilet_Select == 1)
            Toilet_Fur_N = PlayerPrefs.GetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Toilet_Fur_N = bathroom_lv / 5;
        if (Fur_Room0_Select == 1)
            Room0_Fur_N = PlayerPrefs.GetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room0_Fur_N = room1_lv / 5;
        if (Fur_Room1_Select == 1)
            Room1_Fur_N = PlayerPrefs.GetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room1_Fur_N = room2_lv / 5;
        if (Fur_Room2_Select == 1)
            Room2_Fur_N = PlayerPrefs.GetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room2_Fur_N = room3_lv / 5;
        if (Fur_Room3_Select == 1)
            Room3_Fur_N = PlayerPrefs.GetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room3_Fur_N = room4_lv / 5;
        if (Fur_Room4_Select == 1)
            Room4_Fur_N = PlayerPrefs.GetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 0);
        else
            Room4_Fur_N = room5_lv / 5;

        // The stored per-group layout, default 0, is the starting point.
        HOME_N = PlayerPrefs.GetInt("HOME_N" + IdolGroup.NowGroup_N, 0);
        // Any stored value below 5, including negatives, is replaced by the level band; e.g.
        // home_lv 60 falls in 50–74 and gives HOME_N = 2.
        if (HOME_N < 5)
        {
            if (home_lv < 25)
            {
                HOME_N = 0;
            }
            if (home_lv >= 25 && home_lv < 50)
            {
                HOME_N = 1;
            }
            if (home_lv >= 50 && home_lv < 75)
            {
                HOME_N = 2;
            }
            if (home_lv >= 75 && home_lv < 100)
            {
                HOME_N = 3;
            }
            if (home_lv >= 100)
            {
                HOME_N = 4;
            }
            // The derived layout is written back, so a level change is saved on the next call.
            PlayerPrefs.SetInt("HOME_N" + IdolGroup.NowGroup_N, HOME_N);
        }
        // Layouts 0 to 4 each show the ven object at their own position and rotation.
        if (HOME_N == 0)
        {
            ven_obj.SetActive(true);
            ven_Img.transform.localPosition = new Vector3(-592f, -1359f, 0f);
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }
        if (HOME_N == 1)
        {
            ven_obj.SetActive(true);
            ven_Img.transform.localPosition = new Vector3(1278f, -1068f, 0f);
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }
        if (HOME_N == 2)
        {
            ven_obj.SetActive(true);
            ven_Img.transform.localPosition = new Vector3(-951f, -1284f, 0f);
            ven_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
        }
        if (HOME_N == 3)
        {
            ven_obj.SetActive(true);
            ven_Img.transform.localPosition = new Vector3(1116f, -1333f, 0f);
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }
        if (HOME_N == 4)
        {
            ven_obj.SetActive(true);
            ven_Img.transform.localPosition = new Vector3(-976f, -1400f, 0f);
            ven_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
        }
        // For layouts 5 and above the ven object is hidden.
        if (HOME_N >= 5)
        {
            ven_obj.SetActive(false);
        }

        // The background sprite path follows HOME_N directly, e.g. layout 2 loads "Home/home_2".
        BackGround_img.sprite = Resources.Load<Sprite>("Home/home_" + HOME_N);

        // Layout 8 alone needs two extra prefabs under Home_List.
        if (HOME_N == 8)
        {
            // Instantiate appends "(Clone)" to the name, so this check stops repeated calls from
            // adding duplicates.
            if (!GameObject.Find("home_8_tree_prefs(Clone)"))
            {
                GameObject prefs_clone;
                GameObject prefs;
                prefs = (GameObject)Resources.Load("Home/home_8_tree_prefs");
                prefs_clone = (GameObject)Instantiate(Resources.Load("Home/home_8_tree_prefs"));
                // SetParent keeps the world position by default, so the local position and scale
                // are reset afterwards from the prefab asset's own values.
                prefs_clone.transform.SetParent(GameObject.Find("Home_List").transform);
                prefs_clone.transform.localPosition = prefs.transform.localPosition;
                prefs_clone.transform.localScale = prefs.transform.localScale;
            }
            if (!GameObject.Find("home_8_lessle(Clone)"))
            {
                GameObject prefs_clone;
                GameObject prefs;
                prefs = (GameObject)Resources.Load("Home/home_8_lessle");
                prefs_clone = (GameObject)Instantiate(Resources.Load("Home/home_8_lessle"));
                prefs_clone.transform.SetParent(GameObject.Find("Home_List").transform);
                prefs_clone.transform.localPosition = prefs.transform.localPosition;
                prefs_clone.transform.localScale = prefs.transform.localScale;
            }
        }
        else
        {
            // Any other layout removes leftover layout 8 extras, which covers switching away from
            // layout 8.
            if (GameObject.Find("home_8_tree_prefs(Clone)"))
            {
                Destroy(GameObject.Find("home_8_tree_prefs(Clone)"));
            }
            if (GameObject.Find("home_8_lessle(Clone)"))
            {
                Destroy(GameObject.Find("home_8_lessle(Clone)"));
            }
        }

        // All four images are enabled first, so a higher level shows rooms that an earlier call
        // hid; Room0_Img is never changed here.
        Room1_Img.gameObject.SetActive(true);
        Room2_Img.gameObject.SetActive(true);
        Room3_Img.gameObject.SetActive(true);
        Room4_Img.gameObject.SetActive(true);
        // Visibility depends on home_lv, not HOME_N, so stored layouts of 5 and above are still
        // limited by level; e.g. home_lv 60 leaves only Room1 and Room2 visible.
        if (home_lv < 25)
        {
            Room1_Img.gameObject.SetActive(false);
            Room2_Img.gameObject.SetActive(false);
            Room3_Img.gameObject.SetActive(false);
            Room4_Img.gameObject.SetActive(false);
        }
        if (home_lv >= 25 && home_lv < 50)
        {
            Room2_Img.gameObject.SetActive(false);
            Room3_Img.gameObject.SetActive(false);
            Room4_Img.gameObject.SetActive(false);
        }
        if (home_lv >= 50 && home_lv < 75)
        {
            Room3_Img.gameObject.SetActive(false);
            Room4_Img.gameObject.SetActive(false);
        }
        if (home_lv >= 75 && home_lv < 100)
        {
            Room4_Img.gameObject.SetActive(false);
        }
    }

    int IDOL_N;
    /// <summary>
    /// Static, so the selected object is shared with other instances and classes.
    /// </summary>
    public static GameObject SelectedIdol_Obj;
    GameObject Kitchen_Idol;
    GameObject Wash_Idol;
    GameObject Toilet_Idol;
    GameObject Bath_Idol;
    GameObject[] Table_Idol = new GameObject[2];
    GameObject[] Tv_Idol = new GameObject[3];
    GameObject[] Room0_Idol = new GameObject[2];
    GameObject[] Room1_Idol = new GameObject[2];
    GameObject[] Room2_Idol = new GameObject[2];
    GameObject[] Room3_Idol = new GameObject[2];
    GameObject[] Room4_Idol = new GameObject[2];

    public List<bool> Room0_Use = new List<bool>();
    public List<bool> Room1_Use = new List<bool>();
    public List<bool> Room2_Use = new List<bool>();
    public List<bool> Room3_Use = new List<bool>();
    public List<bool> Room4_Use = new List<bool>();
    public List<bool> TV_Use = new List<bool>();
    public List<bool> Wash_Use = new List<bool>();
    public List<bool> Toilet_Use = new List<bool>();
    public List<bool> Bath_Use = new List<bool>();
    public List<bool> Kitchen_Use = new List<bool>();
    public List<bool> Table_Use = new List<bool>();
    public Image Table_Food_Img;
    string PlusPoint_Kitchen_st;
    string PlusPoint_Table_st;
    string PlusPoint_Wash_st;
    string PlusPoint_Toilet_st;
    string PlusPoint_Bath_st;
    string PlusPoint_TV_st;
    string PlusPoint_Room0_st;
    string PlusPoint_Room1_st;
    string PlusPoint_Room2_st;
    string PlusPoint_Room3_st;
    string PlusPoint_Room4_st;

    public Sprite[] concept_img = new Sprite[4];

    /// <summary>
    /// Eighteen values from 1 to 52 in steps of 3.
    /// </summary>
    List<int> FoodRandomN = new List<int>()
    {
        1,4,7,10,13,16,19,22,25,28,31,34,37,40,43,46,49,52
    };
    int randomFoodN_i;
    int ran;
    public Image Tv_Img;
    int firstTV = 0;
    private string[] ToiletUseIdol;
    private string[] BathUseIdol;
    private string[] WashUseIdol;
    private List<string> ActingNumber = new List<string>();
    private List<float> PositionBeforeAct_x = new List<float>();
    private List<float> PositionBeforeAct_y = new List<float>();
    private GameObject SetBackIdol_Obj;
    /// <summary>
    /// Static, so it is shared across instances rather than held by each home screen.
    /// </summary>
    public static string selectSupport_Name;
    private GameObject Play_gift;
    private GameObject Play_gift_r;
}
