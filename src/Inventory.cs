/*
 * Shows the player's owned hair and clothing items, regular and special, and applies a chosen item
 * to idols of the current group, saving the results in PlayerPrefs. Start loads owned item numbers
 * into four arrays, reads the group gender, and builds a grid of item prefabs under Parent for the
 * open part and for the type code in FirstType. Tab and type buttons set the shared static flags
 * HairPart, SHairPart, SpecialPart and FirstType before rebuilding, because the scan and spawn
 * methods read those flags. Idol entries under SelectParent are named
 * "prefix/position/idolNumber"; OKBtn and the Save_* methods split those names to find each idol
 * and add or subtract item stats in the "Char_N_<n>_<stat>" strings. The component runs either as
 * "INVENTORY(Clone)" or as "proINVENTORY", and the second also keeps Producing_controll's summed
 * scores in step.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour
{
    // 모든 보유 내역들을 가져온다.
    public static int NumOfHair;
    public static int NumOfClo;
    /// <summary>
    /// Special-item counts. NumOfSHair/NumOfSClo and NumofSpHair/NumofSpClo are read from the same
    /// two keys in Start, so each pair holds the same number after Start runs.
    /// </summary>
    public static int NumOfSHair;
    public static int NumOfSClo;
    /// <summary>
    /// Each slot holds an owned item's number as stored under "MyHair_&lt;slot&gt;". That number is
    /// the middle part of keys such as "Hair_N_&lt;number&gt;_HairID". An item is shown only when
    /// its number lies in 0 to xmlcont.NumOfHair.Count - 1, because the scan loops compare it
    /// against that range.
    /// </summary>
    public int[] _MyHair;
    public int[] _MyClo;
    public int[] _MySpHair;
    public int[] _MySpClo;
    /// <summary>
    /// Two sprites swapped between the title tabs. The tab showing index 1 is the open one: Start
    /// sets it on the hair tab, and RealCloBtn moves it to the clothing tab.
    /// </summary>
    public Sprite[] TitleBtn_img;
    public Image[] TitleBtn;
    /// <summary>
    /// Container for the item grid. Every grid rebuild destroys all its children before spawning
    /// new items. ItemPrefabCheck expects each child to carry the component that belongs to the
    /// open part.
    /// </summary>
    public GameObject Parent;
    public GameObject Inven_SelectIdol_Panel;
    public Text Hair_Text;
    public Text Clo_Text;
    public Text Type_Text;
    public Text ResetBtnT;
    private Main_controll _Main_controll;
    public Text Notice_t;
    public GameObject scroll_list;
    public GameObject panel_img;
    /// <summary>
    /// Count labels for the four types. They follow the order co, ct, p, s, which is also the order
    /// of CoolBtn, CuteBtn, PrettyBtn and SexyBtn and of the TypeBtn array.
    /// </summary>
    public Text[] NumofType;
    public Text NumofSpItems;
    public Text NumofSpHair_t;
    public Text NumofSpClo_t;
    public Text Info;
    public Text Info_cash;
    /// <summary>
    /// Index 0 is shown on the regular hair and clothing tabs and index 1 on the special tab. Each
    /// of the three tab handlers sets both.
    /// </summary>
    public GameObject[] ConceptBtnObj;
    private Producing_controll _Producing_controll;
    private xmlcont _xmlcont;
    private int NumofIdols;
    private ProducingIdol_controll _ProducingIdol_controll;
    private setIdolsinOffice _setIdolsinOffice;
    /// <summary>
    /// Parent of the idol entries. Entry names have the form
    /// "&lt;prefix&gt;/&lt;position&gt;/&lt;idolNumber&gt;". OKBtn, ResetBtn and the Find/Save
    /// methods split them on '/' and use element 2 as the idol number in PlayerPrefs keys. Renaming
    /// entries therefore breaks every stat update.
    /// </summary>
    public GameObject SelectParent;
    public GameObject Cover;
    /// <summary>
    /// Spawned idol entries in spawn order. The array is replaced with a new one on each spawn
    /// pass.
    /// </summary>
    public GameObject[] InvenIdols;
    private GameObject Idol_obj;
    private GameObject Idol_obj_r;
    /// <summary>
    /// Scratch fan count shared with SetRankImg and ProduceSetRankImg. Those methods read these
    /// fields instead of taking a parameter, so each spawn loop sets them right before the call.
    /// </summary>
    private string Fan_rate_str;
    private long Fan_rate;
    private float cover_Position_x;
    private float position_x;
    private GameObject proIdol_obj;
    private GameObject proIdol_obj_r;
    private int itemIndex;
    /// <summary>
    /// Number of grid items spawned since the last rebuild, which also serves as the next slot
    /// index. SetPosition and SetSpPosition place the new item at slot InstantNum, and the caller
    /// increments it afterwards, so the increment must stay after the spawn call.
    /// </summary>
    private int InstantNum;
    /// <summary>
    /// Static tab flags. HairPart is true on the regular hair tab. SpecialPart is true on the
    /// special tab, where SHairPart selects special hair (true) or special clothing (false). OKBtn,
    /// ResetBtn, ItemPrefabCheck and the count and notice code branch on these flags, so they must
    /// be set before a rebuild.
    /// </summary>
    public static bool HairPart;
    private string hair_ID;
    private string hair_num;
    private string HairGender;
    /// <summary>
    /// Result of splitting an item ID on '_' (the sp field). Element 0 gives the gender: "fh"/"mh"
    /// for hair, "fc"/"mc" for clothing. Element 1 is the type code compared with FirstType. For
    /// example, "fh_p_3" splits to ["fh", "p", "3"], a female pretty hair. An ID with no '_' has no
    /// element 1, and reading that index throws.
    /// </summary>
    private string[] ID_split;
    private int Hair_Numbers;
    /// <summary>
    /// Make each type tally run once per tab opening. The *1 scan methods count only while the flag
    /// is false and set it true after the pass; tab handlers set it back to false.
    /// </summary>
    private bool CheckFirstOnce_Hair_b;
    private bool CheckFirstOnce_Clo_b;
    /// <summary>
    /// Per-type tallies of owned items that match the group gender. Hair and regular clothing share
    /// these four counters. Tab handlers reset them, so one tab's counts do not carry into the
    /// next.
    /// </summary>
    private int NumofType_cool;
    private int NumofType_cute;
    private int NumofType_pretty;
    private int NumofType_sexy;
    /// <summary>
    /// Separate clothing tallies, filled only by GetCLONUMFirst. They let Start total the clothing
    /// for Clo_Text while the shared four counters still show the hair tab.
    /// </summary>
    private int NumofType_c_cool;
    private int NumofType_c_cute;
    private int NumofType_c_pretty;
    private int NumofType_c_sexy;
    private string CheckNumofTypeHair;
    private string CheckNumofTypeClo;
    /// <summary>
    /// "m" or "f", read from "Group_Gender_&lt;group&gt;". Items whose ID prefix gives the other
    /// gender are left out of both the tallies and the grid.
    /// </summary>
    private string GroupGender;
    private string CheckNowHair;
    private string CheckNowClo;
    private string clo_ID;
    private string clo_num;
    private string cloGender;
    /// <summary>
    /// Shared cursor into whichever owned-item array is being scanned. CheckHair, CheckClo,
    /// CheckNumofTypeHairClo, GetCLONUMFirst, the special Check methods and the Instant methods all
    /// read the current item through it. They are only meaningful when called from inside a scan
    /// loop.
    /// </summary>
    private int ArrayNum;
    /// <summary>
    /// Gate for clothing spawns in CheckClo. Start leaves it false, so its clothing scan only
    /// counts. RealCloBtn sets it true and SpecialBtn sets it false again.
    /// </summary>
    private bool DontInstantCloFrist;
    private int Clo_Numbers;
    /// <summary>
    /// Lets the tutorial branch of CloBtn run a single time.
    /// </summary>
    private bool TutoCloBtnClick;
    /// <summary>
    /// False until the first clothing tally. While it is false, the tally goes to GetCLONUMFirst;
    /// afterwards it goes to CheckNumofTypeHairClo.
    /// </summary>
    private bool getCloNumFirst;
    public static int NumofSpHair;
    public static int NumofSpClo;
    public static bool SHairPart;
    public static bool SpecialPart;
    private int SHair_Numbers;
    private string Shair_ID;
    private int SClo_Numbers;
    private string SClo_ID;
    private int NumOfNowGenderHair;
    private int NumOfNowGenderClo;
    public GameObject Cool_New;
    public GameObject Cute_New;
    public GameObject Pretty_New;
    public GameObject Sexy_New;
    public GameObject Clo_New;
    public GameObject Hair_New;
    public GameObject Special_New;
    public GameObject Sp_NewHair;
    public GameObject Sp_NewClo;
    /// <summary>
    /// Type code used as the grid filter: only items whose ID element 1 equals it are spawned. The
    /// type buttons set it to "co", "ct", "p" or "s".
    /// </summary>
    public static string FirstType;
    public static string SecondType;
    /// <summary>
    /// Index 0 is the highlighted sprite and index 1 the normal one. The same order holds for
    /// TypeBtnSp and SpBtnSprites.
    /// </summary>
    public Sprite[] TypeBtnSp;
    public Image[] TypeBtn;
    public Image[] SpBtns;
    public Sprite[] SpBtnSprites;
    private float Position_x;
    private float Position_y;
    private GameObject Myobj;
    private GameObject Myobj_r;
    /// <summary>
    /// Set by Tutorial_SelectIdolPanelFalse when the tutorial confirm happens on the hair or
    /// clothing tab. Once both are true, the tutorial moves on. While one is false, its arrow and
    /// notice logic stay active.
    /// </summary>
    public static bool TutorialHair;
    public static bool TutorialClo;
    /// <summary>
    /// Static hand-off values read by the Save_* methods. The *_ID values are item IDs and the *_N
    /// values are idol numbers. In this class only FindSelectIdol, FindSelectSpIdol and
    /// Save_Clo_Data_Plus assign any of them, so the rest must already hold values when the
    /// matching Save_* call runs.
    /// </summary>
    public static string SelectedHair_ID;
    public static string SelectedClo_ID;
    public static string SelectedIdol_Hair_N;
    public static string SelectedIdol_Clo_N;
    /// <summary>
    /// The *_cancel idol numbers choose which idol the Save_*_Minus methods strip an item from.
    /// This class only reads them.
    /// </summary>
    public static string SelectedIdol_Hair_N_cancel;
    public static string SelectedIdol_Clo_N_cancel;
    public static string SelectedSpHair_ID;
    public static string SelectedSpClo_ID;
    public static string SelectedIdol_SpHair_N;
    public static string SelectedIdol_SpClo_N;
    public static string SelectedIdol_SpHair_N_cancel;
    public static string SelectedIdol_SpClo_N_cancel;
    private bool MemberChecked;
    /// <summary>
    /// Entry name split on '/'. Element 2 is the idol number.
    /// </summary>
    private string[] NowCheckedIdol_Numbers;
    private string SelectedItem_N;
    private string IdolWear_N;
    /// <summary>
    /// Stat totals computed by OKBtn for the entry being processed and then written to
    /// "Char_N_&lt;n&gt;_&lt;stat&gt;".
    /// </summary>
    private long Total_cool;
    private long Total_cute;
    private long Total_pretty;
    private long Total_sexy;
    private GameObject IdolsParent;
    private int plusminus;
    /// <summary>
    /// Item stats handed to SetProduceDataMinus, which subtracts them from Producing_controll's
    /// sums. All four must be set before that call.
    /// </summary>
    private string pro_cool;
    private string pro_cute;
    private string pro_pretty;
    private string pro_sexy;
    private int Prev_Cool;
    private int Prev_Cute;
    private int Prev_Pretty;
    private int Prev_Sexy;
    private string SelectedIdol_HairID;
    private string SelectedIdol_CloID;
    /// <summary>
    /// Idol number parsed from the entry name in Save_Clo_Data_Minus_AlreadyWear.
    /// </summary>
    private int AlreadyWearIdol_N;
    private string SelectedIdol_SpHairID;
    private string SelectedIdol_SpCloID;
    /// <summary>
    /// sp_ and split_ hold '/' for splitting GameObject names; sp holds '_' for splitting item IDs.
    /// </summary>
    private char sp_ = '/';
    private char sp = '_';
    private List<string> NowCheckedIdol_Numbers_LIST = new List<string>();
    private char split_ = '/';
    
    /// <summary>
    /// Runs once when the panel is created. It reads the group and the owned items and opens the
    /// regular hair tab on type "co". It counts clothing without showing it. Then it either spawns
    /// idol entries or snapshots producing scores, depending on which inventory this is, and
    /// finally refreshes the new-item badges.
    /// </summary>
    private void Start()
    {
        getCloNumFirst = false;

        // Tallies and once-flags are cleared so the first hair and clothing scans below count from
        // zero.
        NumofType_cool = 0;
        NumofType_cute = 0;
        NumofType_pretty = 0;
        NumofType_sexy = 0;
        
        NumofType_c_cool = 0;
        NumofType_c_cute = 0;
        NumofType_c_pretty = 0;
        NumofType_c_sexy = 0;
        
        CheckFirstOnce_Hair_b = false;
        CheckFirstOnce_Clo_b = false;
        
        // Current group number. The NumofIdols and GroupGender keys below are built from it, so it
        // must be read first.
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        GroupGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        _Main_controll = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        _xmlcont = GameObject.Find("Main_panel").GetComponent<xmlcont>();
        // Loads the XML data before any Load_*_Xml call made by the scans.
        _xmlcont.LoadFile();
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        NumofSpHair = PlayerPrefs.GetInt("NumOfSHair", 0);
        NumofSpClo = PlayerPrefs.GetInt("NumOfSClo", 0);
        
        NumOfHair = PlayerPrefs.GetInt("NumOfHair", 0);
        NumOfClo = PlayerPrefs.GetInt("NumOfClo", 0);
        // Arrays are sized from the stored counts. With a count of 0 they are empty, and every
        // scan over them does nothing.
        _MyHair = new int[NumOfHair];
        _MyClo = new int[NumOfClo];

        NumOfSHair = PlayerPrefs.GetInt("NumOfSHair", 0);
        NumOfSClo = PlayerPrefs.GetInt("NumOfSClo", 0);
        _MySpHair = new int[NumOfSHair];
        _MySpClo = new int[NumOfSClo];

        // "{0:n0}" adds group separators and no decimals; for example, 1234 shows as "1,234" under
        // a culture that uses commas.
        NumofSpItems.text = string.Format("{0:n0}", NumOfSHair + NumOfSClo);
        NumofSpHair_t.text = string.Format("{0:n0}", NumOfSHair);
        NumofSpClo_t.text = string.Format("{0:n0}", NumOfSClo);

        // Must run after the arrays are allocated and before GetHair, which scans _MyHair.
        GetHairAndClo();
        // Both read the same key as GroupGender, so all three hold the same value. The notice
        // methods branch on these two.
        cloGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        HairGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        NumOfNowGenderHair = 0;
        NumOfNowGenderClo = 0;

        // Draws the hair tab as open.
        TitleBtn[0].sprite = TitleBtn_img[1];
        TitleBtn[1].sprite = TitleBtn_img[0];
        SpecialPart = false;
        HairPart = true;

        // Highlights the co type button to match FirstType.
        TypeBtn[0].sprite = TypeBtnSp[0];
        TypeBtn[1].sprite = TypeBtnSp[1];
        TypeBtn[2].sprite = TypeBtnSp[1];
        TypeBtn[3].sprite = TypeBtnSp[1];

        FirstType = "co";
        // 전체 개수를 검사하는 void , 개수 체크 후 루프 돌리기
        GetHair();  //인벤토리 생성 시... 무조건 머리 옷부터

        // With this false, CheckClo spawns nothing. The next two calls therefore only tally
        // clothing through GetCLONUMFirst for Clo_Text and set getCloNumFirst and
        // CheckFirstOnce_Clo_b. CheckGender_Clo still schedules a scroll resize.
        DontInstantCloFrist = false;
        CheckGender_Clo1();
        CheckGender_Clo();
        // The object name selects the mode. The main inventory spawns idol entries. Any other name
        // is treated as the producing inventory, which needs a PRODUCING(Clone) object and
        // snapshots its scores.
        if (gameObject.name == "INVENTORY(Clone)")
        {
            Info.text = string.Format("{0}\n{1}", text_controll.data[1215][setting_controll.lang_int], text_controll.data[1213][setting_controll.lang_int]);
            
            Instantmembers();
        }
        else
        {
            // The producing controller is looked up by name. If no active PRODUCING(Clone) exists,
            // Find returns null and this line throws.
            _Producing_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>();
            Info.text = string.Format("{0}", text_controll.data[1215][setting_controll.lang_int]);
            Pro_SetPrevData();
        }

        // When Tutorial_N is 0, TutoTypeBtn leaves only the type button whose new flag is 1
        // clickable.
        if(Tutorial_controll.Tutorial_N == 0)
        {
            TutoTypeBtn();
        }

        // Badge refresh. SetHairBtnNewNotice writes 0 to the cool hair flag for the group gender
        // before recomputing. Each of the first three calls ends by calling SetInvenNotice.
        SetHairBtnNewNotice();
        SetNewNotices_Hair();
        SetCloBtnNewNotice();
        SetSpBtnNewNotice();
        SetNewNoticesSp_Hair_Clo();

        // The tally code writes these labels only when an item matches, so with nothing owned they
        // are set here.
        if(NumOfHair == 0)
        {
            Hair_Text.text = string.Format("{0}", 0);
        }
        if(NumOfClo == 0)
        {
            Clo_Text.text = string.Format("{0}", 0);
        }

        ConceptBtnObj[0].SetActive(true);
        ConceptBtnObj[1].SetActive(false);

        SetResetBtnText();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Outside Tutorial_N 0 this block repeats HairBtn's body. The tallies and once-flags are
        // cleared again, so GetHair recounts from zero and rebuilds the hair grid.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            CheckFirstOnce_Hair_b = false;
            CheckFirstOnce_Clo_b = false;

            NumofType_cool = 0;
            NumofType_cute = 0;
            NumofType_pretty = 0;
            NumofType_sexy = 0;
            SpecialPart = false;
            ConceptBtnObj[0].SetActive(true);
            ConceptBtnObj[1].SetActive(false);

            // The background sprite depends on whether a PRODUCING(Clone) object exists in the
            // scene.
            if (GameObject.Find("PRODUCING(Clone)"))
            {
                panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_89");
            }
            else 
            {
                panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_95");
            }

            HairPart = true;
            FirstType = "co";
            TypeBtn[0].sprite = TypeBtnSp[0];
            TypeBtn[1].sprite = TypeBtnSp[1];
            TypeBtn[2].sprite = TypeBtnSp[1];
            TypeBtn[3].sprite = TypeBtnSp[1];
            GetHair();

            SetNewNotices_Hair();

            // Swaps the tab sprites only when tab 0 is drawn with the closed sprite.
            if (TitleBtn[0].sprite==TitleBtn_img[0])
            {
                TitleBtn[0].sprite = TitleBtn_img[1];
                TitleBtn[1].sprite = TitleBtn_img[0];
                TitleBtn[2].sprite = Resources.Load<Sprite>("_61_blue_short");
            }
        }
    }

    /// <summary>
    /// Sets the reset button label by joining localized strings from text_controll.data for the
    /// current language. It uses entry 171 on hair views or 172 on clothing views, followed by
    /// 1608, with entry 781 in front on the special tab. Each pair of if blocks tests a flag and
    /// its negation, so exactly one assignment runs.
    /// </summary>
    public void SetResetBtnText()
    {
        DebugExtension.DebugLog("SetResetBtnText");

        if (!SpecialPart)
        {
            if(!HairPart)
            {
                ResetBtnT.text = string.Format("{0}",
                    (string)text_controll.data[172][setting_controll.lang_int] + text_controll.data[1608][setting_controll.lang_int]);
            }
            if (HairPart)
            {
                ResetBtnT.text = string.Format("{0}",
                   (string)text_controll.data[171][setting_controll.lang_int] + text_controll.data[1608][setting_controll.lang_int]);
            }
        }
        else
        {
            if (!SHairPart)
            {
                ResetBtnT.text = string.Format("{0}",
                    (string)text_controll.data[781][setting_controll.lang_int] +
                    text_controll.data[172][setting_controll.lang_int] + text_controll.data[1608][setting_controll.lang_int]);
            }
            if (SHairPart)
            {
                ResetBtnT.text = string.Format("{0}",
                    (string)text_controll.data[781][setting_controll.lang_int] + 
                    text_controll.data[171][setting_controll.lang_int] + text_controll.data[1608][setting_controll.lang_int]);
            }
        }
    }

    /// <summary>
    /// Steps FirstType through co, ct, p and s and rebuilds the open part's grid for each. Every
    /// rebuild destroys the previous items, so the grid ends holding only "s" items and FirstType
    /// stays "s". The type tally counts only during the first pass, while the once-flag is still
    /// false. j always equals i, so the type follows the loop index.
    /// </summary>
    public void GetNumofType()
    {
        int j = 0;
        for (var i = 0; i < 4; i++)
        {
            if (j == 0)
            {
                FirstType = "co";
            }
            if (j == 1)
            {
                FirstType = "ct";
            }
            if (j == 2)
            {
                FirstType = "p";
            }
            if (j == 3)
            {
                FirstType = "s";
            }
            if (HairPart)
            {
                GetHair();
            }
            if (!HairPart)
            {
                GetClo();
            }
            j++;
        }
    }

    /// <summary>
    /// Copies owned item numbers from "MyHair_&lt;i&gt;", "MyClo_&lt;i&gt;", "MySHair_&lt;i&gt;"
    /// and "MySClo_&lt;i&gt;" into the four arrays. A missing key reads as 0, which then matches
    /// catalog item 0 in the scans. The loop bounds are the same counts that sized the arrays in
    /// Start.
    /// </summary>
    public void GetHairAndClo()
    {
        for (itemIndex = 0; itemIndex < NumOfHair; itemIndex++)
        {
            _MyHair[itemIndex] = PlayerPrefs.GetInt("MyHair_" + itemIndex);
        }
        for (itemIndex = 0; itemIndex < NumOfClo; itemIndex++)
        {
            _MyClo[itemIndex] = PlayerPrefs.GetInt("MyClo_" + itemIndex);

        }

        for (int i = 0; i < NumOfSHair; i++)
        {
            _MySpHair[i] = PlayerPrefs.GetInt("MySHair_" + i);
        }
        for (int i = 0; i < NumOfSClo; i++)
        {

            _MySpClo[i] = PlayerPrefs.GetInt("MySClo_" + i);

        }
    }

    /// <summary>
    /// Copies the current summed producing scores into the Now_* fields, keeping a snapshot of the
    /// sums as they were when this inventory opened.
    /// </summary>
    public void Pro_SetPrevData()
    {
        Producing_controll.Now_cool = Producing_controll.COOL_Sco;
        Producing_controll.Now_cute = Producing_controll.CUTE_Sco;
        Producing_controll.Now_pretty = Producing_controll.PRETTY_Sco;
        Producing_controll.Now_sexy = Producing_controll.SEXY_Sco;
    }

    /// <summary>
    /// Reloads the four clothing new-flags for the clothing gender into FancyShop. Clo_New is shown
    /// if any flag is 1 and hidden if all are 0. A value other than 0 or 1 matches neither test;
    /// for example, flags 0, 2, 0, 0 leave the badge as it was. It ends with SetInvenNotice, which
    /// reads the flags loaded here.
    /// </summary>
    public void SetCloBtnNewNotice()
    {
        if (cloGender == "m")
        {
            FancyShop.NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m");
            FancyShop.NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m");
            FancyShop.NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m");
            FancyShop.NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m");

            if (FancyShop.NewClo_Cool_m == 1||
                FancyShop.NewClo_Cute_m == 1 ||
                FancyShop.NewClo_Pretty_m == 1||
                FancyShop.NewClo_Sexy_m == 1)
            {
                Clo_New.SetActive(true);
            }

            if (FancyShop.NewClo_Cool_m == 0 &&
                FancyShop.NewClo_Cute_m == 0 &&
                FancyShop.NewClo_Pretty_m == 0 &&
                FancyShop.NewClo_Sexy_m == 0)
            {
                Clo_New.SetActive(false);
            }
        }

        if (cloGender == "f")
        {
            FancyShop.NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f");
            FancyShop.NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f");
            FancyShop.NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f");
            FancyShop.NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f");

            if (FancyShop.NewClo_Cool_f == 1 ||
                FancyShop.NewClo_Cute_f == 1 ||
                FancyShop.NewClo_Pretty_f == 1 ||
                FancyShop.NewClo_Sexy_f == 1)
            {
                Clo_New.SetActive(true);
            }

            if (FancyShop.NewClo_Cool_f == 0 &&
                FancyShop.NewClo_Cute_f == 0 &&
                FancyShop.NewClo_Pretty_f == 0 &&
                FancyShop.NewClo_Sexy_f == 0)
            {
                Clo_New.SetActive(false);
            }
        }

        SetInvenNotice();
    }

    /// <summary>
    /// Same pattern for hair, except the cool flag is written as 0 before reloading. After this
    /// call, Hair_New depends only on the cute, pretty and sexy flags. For example, stored flags 1,
    /// 0, 0, 0 become 0, 0, 0, 0 and the badge is hidden.
    /// </summary>
    public void SetHairBtnNewNotice()
    {
        if (HairGender == "m")
        {
            PlayerPrefs.SetInt("NewHair_Cool_m", 0);
            FancyShop.NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m");
            FancyShop.NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m");
            FancyShop.NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m");
            FancyShop.NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m");

            if (FancyShop.NewHair_Cool_m == 1 ||
                FancyShop.NewHair_Cute_m == 1 ||
                FancyShop.NewHair_Pretty_m == 1 ||
                FancyShop.NewHair_Sexy_m == 1)
            {
                Hair_New.SetActive(true);
            }

            if (FancyShop.NewHair_Cool_m == 0 &&
                FancyShop.NewHair_Cute_m == 0 &&
                FancyShop.NewHair_Pretty_m == 0 &&
                FancyShop.NewHair_Sexy_m == 0)
            {
                Hair_New.SetActive(false);
            }
        }

        if (HairGender == "f")
        {
            PlayerPrefs.SetInt("NewHair_Cool_f", 0);
            FancyShop.NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f");
            FancyShop.NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f");
            FancyShop.NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f");
            FancyShop.NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f");

            if (FancyShop.NewHair_Cool_f == 1 ||
                FancyShop.NewHair_Cute_f == 1 ||
                FancyShop.NewHair_Pretty_f == 1 ||
                FancyShop.NewHair_Sexy_f == 1)
            {
                Hair_New.SetActive(true);
            }

            if (FancyShop.NewHair_Cool_f == 0 &&
                FancyShop.NewHair_Cute_f == 0 &&
                FancyShop.NewHair_Pretty_f == 0 &&
                FancyShop.NewHair_Sexy_f == 0)
            {
                Hair_New.SetActive(false);
            }
        }

        SetInvenNotice();
    }

    /// <summary>
    /// Reloads the special hair and clothing flags into Sangin_Item_Box. Special_New is shown if
    /// either flag is 1 and hidden if both are 0.
    /// </summary>
    public void SetSpBtnNewNotice()
    {
        Sangin_Item_Box.NewSHair = PlayerPrefs.GetInt("NewSpHair");
        Sangin_Item_Box.NewSClo = PlayerPrefs.GetInt("NewSpClo");

        if (Sangin_Item_Box.NewSClo == 1 ||
            Sangin_Item_Box.NewSHair == 1)
        {
            Special_New.SetActive(true);
        }

        if (Sangin_Item_Box.NewSClo == 0 &&
             Sangin_Item_Box.NewSHair == 0)
        {
            Special_New.SetActive(false);
        }

        SetInvenNotice();
    }

    /// <summary>
    /// Clears the overall inventory notice once nothing new is left. When all eight regular flags
    /// for the gender are 0, it stores 0 under "InvenNotice_&lt;gender&gt;". When both special
    /// flags are 0, it stores 0 under "S_InvenNotice". Each case copies the value into a static and
    /// asks Main_controll to refresh. It reads the statics rather than PlayerPrefs, so callers must
    /// load them first.
    /// </summary>
    public void SetInvenNotice()
    {
        if (
             HairGender == "m" &&
             FancyShop.NewHair_Cool_m == 0 &&
             FancyShop.NewHair_Cute_m == 0 &&
             FancyShop.NewHair_Pretty_m == 0 &&
             FancyShop.NewHair_Sexy_m == 0 &&
             FancyShop.NewClo_Cool_m == 0 &&
             FancyShop.NewClo_Cute_m == 0 &&
             FancyShop.NewClo_Pretty_m == 0 &&
             FancyShop.NewClo_Sexy_m == 0
        )
        {
            PlayerPrefs.SetInt("InvenNotice_m", 0);
            FancyShop.InvenNotice_m = PlayerPrefs.GetInt("InvenNotice_m");
            _Main_controll.SetInvenNotice();
        }

        if (
             HairGender == "f" &&
             FancyShop.NewHair_Cool_f == 0 &&
             FancyShop.NewHair_Cute_f == 0 &&
             FancyShop.NewHair_Pretty_f == 0 &&
             FancyShop.NewHair_Sexy_f == 0 &&
             FancyShop.NewClo_Cool_f == 0 &&
             FancyShop.NewClo_Cute_f == 0 &&
             FancyShop.NewClo_Pretty_f == 0 &&
             FancyShop.NewClo_Sexy_f == 0
        )
        {
            PlayerPrefs.SetInt("InvenNotice_f", 0);
            FancyShop.InvenNotice_f = PlayerPrefs.GetInt("InvenNotice_f");
            _Main_controll.SetInvenNotice();
        }

        if (Sangin_Item_Box.NewSHair == 0 &&
             Sangin_Item_Box.NewSClo == 0
        )
        {
            PlayerPrefs.SetInt("S_InvenNotice", 0);
            RandomShop.S_InvenNotice = PlayerPrefs.GetInt("S_InvenNotice");
            _Main_controll.SetInvenNotice();
        }      
    }

    //아이돌들을 소환!
    public
        void
        Instantmembers()
    {
        // Rebuilds the idol entries in SelectParent. Old entries are destroyed first; Unity
        // removes them at the end of the frame. Entries are placed in one row, 321 units apart,
        // starting at x = -1476, so entry 2 sits at -834. Each entry's background comes from its
        // stored fan count.
        foreach (Transform child in SelectParent.transform)
        {
            Destroy(child.gameObject);
        }

        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // Picks the room controller: the office when it is active, otherwise the home, then the
        // cafeteria. If both the home and the cafeteria exist, the cafeteria wins because it is
        // assigned last. If none exists, the field keeps its previous value.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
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
        // The main inventory lists the group's idols from the static
        // setIdolsinOffice.Idol_Numbers.
        if (gameObject.name == "INVENTORY(Clone)") {
            InvenIdols = new GameObject[NumofIdols];
            for (
                var i = 0;
                i < NumofIdols;
                i++
            )
            {
                // The prefab asset itself; only its localScale is used. That scale is restored
                // after SetParent, which by default keeps world transforms and can change the
                // local scale.
                Idol_obj_r = (GameObject) Resources.Load("Prefab/INVENTORY/Inventory_member");
                Idol_obj = (GameObject) Instantiate(Resources.Load("Prefab/INVENTORY/Inventory_member"));

                Idol_obj.name = "Idol_obj/" + i + "/" + setIdolsinOffice.Idol_Numbers[i];
                Idol_obj.transform.SetParent(SelectParent.transform);

                position_x = -1476;

                Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;

                Idol_obj.transform.localPosition = new Vector3(position_x + (321 * i),
                    0, 0);

                InvenIdols[i] = Idol_obj;
            
                
                // Fan counts are stored as strings. They are parsed as float and then truncated
                // toward zero, so "1234.9" gives 1234. float.Parse uses the current culture and
                // throws on an empty string, which is what GetString returns for a missing key.
                Fan_rate_str = PlayerPrefs.GetString("Char_N_" + setIdolsinOffice.Idol_Numbers[i] + "_fan");
                float float_Fan_rate = float.Parse(Fan_rate_str);
                Fan_rate = (long)float_Fan_rate;
                SetRankImg();
            }
        }

        // The producing inventory lists ProducingIdol_controll.ProduceIdolNumbers instead and uses
        // NumofProduce as the count.
        if (gameObject.name == "proINVENTORY")
        {
            _ProducingIdol_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();

            InvenIdols = new GameObject[NumofIdols];
            for (
                var i = 0;
                i < ProducingIdol_controll.NumofProduce;
                i++
            )
            {
                Idol_obj_r = (GameObject) Resources.Load("Prefab/INVENTORY/Inventory_member");
                Idol_obj = (GameObject) Instantiate(Resources.Load("Prefab/INVENTORY/Inventory_member"));

                Idol_obj.name = "Idol_obj/" + i + "/" + _ProducingIdol_controll.ProduceIdolNumbers[i];
                Idol_obj.transform.SetParent(SelectParent.transform);

                position_x = -1476;

                Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;

                Idol_obj.transform.localPosition = new Vector3(position_x + (321 * i),
                    0, 0);

                InvenIdols[i] = Idol_obj;

                Fan_rate_str = PlayerPrefs.GetString("Char_N_" + _ProducingIdol_controll.ProduceIdolNumbers[i] + "_fan");
                float float_Fan_rate = float.Parse(Fan_rate_str);
                Fan_rate = (long)float_Fan_rate;
                SetRankImg();
            }
        }
    }


    public
        void
        SetRankImg()
    {
        // Chooses the entry background from Fan_rate bands. Below 1,000, then 1,000–29,999,
        // 30,000–199,999, 200,000–2,999,999 and 3,000,000–19,999,999 disable the Animator and set
        // a fixed sprite. The bands 20,000,000–199,999,999, 200,000,000–1,999,999,999 and
        // 2,000,000,000 and up enable it with a controller. The bands are contiguous, so exactly
        // one runs; for example, 45,000 loads "_70_c". The entry must already be in Idol_obj.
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

    public
        void
        SetProducingIdols()
    {
        // Builds entries like the main-inventory branch of Instantmembers, with three differences:
        // it names them "proIdol_obj/<i>/<number>", keeps them in proIdol_obj, and sets their
        // backgrounds with ProduceSetRankImg. The count is the NumofIdols field as last read.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        } else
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
        _ProducingIdol_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();
        InvenIdols = new GameObject[NumofIdols];
        for (
            var i = 0;
            i < NumofIdols;
            i++
        )
        {
            proIdol_obj_r = (GameObject) Resources.Load("Prefab/INVENTORY/Inventory_member");
            proIdol_obj = (GameObject) Instantiate(Resources.Load("Prefab/INVENTORY/Inventory_member"));
            proIdol_obj.transform.SetParent(SelectParent.transform);

            // Local value that shadows the field of the same name. Example: entry 3 lands at -1476
            // + 963 = -513.
            float position_x = -1476;

            proIdol_obj.transform.localScale = proIdol_obj_r.transform.localScale;

            proIdol_obj.transform.localPosition = new Vector3(position_x + (321 * i),
                 0, 0);

            InvenIdols[i] = proIdol_obj;

            proIdol_obj.name = "proIdol_obj/" + i + "/" + setIdolsinOffice.Idol_Numbers[i];
            Fan_rate_str = PlayerPrefs.GetString("Char_N_" + setIdolsinOffice.Idol_Numbers[i] + "_fan");
            float float_Fan_rate = float.Parse(Fan_rate_str);
            Fan_rate = (long)float_Fan_rate;
            ProduceSetRankImg();
        }
    }

    public
        void
        ProduceSetRankImg()
    {
        // Same fan-count bands as SetRankImg, applied to proIdol_obj.
        if (Fan_rate < 1000)
        {
            proIdol_obj.GetComponent<Animator>().enabled = false;
            proIdol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_f");
        }

        if (Fan_rate >= 1000 && Fan_rate < 30000)
        {
            proIdol_obj.GetComponent<Animator>().enabled = false;
            proIdol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_d");
        }
        if (Fan_rate >= 30000 && Fan_rate < 200000)
        {
            proIdol_obj.GetComponent<Animator>().enabled = false;
            proIdol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_c");
        }
        if (Fan_rate >= 200000 && Fan_rate < 3000000)
        {
            proIdol_obj.GetComponent<Animator>().enabled = false;
            proIdol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_b");
        }
        if (Fan_rate >= 3000000 && Fan_rate < 20000000)
        {
            proIdol_obj.GetComponent<Animator>().enabled = false;
            proIdol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_a");
        }
        if (Fan_rate >= 20000000 && Fan_rate < 200000000)
        {
            proIdol_obj.GetComponent<Animator>().enabled = true;
            proIdol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
        }
        if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
        {
            proIdol_obj.GetComponent<Animator>().enabled = true;
            proIdol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
        }
        if (Fan_rate >= 2000000000)
        {
            proIdol_obj.GetComponent<Animator>().enabled = true;
            proIdol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
        }
    }

    /* 타입버튼  */

    public
        void
        HairBtn()
    {
        // Opens the regular hair tab. With Tutorial_N at 0, only the click sound plays. Otherwise
        // the tallies and once-flags are cleared so hair counts are recomputed from zero, the view
        // is set to hair type co, and the grid is rebuilt. Type badges and tab sprites are then
        // refreshed. HairPart and FirstType must be set before GetHair, which reads both.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            CheckFirstOnce_Hair_b = false;
            CheckFirstOnce_Clo_b = false;

            NumofType_cool = 0;
            NumofType_cute = 0;
            NumofType_pretty = 0;
            NumofType_sexy = 0;
            SpecialPart = false;
            ConceptBtnObj[0].SetActive(true);
            ConceptBtnObj[1].SetActive(false);

            if (GameObject.Find("PRODUCING(Clone)"))
            {
                panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_89");
            }
            else
            {
                panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_95");
            }

            HairPart = true;
            FirstType = "co";
            TypeBtn[0].sprite = TypeBtnSp[0];
            TypeBtn[1].sprite = TypeBtnSp[1];
            TypeBtn[2].sprite = TypeBtnSp[1];
            TypeBtn[3].sprite = TypeBtnSp[1];
            GetHair();

            SetNewNotices_Hair();

            if (TitleBtn[0].sprite == TitleBtn_img[0])
            {
                TitleBtn[0].sprite = TitleBtn_img[1];
                TitleBtn[1].sprite = TitleBtn_img[0];
                TitleBtn[2].sprite = Resources.Load<Sprite>("_61_blue_short");
            }
        }
    }

    /// <summary>
    /// Rebuilds the hair grid in order. InstantNum is zeroed because the spawn pass uses it as the
    /// slot index. The old items are destroyed, the tally pass runs, and then the spawn pass runs.
    /// Info is shown when no item of the current type was spawned.
    /// </summary>
    public void GetHair()
    {
        InstantNum = 0;
        foreach (Transform child in Parent.transform)
        {
           Destroy(child.gameObject);
        }

        ArrayNum = 0;
        // The tally runs before the spawn, and it only counts while CheckFirstOnce_Hair_b is
        // false.
        CheckGender_Hair1();
        CheckGender_Hair();

        // Spawning is synchronous, so InstantNum is final here.
        if (InstantNum == 0)
        {
            Info.gameObject.SetActive(true);
            Info_cash.gameObject.SetActive(false);
        }
        else
        {
            Info.gameObject.SetActive(false);
            Info_cash.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// For each owned slot it walks catalog numbers 0 to xmlcont.NumOfHair.Count - 1 and calls
    /// CheckHair when the number equals the slot's item. Only one number can match, so each slot is
    /// checked at most once, while two slots holding the same number both spawn. Example: _MyHair =
    /// {5, 2} with 10 catalog entries checks slot 0 at 5 and slot 1 at 2. The cost is slots times
    /// catalog size.
    /// </summary>
    private void CheckGender_Hair()
    {
        _xmlcont.Load_hair_Xml();
        ArrayNum = 0;
        while (ArrayNum < _MyHair.Length)
        {
            Hair_Numbers = 0;
            while (Hair_Numbers < xmlcont.NumOfHair.Count)
            {
                if (_MyHair[ArrayNum] == Hair_Numbers)
                {
                    CheckHair();
                }

                Hair_Numbers++;
            }

            ArrayNum++;
        }
        // The callback runs 0.1 s later and reads InstantNum at that time, so a rebuild within
        // that window changes the resulting height.
        vp_Timer.In(
            0.1f,
            () =>
            {
                SetScrollSize();
            }
        );
    }

    /// <summary>
    /// Same scan, but it stops at the match and calls CheckNumofTypeHairClo only while
    /// CheckFirstOnce_Hair_b is false. The flag is set after the pass, even with nothing owned, so
    /// later rebuilds skip counting until a tab handler clears it.
    /// </summary>
    public void CheckGender_Hair1()
    {
        _xmlcont.Load_hair_Xml();
        ArrayNum = 0;
        while (ArrayNum < _MyHair.Length)
        {
            Hair_Numbers = 0;
            while (Hair_Numbers < xmlcont.NumOfHair.Count)
            {
                if (_MyHair[ArrayNum] == Hair_Numbers)
                {
                    if (!CheckFirstOnce_Hair_b)
                    {
                        CheckNumofTypeHairClo();
                    }

                    break;
                }

                Hair_Numbers++;
            }

            ArrayNum++;
        }
        CheckFirstOnce_Hair_b = true;
    }

    /// <summary>
    /// Counts the current slot's item by type when its gender prefix matches GroupGender, then
    /// updates all six labels. HairPart selects hair or clothing keys. Both paths add to the same
    /// four counters, so a tab handler must reset them before switching. If element 0 is neither
    /// known prefix, the gender from the previous item is reused. Example: group "f" with IDs
    /// "fh_co_1", "mh_p_2" and "fh_s_4" gives cool 1, sexy 1 and a total of 2.
    /// </summary>
    public void CheckNumofTypeHairClo()    //성별 상관없는 보유중인 것들을 검사
    {
        if (HairPart)
        {
            hair_ID = PlayerPrefs.GetString("Hair_N_" + _MyHair[ArrayNum] + "_HairID");
            ID_split = hair_ID.Split(sp);
            if (ID_split[0] == "fh")
            {
                CheckNowHair = "f";
            }
            if (ID_split[0] == "mh")
            {
                CheckNowHair = "m";
            }

            if (GroupGender == CheckNowHair)
            {
                if (ID_split[1] == "co")
                {
                    NumofType_cool = NumofType_cool + 1;
                }
                if (ID_split[1] == "ct")
                {
                    NumofType_cute = NumofType_cute + 1;
                }
                if (ID_split[1] == "p")
                {
                    NumofType_pretty = NumofType_pretty + 1;
                }
                if (ID_split[1] == "s")
                {
                    NumofType_sexy = NumofType_sexy + 1;
                }
            }
            // The hair total is recomputed from the four counters on each call rather than
            // incremented.
            NumOfNowGenderHair = NumofType_cool + NumofType_cute + NumofType_pretty + NumofType_sexy;
        }

        if (!HairPart)
        {
            clo_ID = PlayerPrefs.GetString("Clo_N_" + _MyClo[ArrayNum] + "_CloID");
            ID_split = clo_ID.Split(sp);
            if (ID_split[0] == "fc")
            {
                CheckNowClo = "f";
            }
            if (ID_split[0] == "mc")
            {
                CheckNowClo = "m";
            }

            if (GroupGender == CheckNowClo)
            {
                if (ID_split[1] == "co")
                {
                    NumofType_cool = NumofType_cool + 1;
                }
                if (ID_split[1] == "ct")
                {
                    NumofType_cute = NumofType_cute + 1;
                }
                if (ID_split[1] == "p")
                {
                    NumofType_pretty = NumofType_pretty + 1;
                }
                if (ID_split[1] == "s")
                {
                    NumofType_sexy = NumofType_sexy + 1;
                }
            }

            NumOfNowGenderClo = NumofType_cool + NumofType_cute + NumofType_pretty + NumofType_sexy;
        }

        NumofType[0].text = string.Format("{0}", NumofType_cool);
        NumofType[1].text = string.Format("{0}", NumofType_cute);
        NumofType[2].text = string.Format("{0}", NumofType_pretty);
        NumofType[3].text = string.Format("{0}", NumofType_sexy);
        // Both labels are written on every call, so during a hair tally Clo_Text shows the
        // clothing total kept from earlier.
        Hair_Text.text = string.Format("{0}", NumOfNowGenderHair);
        Clo_Text.text = string.Format("{0}", NumOfNowGenderClo);
    }

    /// <summary>
    /// Clothing-only version of the tally. It writes to the NumofType_c_* counters and only to
    /// Clo_Text, so the type labels keep showing hair. Start uses it for the first clothing pass.
    /// </summary>
    public void GetCLONUMFirst()
    {
        clo_ID = PlayerPrefs.GetString("Clo_N_" + _MyClo[ArrayNum] + "_CloID");
        ID_split = clo_ID.Split(sp);
        if (ID_split[0] == "fc")
        {
            CheckNowClo = "f";
        }
        if (ID_split[0] == "mc")
        {
            CheckNowClo = "m";
        }

        if (GroupGender == CheckNowClo)
        {
            if (ID_split[1] == "co")
            {
                NumofType_c_cool = NumofType_c_cool + 1;
            }
            if (ID_split[1] == "ct")
            {
                NumofType_c_cute = NumofType_c_cute + 1;
            }
            if (ID_split[1] == "p")
            {
                NumofType_c_pretty = NumofType_c_pretty + 1;
            }
            if (ID_split[1] == "s")
            {
                NumofType_c_sexy = NumofType_c_sexy + 1;
            }
        }

        NumOfNowGenderClo = NumofType_c_cool + NumofType_c_cute + NumofType_c_pretty + NumofType_c_sexy;

        Clo_Text.text = string.Format("{0}", NumOfNowGenderClo);
    }

    /// <summary>
    /// Spawns the current slot's hair when its gender matches the group and its type equals
    /// FirstType, then advances InstantNum.
    /// </summary>
    public void CheckHair()
    {
        hair_ID = PlayerPrefs.GetString("Hair_N_" + _MyHair[ArrayNum] + "_HairID");
        ID_split = hair_ID.Split(sp);
        if (ID_split[0] == "fh")
        {
            CheckNowHair = "f";
        }
        if (ID_split[0] == "mh")
        {
            CheckNowHair = "m";
        }

        if (GroupGender == CheckNowHair)
        {
            if (FirstType == ID_split[1])
            {
                // With Tutorial_N at 0, type co and tutorial step 56, the arrow is shown at a
                // fixed position.
                if (Tutorial_controll.Tutorial_N == 0)
                {
                    if (FirstType == "co")
                    {
                        if(TUTORIAL.Tuto_Step_N == 56)
                        {
                            TUTORIAL.TutorialArrow.SetActive(true);
                            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558, -595, 0);
                        }
                    }                     
                }

                InstantHair();
                InstantNum++;
            }
        }
    }

    /// <summary>
    /// Opens the clothing tab. When Tutorial_N is 0, the switch happens only after hair is done and
    /// only on the first such click; TutoTypeBtn then locks the type buttons to the one with a new
    /// flag. Outside the tutorial, every click switches.
    /// </summary>
    public void CloBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // TutoCloBtnClick is set inside, so later tutorial clicks do not enter this branch again.
        if (Tutorial_controll.Tutorial_N == 0 && TutorialHair && !TutoCloBtnClick)
        {
            HairPart = false;
            SpecialPart = false;
            RealCloBtn();
            TutoTypeBtn();
            TutoCloBtnClick = true;
        } 

        if (Tutorial_controll.Tutorial_N != 0)
        {
            HairPart = false;
            SpecialPart = false;
            RealCloBtn();
        }

        // With no clothing, the tally never writes the labels, so they are zeroed here.
        if (NumOfClo == 0)
        {
            Clo_Text.text = string.Format("{0}", 0);
            NumofType[0].text = string.Format("{0}", 0);
            NumofType[1].text = string.Format("{0}", 0);
            NumofType[2].text = string.Format("{0}", 0);
            NumofType[3].text = string.Format("{0}", 0);
        }
    }

    /// <summary>
    /// Switches to clothing. It clears WearingCloIdolN, resets the once-flags and all eight
    /// counters, and opens type co with spawning enabled. It then rebuilds, clears the cool
    /// clothing flag and refreshes badges. Callers set HairPart to false first, so after Start the
    /// tally goes through CheckNumofTypeHairClo's clothing path and fills the four type labels.
    /// </summary>
    public void RealCloBtn()
    {
        WearingCloIdolN.Clear();
        CheckFirstOnce_Hair_b = false;
        CheckFirstOnce_Clo_b = false;

        NumofType_cool = 0;
        NumofType_cute = 0;
        NumofType_pretty = 0;
        NumofType_sexy = 0;

        NumofType_c_cool = 0;
        NumofType_c_cute = 0;
        NumofType_c_pretty = 0;
        NumofType_c_sexy = 0;

        ConceptBtnObj[0].SetActive(true);
        ConceptBtnObj[1].SetActive(false);

        if(GameObject.Find("PRODUCING(Clone)"))
        {
            panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_89");
        }
        else
        {
            panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_95");
        }

        FirstType = "co";

        DontInstantCloFrist = true;
        TypeBtn[0].sprite = TypeBtnSp[0];
        TypeBtn[1].sprite = TypeBtnSp[1];
        TypeBtn[2].sprite = TypeBtnSp[1];
        TypeBtn[3].sprite = TypeBtnSp[1];
        GetClo();

        // Only the cool flag is cleared here, because the grid opens on cool. The other flags are
        // cleared by CuteBtn, PrettyBtn and SexyBtn.
        if (cloGender == "m")
        {
            PlayerPrefs.SetInt("NewClo_Cool_m", 0);
        }

        if (cloGender == "f")
        {
            PlayerPrefs.SetInt("NewClo_Cool_f", 0);
        }

        SetCloBtnNewNotice();
        SetNewNotices_Clo();
        // Draws the clothing tab as open only when it was drawn closed.
        if (TitleBtn[1].sprite == TitleBtn_img[0])
        {
            TitleBtn[0].sprite = TitleBtn_img[0];
            TitleBtn[1].sprite = TitleBtn_img[1];
            TitleBtn[2].sprite = Resources.Load<Sprite>("_61_blue_short");
        }
    }

    /// <summary>
    /// Clothing counterpart of GetHair: it resets the slot index, clears the grid, tallies, spawns,
    /// and shows Info when nothing was spawned.
    /// </summary>
    public void GetClo()
    {
        InstantNum = 0;
        foreach (Transform child in Parent.transform)
        {
            Destroy(child.gameObject);
        }

        ArrayNum = 0;
        CheckGender_Clo1();
        CheckGender_Clo();

        if (InstantNum == 0)
        {
            Info.gameObject.SetActive(true);
            Info_cash.gameObject.SetActive(false);
        }
        else
        {
            Info.gameObject.SetActive(false);
            Info_cash.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Clothing counterpart of CheckGender_Hair, using xmlcont.NumOfClo and CheckClo.
    /// </summary>
    private void CheckGender_Clo()
    {
        _xmlcont.Load_clo_Xml();
        ArrayNum = 0;
        while (ArrayNum < _MyClo.Length)
        {
            Clo_Numbers = 0;
            while (Clo_Numbers < xmlcont.NumOfClo.Count)
            {
                if (_MyClo[ArrayNum] == Clo_Numbers)
                {
                    CheckClo();
                }

                Clo_Numbers++;
            }

            ArrayNum++;
        }
        vp_Timer.In(
            0.1f,
            () =>
            {
                SetScrollSize();
            }
        );
    }

    /// <summary>
    /// Height = 413 + InstantNum / 4 × 420, using float division, so a partial row adds a fraction.
    /// For example, 6 items give 413 + 630 = 1043, 8 items give 1253, and none give 413. The width
    /// stays 1588.5.
    /// </summary>
    public void SetScrollSize()
    {
        scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(1588.5f, 413 + InstantNum / 4f * 420);
    }

    /// <summary>
    /// Clothing tally pass. It routes to GetCLONUMFirst until getCloNumFirst is set at the end of
    /// the first pass, and to CheckNumofTypeHairClo after that.
    /// </summary>
    public void CheckGender_Clo1()
    {
        _xmlcont.Load_clo_Xml();
        ArrayNum = 0;
        while (ArrayNum < _MyClo.Length)
        {
            Clo_Numbers = 0;
            while (Clo_Numbers < xmlcont.NumOfClo.Count)
            {
                if (_MyClo[ArrayNum] == Clo_Numbers)
                {
                    if (!CheckFirstOnce_Clo_b)
                    {
                        if (getCloNumFirst)
                        { 
                        CheckNumofTypeHairClo();
                        } else 
                        {
                            GetCLONUMFirst();
                        }
                    }

                    break;
                }

                Clo_Numbers++;
            }

            ArrayNum++;
        }
        getCloNumFirst = true;
        CheckFirstOnce_Clo_b = true;
    }

    /// <summary>
    /// Spawns the current clothing item when gender and FirstType match and DontInstantCloFrist is
    /// true. With that flag false, it does nothing.
    /// </summary>
    public void CheckClo()
    {
        clo_ID = PlayerPrefs.GetString("Clo_N_" + _MyClo[ArrayNum] + "_CloID");
        ID_split = clo_ID.Split(sp);
        if (ID_split[0] == "fc")
        {
            CheckNowClo = "f";
        }
        if (ID_split[0] == "mc")
        {
            CheckNowClo = "m";
        }

        if (GroupGender == CheckNowClo && DontInstantCloFrist)
        {
            if (FirstType == ID_split[1])
            {
                InstantClo();
                InstantNum++;
            }
        }
    }

    /*-------------------------------------------------------------------------------------------------------------------------*/

    /* 특별 버튼 */
    public
        void
        SpecialBtn()
    {
        // Opens the special tab outside Tutorial_N 0. It sets SpecialPart, clears HairPart,
        // selects special hair, swaps the concept buttons and background, and refreshes badges. It
        // then opens the hair sub-tab through Special_HairBtn, which plays the click sound a
        // second time. Both regular tabs are drawn closed.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            SpecialPart = true;
            Info_cash.text = string.Format("{0}", text_controll.data[1214][setting_controll.lang_int]);
            Info_cash.gameObject.SetActive(true);
            Info.gameObject.SetActive(false);
            ConceptBtnObj[0].SetActive(false);
            ConceptBtnObj[1].SetActive(true);
            HairPart = false;
            SHairPart = true;
            // With this false, a clothing scan started while this tab is open spawns nothing.
            DontInstantCloFrist = false;

            if (GameObject.Find("PRODUCING(Clone)"))
            {
                panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_89_1");
            }
            else
            {
                panel_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("_95_1");
            }
            SetSpBtnNewNotice();
            SetNewNoticesSp_Hair_Clo();
            Special_HairBtn();
            TitleBtn[0].sprite = TitleBtn_img[0];
            TitleBtn[1].sprite = TitleBtn_img[0];
            TitleBtn[2].sprite = Resources.Load<Sprite>("_60_blue_short_");
        }
    }

    public
        void
        GetSpHair()
    {
        // Rebuilds the grid with every owned special hair whose number is in the catalog. There is
        // no type or gender filter and no tally. When nothing is spawned, Info_cash is shown
        // instead of Info.
        InstantNum = 0;
        foreach (Transform child in Parent.transform)
        {
            Destroy(child.gameObject);
        }

        ArrayNum = 0;
        CheckGender_SpHair();

        if (InstantNum == 0)
        {
            Info.gameObject.SetActive(false);
            Info_cash.gameObject.SetActive(true);
        }
        else
        {
            Info.gameObject.SetActive(false);
            Info_cash.gameObject.SetActive(false);
        }
    }

    private
        void
        CheckGender_SpHair()
    {
        // The loop is bounded by NumOfSHair, which came from the same count that sized _MySpHair.
        // It stops at the first matching catalog number.
        _xmlcont.Load_Sphair_Xml();
        ArrayNum = 0;
        while (ArrayNum < NumOfSHair)
        {
            SHair_Numbers = 0;
            while (SHair_Numbers < xmlcont.NumOfSpHair.Count)
            {
                if (_MySpHair[ArrayNum] == SHair_Numbers)
                {
                    CheckSpHair();

                    break;
                }

                SHair_Numbers++;
            }

            ArrayNum++;
        }
        vp_Timer.In(
            0.1f,
            () =>
            {
                SetScrollSize();
            }
        );
    }

    public
        void
        CheckSpHair()
    {
        // Reads the slot's ID into Shair_ID, spawns the item at the current slot and advances
        // InstantNum.
        Shair_ID = PlayerPrefs.GetString("SHair_N_" + _MySpHair[ArrayNum] + "_HairID");
        InstanSpHair();
        InstantNum++;
    }

    public
        void
        InstanSpHair()
    {
        // Names the item "SpHair/<slot>/<itemNumber>" and places it with SetSpPosition. The asset
        // reference in Myobj_r supplies the scale.
        Myobj_r = (GameObject) Resources.Load("Prefab/INVENTORY/SpMyHair");
        Myobj = (GameObject) Instantiate(Resources.Load("Prefab/INVENTORY/SpMyHair"));
        Myobj.name = "SpHair/" + InstantNum + "/" + _MySpHair[ArrayNum];
        SetSpPosition();
    }

    public
        void
        GetSpClo()
    {
        // Special clothing counterpart of GetSpHair; an empty result shows Info_cash.
        InstantNum = 0;
        foreach (Transform child in Parent.transform)
        {
            Destroy(child.gameObject);
        }

        ArrayNum = 0;
        CheckGender_SpClo();

        if (InstantNum == 0)
        {
            Info.gameObject.SetActive(false);
            Info_cash.gameObject.SetActive(true);
        }
        else
        {
            Info.gameObject.SetActive(false);
            Info_cash.gameObject.SetActive(false);
        }
    }

    private
        void
        CheckGender_SpClo()
    {
        // Special clothing scan, bounded by NumOfSClo and stopping at the first matching catalog
        // number.
        _xmlcont.Load_Spclo_Xml();
        ArrayNum = 0;
        while (ArrayNum < NumOfSClo)
        {
            SClo_Numbers = 0;
            while (SClo_Numbers < xmlcont.NumOfSpClo.Count)
            {
                if (_MySpClo[ArrayNum] == SClo_Numbers)
                {
                    CheckSpClo();

                    break;
                }

                SClo_Numbers++;
            }

            ArrayNum++;
        }
        vp_Timer.In(
            0.1f,
            () =>
            {
                SetScrollSize();
            }
        );
    }

    public
        void
        CheckSpClo()
    {
        // Reads the slot's ID into SClo_ID, spawns the item and advances InstantNum.
        SClo_ID = PlayerPrefs.GetString("SClo_N_" + _MySpClo[ArrayNum] + "_CloID");
        InstanSpClo();
        InstantNum++;
    }

    public
        void
        InstanSpClo()
    {
        // Names the item "SpClo/<slot>/<itemNumber>" and places it with SetSpPosition.
        Myobj_r = (GameObject) Resources.Load("Prefab/INVENTORY/SpMyClo");
        Myobj = (GameObject) Instantiate(Resources.Load("Prefab/INVENTORY/SpMyClo"));
        Myobj.name = "SpClo/" + InstantNum + "/" + _MySpClo[ArrayNum];
        SetSpPosition();
    }

    /*-------------------------------------------------------------------------------------------------------------------------*/
    public
        void
        SetSpPosition()
    {
        // Places the item on a four-column grid through the Line_* helpers. Columns are 373 apart
        // starting at x = -563, and rows are 422 apart going down from y = -200. Example: slot 13
        // uses Line_4, giving x = -563 + 373 = -190 and y = -200 - 1266 = -1466. All slots from 32
        // up go through Line_9.
        Myobj.transform.SetParent(Parent.transform);

        Myobj.transform.localScale = Myobj_r.transform.localScale;
        Position_x = -563;
        Position_y = -200;
       
        if (InstantNum < 4)
        {
           Line_1();
        }
        if (InstantNum >= 4 && InstantNum < 8)
        {
            Line_2();
        }
        if (InstantNum >= 8 && InstantNum < 12)
        {
            Line_3();
        }
        if (InstantNum >= 12 && InstantNum < 16)
        {
            Line_4();
        }
        if (InstantNum >= 16 && InstantNum < 20)
        {
            Line_5();
        }
        if (InstantNum >= 20 && InstantNum < 24)
        {
            Line_6();
        }
        if (InstantNum >= 24 && InstantNum < 28)
        {
            Line_7();
        }
        if (InstantNum >= 28 && InstantNum < 32)
        {
            Line_8();
        }
        if(InstantNum >=32)
        {
            Line_9();
        }
    }

    /*-------------------------------------------------------------------------------------------------------------------------*/
    public
    void
    SetNewNotices_Hair()
    {
        // Hides all four type badges, then shows each one whose hair flag is 1. During tutorial
        // step 56 it also moves the arrow and sets the type sprites. If several flags are 1, the
        // sexy-side branch is tested last and decides the arrow. Only the cool case highlights
        // button 0; the others draw all four as normal.
        if (Tutorial_controll.Tutorial_N == 0 && FirstType == "co")
        {
            if(TUTORIAL.Tuto_Step_N == 56)
            {
                TUTORIAL.TutorialArrow.SetActive(true);
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558, -595, 0);
                // GameObject.Find only returns active objects, so once Gray_panel is deactivated,
                // later lookups return null and this block is skipped.
                if (GameObject.Find("Gray_panel"))
                {
                    GameObject.Find("Gray_panel").SetActive(false);
                }
            }       
        }
        Cool_New.SetActive(false);
        Cute_New.SetActive(false);
        Pretty_New.SetActive(false);
        Sexy_New.SetActive(false);

        if (HairGender=="m")
        {
            if(Tutorial_controll.Tutorial_N == 0 && !TutorialHair)
            {
                if (TUTORIAL.Tuto_Step_N == 56)
                {
                    TUTORIAL.TutorialArrow.SetActive(true);
                    if (FancyShop.NewHair_Cool_m == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558, -595, 0);

                        TypeBtn[0].sprite = TypeBtnSp[0];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewHair_Cute_m == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-163, -361, 0);

                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewHair_Pretty_m == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(163, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewHair_Sexy_m == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(492, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                }
            }
            if (FancyShop.NewHair_Cool_m == 1)
            {
                Cool_New.SetActive(true);
            }
            if (FancyShop.NewHair_Cute_m == 1)
            {
                Cute_New.SetActive(true);
            }
            if (FancyShop.NewHair_Pretty_m == 1)
            {
                Pretty_New.SetActive(true);
            }
            if (FancyShop.NewHair_Sexy_m == 1)
            {
                Sexy_New.SetActive(true);
            }
        }

        if (HairGender == "f")
        {
            if (Tutorial_controll.Tutorial_N == 0 && !TutorialHair)
            {
                if (TUTORIAL.Tuto_Step_N == 56)
                {
                    TUTORIAL.TutorialArrow.SetActive(true);
                    if (FancyShop.NewHair_Cool_f == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558, -595, 0);

                        TypeBtn[0].sprite = TypeBtnSp[0];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewHair_Cute_f == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-163, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewHair_Pretty_f == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(163, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewHair_Sexy_f == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(492, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                }              
            }
            if (FancyShop.NewHair_Cool_f == 1)
            {
                Cool_New.SetActive(true);
            }
            if (FancyShop.NewHair_Cute_f == 1)
            {
                Cute_New.SetActive(true);
            }
            if (FancyShop.NewHair_Pretty_f == 1)
            {
                Pretty_New.SetActive(true);
            }
            if (FancyShop.NewHair_Sexy_f == 1)
            {
                Sexy_New.SetActive(true);
            }
        }
    }

    public void SetNewNotices_Clo()
    {
        // Clothing counterpart of SetNewNotices_Hair. It branches on HairGender, which holds the
        // same value as cloGender. The cool arrow sits at x = -492 here instead of -558.
        Cool_New.SetActive(false);
        Cute_New.SetActive(false);
        Pretty_New.SetActive(false);
        Sexy_New.SetActive(false);

        if (HairGender == "m")
        {
            if (Tutorial_controll.Tutorial_N == 0 && !TutorialClo)
            {
                if (TUTORIAL.Tuto_Step_N == 56)
                {
                    TUTORIAL.TutorialArrow.SetActive(true);
                    if (FancyShop.NewClo_Cool_m == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-492, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[0];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewClo_Cute_m == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-163, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewClo_Pretty_m == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(163, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewClo_Sexy_m == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(492, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                }           
            }
            if (FancyShop.NewClo_Cool_m == 1)
            {
                Cool_New.SetActive(true);
            }
            if (FancyShop.NewClo_Cute_m == 1)
            {
                Cute_New.SetActive(true);
            }
            if (FancyShop.NewClo_Pretty_m == 1)
            {
                Pretty_New.SetActive(true);
            }
            if (FancyShop.NewClo_Sexy_m == 1)
            {
                Sexy_New.SetActive(true);
            }
        }

        if (HairGender == "f")
        {
            if (Tutorial_controll.Tutorial_N == 0 && !TutorialClo)
            {
                if (TUTORIAL.Tuto_Step_N == 56)
                {
                    TUTORIAL.TutorialArrow.SetActive(true);
                    if (FancyShop.NewClo_Cool_f == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-492, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[0];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewClo_Cute_f == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-163, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewClo_Pretty_f == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(163, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                    if (FancyShop.NewClo_Sexy_f == 1)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(492, -361, 0);


                        TypeBtn[0].sprite = TypeBtnSp[1];
                        TypeBtn[1].sprite = TypeBtnSp[1];
                        TypeBtn[2].sprite = TypeBtnSp[1];
                        TypeBtn[3].sprite = TypeBtnSp[1];
                    }
                }
            }
            if (FancyShop.NewClo_Cool_f == 1)
            {
                Cool_New.SetActive(true);
            }
            if (FancyShop.NewClo_Cute_f == 1)
            {
                Cute_New.SetActive(true);
            }
            if (FancyShop.NewClo_Pretty_f == 1)
            {
                Pretty_New.SetActive(true);
            }
            if (FancyShop.NewClo_Sexy_f == 1)
            {
                Sexy_New.SetActive(true);
            }
        }
    }

    public void SetNewNoticesSp_Hair_Clo()
    {
        // Hides both sub-tab badges, then reloads each special flag and shows its badge when the
        // flag is 1.
        Sp_NewHair.SetActive(false);
        Sp_NewClo.SetActive(false);

        Sangin_Item_Box.NewSHair = PlayerPrefs.GetInt("NewSpHair");
        if (Sangin_Item_Box.NewSHair == 1)
        {
            Sp_NewHair.SetActive(true);
        }

        Sangin_Item_Box.NewSClo = PlayerPrefs.GetInt("NewSpClo");
        if (Sangin_Item_Box.NewSClo == 1)
        {
            Sp_NewClo.SetActive(true);
        }
    }

    /*-------------------------------------------------------------------------------------------------------------------------*/
    public
        void
        TutoTypeBtn()
    {
        // Reloads the new flags of the open part. For each flag equal to 1, it disables every type
        // button and re-enables that type's button. With several flags at 1, the last one tested
        // (sexy side) stays enabled; with none, interactable states are left unchanged. Clothing
        // flags are loaded by cloGender but tested by HairGender, and both hold the same value.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (HairPart)
        {
            if (HairGender == "m")
            {
                FancyShop.NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m");
                FancyShop.NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m");
                FancyShop.NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m");
                FancyShop.NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m");
            }
            if (HairGender == "f")
            {
                FancyShop.NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f");
                FancyShop.NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f");
                FancyShop.NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f");
                FancyShop.NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f");
            }
        }

        if (!HairPart)
        {
            if (cloGender == "m")
            {
                FancyShop.NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m");
                FancyShop.NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m");
                FancyShop.NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m");
                FancyShop.NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m");
            }

            if (cloGender == "f")
            {
                FancyShop.NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f");
                FancyShop.NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f");
                FancyShop.NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f");
                FancyShop.NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f");
            }
        }

        if (HairGender == "m")
        {
            if (HairPart)
            {
                if (FancyShop.NewHair_Cool_m == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[0].GetComponent<Button>().interactable = true;                  
                }
                if (FancyShop.NewHair_Cute_m == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[1].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewHair_Pretty_m == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[2].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewHair_Sexy_m == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[3].GetComponent<Button>().interactable = true;
                }
            }

            if (!HairPart)
            {
                if (FancyShop.NewClo_Cool_m == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[0].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewClo_Cute_m == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[1].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewClo_Pretty_m == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[2].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewClo_Sexy_m == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[3].GetComponent<Button>().interactable = true;
                }
            }                 
        }

        if (HairGender == "f")
        {
            if (HairPart)
            {
                if (FancyShop.NewHair_Cool_f == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[0].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewHair_Cute_f == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[1].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewHair_Pretty_f == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[2].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewHair_Sexy_f == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[3].GetComponent<Button>().interactable = true;
                }
            }

            if (!HairPart)
            {
                if (FancyShop.NewClo_Cool_f == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[0].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewClo_Cute_f == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[1].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewClo_Pretty_f == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[2].GetComponent<Button>().interactable = true;
                }
                if (FancyShop.NewClo_Sexy_f == 1)
                {
                    for (var i = 0; i < TypeBtn.Length; i++)
                    {
                        TypeBtn[i].GetComponent<Button>().interactable = false;
                    }

                    TypeBtn[3].GetComponent<Button>().interactable = true;
                }
            }
        } 
    }

    public
        void
        CoolBtn()
    {
        // Sets the filter to co and rebuilds the open part's grid without resetting tallies, so
        // the once-flag keeps the counts as they are. No PlayerPrefs flag is cleared here;
        // SetHairBtnNewNotice and RealCloBtn clear the cool flags.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        FirstType = "co";
        if (HairPart)
        {
            GetHair();
        }
        else
        {
            GetClo();
        }

        TypeBtn[0].sprite = TypeBtnSp[0];
        TypeBtn[1].sprite = TypeBtnSp[1];
        TypeBtn[2].sprite = TypeBtnSp[1];
        TypeBtn[3].sprite = TypeBtnSp[1];

        Cool_New.SetActive(false);

        // Removes the tutorial highlight object if one exists.
        if (Tutorial_controll.Tutorial_N == 0 && GameObject.Find("TUTO_cool_Btn(Clone)"))
        {
            Destroy(GameObject.Find("TUTO_cool_Btn(Clone)"));
        }
    }

    public
        void
        CuteBtn()
    {
        // Like CoolBtn for type ct. It also stores 0 in the cute flag of the open part and
        // refreshes that part's badge, which in turn may clear the inventory notice.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        FirstType = "ct";
        if (HairPart)
        {
            GetHair();
        }
        else
        {
            GetClo();
        }

        TypeBtn[0].sprite = TypeBtnSp[1];
        TypeBtn[1].sprite = TypeBtnSp[0];
        TypeBtn[2].sprite = TypeBtnSp[1];
        TypeBtn[3].sprite = TypeBtnSp[1];

        Cute_New.SetActive(false);
        if (HairGender == "m")
        {
            if (HairPart)
            {
                PlayerPrefs.SetInt("NewHair_Cute_m", 0);
                SetHairBtnNewNotice();
            }

            if (!HairPart)
            { 
                PlayerPrefs.SetInt("NewClo_Cute_m", 0);
                SetCloBtnNewNotice();
            }
        }

        if (HairGender == "f")
        {
            if (HairPart)
            {
                PlayerPrefs.SetInt("NewHair_Cute_f", 0);
                SetHairBtnNewNotice();
            }

            if (!HairPart)
            {
                PlayerPrefs.SetInt("NewClo_Cute_f", 0);
                SetCloBtnNewNotice();
            }
        }

        if (Tutorial_controll.Tutorial_N == 0 && GameObject.Find("TUTO_cute_Btn(Clone)"))
        {
            Destroy(GameObject.Find("TUTO_cute_Btn(Clone)"));
        }
    }

    public
        void
        PrettyBtn()
    {
        // Same as CuteBtn for type p and the pretty flags.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        FirstType = "p";
        if (HairPart)
        {
            GetHair();
        }
        else
        {
            GetClo();
        }

        TypeBtn[0].sprite = TypeBtnSp[1];
        TypeBtn[1].sprite = TypeBtnSp[1];
        TypeBtn[2].sprite = TypeBtnSp[0];
        TypeBtn[3].sprite = TypeBtnSp[1];

        Pretty_New.SetActive(false);

        if (HairGender == "m")
        {
            if (HairPart)
            {
                PlayerPrefs.SetInt("NewHair_Pretty_m", 0);
                SetHairBtnNewNotice();
            }

            if (!HairPart)
            {
                PlayerPrefs.SetInt("NewClo_Pretty_m", 0);
                SetCloBtnNewNotice();
            }
        }

        if (HairGender == "f")
        {
            if (HairPart)
            {
                PlayerPrefs.SetInt("NewHair_Pretty_f", 0);
                SetHairBtnNewNotice();
            }

            if (!HairPart)
            {
                PlayerPrefs.SetInt("NewClo_Pretty_f", 0);
                SetCloBtnNewNotice();
            }
        }

        if (Tutorial_controll.Tutorial_N == 0 && GameObject.Find("TUTO_Pretty_Btn(Clone)"))
        {
            Destroy(GameObject.Find("TUTO_Pretty_Btn(Clone)"));
        }
    }

    public
        void
        SexyBtn()
    {
        // Same as CuteBtn for type s and the sexy flags.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        FirstType = "s";
        if (HairPart)
        {
            GetHair();
        }
        else
        {
            GetClo();
        }

        TypeBtn[0].sprite = TypeBtnSp[1];
        TypeBtn[1].sprite = TypeBtnSp[1];
        TypeBtn[2].sprite = TypeBtnSp[1];
        TypeBtn[3].sprite = TypeBtnSp[0];

        Sexy_New.SetActive(false);

        if (HairGender == "m")
        {
            if (HairPart)
            {
                PlayerPrefs.SetInt("NewHair_Sexy_m", 0);
                SetHairBtnNewNotice();
            }

            if (!HairPart)
            {
                PlayerPrefs.SetInt("NewClo_Sexy_m", 0);
                SetCloBtnNewNotice();
            }
        }

        if (HairGender == "f")
        {
            if (HairPart)
            {
                PlayerPrefs.SetInt("NewHair_Sexy_f", 0);
                SetHairBtnNewNotice();
            }

            if (!HairPart)
            {
                PlayerPrefs.SetInt("NewClo_Sexy_f", 0);
                SetCloBtnNewNotice();
            }
        }

        if (Tutorial_controll.Tutorial_N == 0 && GameObject.Find("TUTO_Sexy_Btn(Clone)"))
        {
            Destroy(GameObject.Find("TUTO_Sexy_Btn(Clone)"));
        }
    }

    /*특별 Hair Cloth*/

    public
        void
        Special_HairBtn()
    {
        // Opens the special hair sub-tab. The flag is stored as 0 before SetSpBtnNewNotice, so the
        // badge is computed from the cleared value; then the grid is rebuilt. Sub-tab button 0
        // gets the highlighted sprite.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SHairPart = true;
        PlayerPrefs.SetInt("NewSpHair", 0);
        SetSpBtnNewNotice();
        GetSpHair();
        SpBtns[0].sprite = SpBtnSprites[0];
        SpBtns[1].sprite = SpBtnSprites[1];
        Sp_NewHair.SetActive(false);
    }

    public
        void
        Special_Clo_Btn()
    {
        // Special clothing sub-tab. The grid is built before the flag is cleared, which does not
        // change the result because the grid does not read the flag.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SHairPart = false;
        GetSpClo();
        PlayerPrefs.SetInt("NewSpClo", 0);
        SetSpBtnNewNotice();
        SpBtns[0].sprite = SpBtnSprites[1];
        SpBtns[1].sprite = SpBtnSprites[0];
        Sp_NewClo.SetActive(false);
    }

    /*-------------------------------------------------------------------------------------------------------------------------*/
    public void InstantHair()
    {
        // Loads the prefab twice: once as the asset, for its scale, and once instantiated. The
        // item is named "MyHair/<slot>/<itemNumber>" and placed at slot InstantNum.
        Myobj_r = (GameObject)Resources.Load("Prefab/INVENTORY/MyHair");
        Myobj = (GameObject)Instantiate(Resources.Load("Prefab/INVENTORY/MyHair"));
        Myobj.name = "MyHair/" + InstantNum + "/" + _MyHair[ArrayNum];
        SetPosition();
        // At tutorial step 56, before the hair part is done, the arrow is moved and Gray_panel is
        // moved under TUTORIAL(Clone) as its first child, then hidden. Find is called several
        // times and succeeds each time, because the panel stays active until the last call.
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 56 && !TutorialHair)
        {        
            TUTORIAL.TutorialArrow.SetActive(true);
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558, -595, 0);

            if(GameObject.Find("Gray_panel"))
            {
                GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
                GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
                GameObject.Find("Gray_panel").SetActive(false);
            }        
        }
    }

    public void InstantClo()
    {
        // Clothing counterpart of InstantHair; its tutorial branch only moves the arrow.
        Myobj_r = (GameObject)Resources.Load("Prefab/INVENTORY/MyClo");
        Myobj = (GameObject)Instantiate(Resources.Load("Prefab/INVENTORY/MyClo"));
        Myobj.name = "MyClo/" + InstantNum + "/" + _MyClo[ArrayNum];
        SetPosition();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 56 && !TutorialClo)
        {
            
            TUTORIAL.TutorialArrow.SetActive(true);
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558, -595, 0);
        }
    }

    public void SetPosition()
    {
        // Four-column layout: row = InstantNum / 4 (integer division), column = InstantNum - row ×
        // 4, x = -563 + 373 × column, and y = -200 - 422 × row. Example: slot 9 gives row 2,
        // column 1, so (-190, -1044). Unlike SetSpPosition, it has no row limit.
        Myobj.transform.SetParent(Parent.transform);

        Myobj.transform.localScale = Myobj_r.transform.localScale;
        Position_x = -563;
        Position_y = -200;
     
        if (InstantNum < 4)            
        {
            Line_1();
        }
        else
        {
            // 생성된 인벤토리의 줄의 개수를 검사 / 몇개 생성되었는지는 instant num으로
            int line_num_int = InstantNum / 4;

            Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - (line_num_int * 4))),
                Position_y - (422 * line_num_int), 0);
            DebugExtension.DebugLog("生成服饰的位置：" + Myobj.transform.localPosition);
        }
    }

    public void Line_1()
    {
        // Row 0. InstantNum must be below 4 for x to stay within the four columns.
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * InstantNum), Position_y, 0);
        DebugExtension.DebugLog("生成服饰的位置：" + Myobj.transform.localPosition);
    }

    /// <summary>
    /// Each Line_k puts slot InstantNum in row k - 1, with x = -563 + 373 × (InstantNum - 4(k - 1))
    /// and y = -200 - 422(k - 1). They read Myobj, Position_x and Position_y as set by the caller.
    /// </summary>
    public void Line_2()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 4)), Position_y - 422, 0);
    }

    public void Line_3()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 8)), Position_y - 844, 0);
    }

    public void Line_4()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 12)), Position_y - 1266, 0);
    }

    public void Line_5()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 16)), Position_y - 1688, 0);
    }

    public void Line_6()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 20)), Position_y - 2110, 0);
    }

    public void Line_7()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 24)), Position_y - 2532, 0);
    }

    public void Line_8()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 28)), Position_y - 2954, 0);
    }

    public void Line_9()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 32)), Position_y - 3376, 0);
    }

    public void Line_10()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 36)), Position_y - 3798, 0);
    }

    public void Line_11()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 40)), Position_y - 4220, 0);
    }

    public void Line_12()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 44)), Position_y - 4642, 0);
    }

    public void Line_13()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 48)), Position_y - 5064, 0);
    }

    public void Line_14()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 52)), Position_y - 5486, 0);
    }

    public void Line_15()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 56)), Position_y - 5908, 0);
    }

    public void Line_16()
    {
        Myobj.transform.localPosition = new Vector3(Position_x + (373 * (InstantNum - 60)), Position_y - 6330, 0);
    }
    /*-------------------------------------------------------------------------------------------------------------------------*/
    public
        void
        SelectIdolPanelFalse()
    {
        // Closes the idol picker. Outside Tutorial_N 0, each entry's checkbox and state are reset
        // through Inventory_member, the panel is hidden, and Main_controll.GameOBJ_name is set
        // according to which inventory this is. During the tutorial, the same steps run in
        // Tutorial_SelectIdolPanelFalse.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            foreach (Transform child in SelectParent.transform)
            {
                child.GetComponent<Inventory_member>().BasicCheckBox();
                child.GetComponent<Inventory_member>().Start_2();
            }

            Inven_SelectIdol_Panel.SetActive(false);

            if (gameObject.name == "proINVENTORY")
            {
                Main_controll.GameOBJ_name = "PRODUCING_Undo";
            }
            else
            {
                Main_controll.GameOBJ_name = "INVENTORY(Clone)";
            }
        } else
        {
            Tutorial_SelectIdolPanelFalse();
        }
    }

    public void Tutorial_SelectIdolPanelFalse()
    {
        // Runs the same closing steps, then marks the open part done: hair if HairPart is true,
        // otherwise clothing. When both are done, the tutorial advances through NextBtn. The arrow
        // is shown again: with hair done and clothing not, it goes to x = 0; in the other
        // unfinished cases, to x = -616. When both are done, it keeps its previous position.
        foreach (Transform child in SelectParent.transform)
        {
            child.GetComponent<Inventory_member>().BasicCheckBox();
            child.GetComponent<Inventory_member>().Start_2();
        }

        Inven_SelectIdol_Panel.SetActive(false);

        if (gameObject.name == "proINVENTORY")
        {
            Main_controll.GameOBJ_name = "PRODUCING_Undo";
        }
        else
        {
            Main_controll.GameOBJ_name = "INVENTORY(Clone)";
        }

        if (HairPart)
        {
            TutorialHair = true;
        }

        if (!HairPart)
        {
            TutorialClo = true;
        }

        if(TutorialHair && TutorialClo)
        {
            // Needs an active TUTORIAL(Clone) object.
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }

        TUTORIAL.TutorialArrow.SetActive(true);

        if (!TutorialHair && TutorialClo)
        {
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-616, -175, 0);
        }

        if (TutorialHair && !TutorialClo)
        { 
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(0, -175, 0);
        }

        if (!TutorialHair && !TutorialClo)
        {
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-616, -175, 0);
        }
    }

    public void OKBtn()
    {
        // Commits what each entry currently shows, for every entry, checked or not. It first
        // derives the idol's extra stats as stored total minus base minus all saved items. The new
        // total is base plus the newly shown item for the open part, plus the other three saved
        // items, plus that extra. Example: stored cool 150, base 100, saved clothing 30 and
        // nothing else gives extra 20; showing clothing with cool 45 gives 100 + 45 + 20 = 165.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        foreach (Transform child in SelectParent.transform)
        {
            // Element 2 of the split entry name is the idol number used in all the keys below.
            NowCheckedIdol_Numbers = child.gameObject.name.Split(split_);

            Inventory_member _Inventory_member = child.GetComponent<Inventory_member>();
            if (!SpecialPart)
            {
                if (!HairPart)
                {
                    SelectedItem_N = MyClo.Clo_Numbers;
                    IdolWear_N = PlayerPrefs.GetString("IdolClo_Number" + NowCheckedIdol_Numbers[2]);
                    DebugExtension.DebugLog("IdolWear_N" + IdolWear_N);
                    
                }
            }
            // Base stats come from MainPlayerprefs arrays indexed by the idol number parsed from
            // the entry name.
            long cool_base = MainPlayerprefs.BCD_cool[int.Parse(NowCheckedIdol_Numbers[2])];
            long cute_base = MainPlayerprefs.BCD_cute[int.Parse(NowCheckedIdol_Numbers[2])];
            long pretty_base = MainPlayerprefs.BCD_pretty[int.Parse(NowCheckedIdol_Numbers[2])];
            long sexy_base = MainPlayerprefs.BCD_sexy[int.Parse(NowCheckedIdol_Numbers[2])];

            string NowClo_N = PlayerPrefs.GetString("IdolClo_Number" + NowCheckedIdol_Numbers[2]);
            string NowClo_cool, NowClo_cute, NowClo_pretty, NowClo_sexy;
            // GetString returns "" for a missing key, which is read here as no item and
            // contributes "0".
            if (NowClo_N.Length > 0)
            {
                NowClo_cool = PlayerPrefs.GetString("Clo_N_" + NowClo_N + "_cool");
                NowClo_cute = PlayerPrefs.GetString("Clo_N_" + NowClo_N + "_cute");
                NowClo_pretty = PlayerPrefs.GetString("Clo_N_" + NowClo_N + "_pretty");
                NowClo_sexy = PlayerPrefs.GetString("Clo_N_" + NowClo_N + "_sexy");
            }
            else
            {
                NowClo_cool = "0";
                NowClo_cute = "0";
                NowClo_pretty = "0";
                NowClo_sexy = "0";
            }
            string NowHair_N = PlayerPrefs.GetString("IdolHair_Number" + NowCheckedIdol_Numbers[2]);
            DebugExtension.DebugLog("NowHair" + NowHair_N);
            string NowHair_cool, NowHair_cute, NowHair_pretty, NowHair_sexy;
            if (NowHair_N.Length > 0)
            {
                NowHair_cool = PlayerPrefs.GetString("Hair_N_" + NowHair_N + "_cool");
                NowHair_cute = PlayerPrefs.GetString("Hair_N_" + NowHair_N + "_cute");
                NowHair_pretty = PlayerPrefs.GetString("Hair_N_" + NowHair_N + "_pretty");
                NowHair_sexy = PlayerPrefs.GetString("Hair_N_" + NowHair_N + "_sexy");
            }
            else
            {
                NowHair_cool = "0";
                NowHair_cute = "0";
                NowHair_pretty = "0";
                NowHair_sexy = "0";
            }

            // A special item counts as worn when "IdolSpHair<n>" is non-empty. Its stats are
            // looked up through the separate "IdolSpHair_Number<n>" key.
            string NowSpHair_N = PlayerPrefs.GetString("IdolSpHair" + NowCheckedIdol_Numbers[2]);
            string NowSpHair_cool, NowSpHair_cute, NowSpHair_pretty, NowSpHair_sexy;
            if (NowSpHair_N.Length > 0)
            {
                string NowSpHair_N_Num = PlayerPrefs.GetString("IdolSpHair_Number" + NowCheckedIdol_Numbers[2]);
                NowSpHair_cool = PlayerPrefs.GetString("SHair_N_" + NowSpHair_N_Num + "_cool");
                NowSpHair_cute = PlayerPrefs.GetString("SHair_N_" + NowSpHair_N_Num + "_cute");
                NowSpHair_pretty = PlayerPrefs.GetString("SHair_N_" + NowSpHair_N_Num + "_pretty");
                NowSpHair_sexy = PlayerPrefs.GetString("SHair_N_" + NowSpHair_N_Num + "_sexy");
            }
            else
            {
                NowSpHair_cool = "0";
                NowSpHair_cute = "0";
                NowSpHair_pretty = "0";
                NowSpHair_sexy = "0";
            }
            string NowSpClo_N = PlayerPrefs.GetString("IdolSpClo" + NowCheckedIdol_Numbers[2]);
            string NowSpClo_cool, NowSpClo_cute, NowSpClo_pretty, NowSpClo_sexy;
            if (NowSpClo_N.Length > 0)
            {
                string NowSpClo_N_Num = PlayerPrefs.GetString("IdolSpClo_Number" + NowCheckedIdol_Numbers[2]);
                NowSpClo_cool = PlayerPrefs.GetString("SClo_N_" + NowSpClo_N_Num + "_cool");
                NowSpClo_cute = PlayerPrefs.GetString("SClo_N_" + NowSpClo_N_Num + "_cute");
                NowSpClo_pretty = PlayerPrefs.GetString("SClo_N_" + NowSpClo_N_Num + "_pretty");
                NowSpClo_sexy = PlayerPrefs.GetString("SClo_N_" + NowSpClo_N_Num + "_sexy");
            }
            else
            {
                NowSpClo_cool = "0";
                NowSpClo_cute = "0";
                NowSpClo_pretty = "0";
                NowSpClo_sexy = "0";
            }

            string Food_cool = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool");
            string Food_cute = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute");
            string Food_pretty = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty");
            string Food_sexy = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy");

            // These "food" values are the part of the stored total not explained by base and saved
            // items. Keeping them carries that part through the rewrite.
            long Total_food_cool = long.Parse(Food_cool) - (cool_base + long.Parse(NowClo_cool)
                 + long.Parse(NowHair_cool) + long.Parse(NowSpClo_cool) + long.Parse(NowSpHair_cool));

            long Total_food_cute = long.Parse(Food_cute) - (cute_base + long.Parse(NowClo_cute)
                + long.Parse(NowHair_cute) + long.Parse(NowSpClo_cute) + long.Parse(NowSpHair_cute));

            long Total_food_pretty = long.Parse(Food_pretty) - (pretty_base + long.Parse(NowClo_pretty)
                + long.Parse(NowHair_pretty) + long.Parse(NowSpClo_pretty) + long.Parse(NowSpHair_pretty));

            long Total_food_sexy = long.Parse(Food_sexy) - (sexy_base + long.Parse(NowClo_sexy)
                + long.Parse(NowHair_sexy) + long.Parse(NowSpClo_sexy) + long.Parse(NowSpHair_sexy));

            DebugExtension.DebugLog("Food_Cool" + Total_food_cool + "Food_Cute" + Total_food_cute
                + "Food_Pretty" + Total_food_pretty+ "Food_Sexy" + Total_food_sexy);

            // Exactly one of the four part branches runs, since each pair tests a flag and its
            // negation, so all four totals are assigned before they are saved.
            if (!SpecialPart)
            {
                if (!HairPart)
                {
                    string NowWearNewCloN_cool, NowWearNewCloN_cute, NowWearNewCloN_pretty, NowWearNewCloN_sexy;
                    if (_Inventory_member.NowWearCloN != null)
                    {
                        NowWearNewCloN_cool = PlayerPrefs.GetString("Clo_N_" + _Inventory_member.NowWearCloN + "_cool");
                        NowWearNewCloN_cute = PlayerPrefs.GetString("Clo_N_" + _Inventory_member.NowWearCloN + "_cute");
                        NowWearNewCloN_pretty = PlayerPrefs.GetString("Clo_N_" + _Inventory_member.NowWearCloN + "_pretty");
                        NowWearNewCloN_sexy = PlayerPrefs.GetString("Clo_N_" + _Inventory_member.NowWearCloN + "_sexy");
                    }
                    else
                    {
                        NowWearNewCloN_cool = "0";
                        NowWearNewCloN_cute = "0";
                        NowWearNewCloN_pretty = "0";
                        NowWearNewCloN_sexy = "0";
                    }
                    DebugExtension.DebugLog(_Inventory_member.NowWearCloN + "/" + NowWearNewCloN_cool + "/" + NowHair_cool + "/" + NowSpClo_cool + "/" + NowSpHair_cool);
                    Total_cool = cool_base + long.Parse(NowWearNewCloN_cool)
                        + long.Parse(NowHair_cool) + long.Parse(NowSpClo_cool) + long.Parse(NowSpHair_cool) + Total_food_cool;

                    Total_cute = cute_base + long.Parse(NowWearNewCloN_cute) + long.Parse(NowHair_cute)
                        + long.Parse(NowSpClo_cute) + long.Parse(NowSpHair_cute) + Total_food_cute;

                    Total_pretty = pretty_base + long.Parse(NowWearNewCloN_pretty) + long.Parse(NowHair_pretty)
                        + long.Parse(NowSpClo_pretty) + long.Parse(NowSpHair_pretty) + Total_food_pretty;

                    Total_sexy = sexy_base + long.Parse(NowWearNewCloN_sexy) + long.Parse(NowHair_sexy)
                        + long.Parse(NowSpClo_sexy) + long.Parse(NowSpHair_sexy) + Total_food_sexy;
                    
                    // With no clothing shown, the idol's clothing ID goes back to its basic one
                    // from BCD_Basic_Clo, and the number and new keys are written with null.
                    // Otherwise all three keys take the shown item.
                    if (_Inventory_member.NowWearCloN == null)
                    {
                        string FirstCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(NowCheckedIdol_Numbers[2])];
                        PlayerPrefs.SetString("IdolClo_Number" + NowCheckedIdol_Numbers[2], null);
                        PlayerPrefs.SetString("IdolClo" + NowCheckedIdol_Numbers[2], FirstCloID);
                        PlayerPrefs.SetString("NewClo" + NowCheckedIdol_Numbers[2], null);
                    }
                    else
                    {
                        PlayerPrefs.SetString("IdolClo" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearCloID);
                        PlayerPrefs.SetString("IdolClo_Number" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearCloN);
                        PlayerPrefs.SetString("NewClo" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearCloID);
                    }

                }
                if (HairPart)
                {

                    string NowWearNewHairN_cool, NowWearNewHairN_cute, NowWearNewHairN_pretty, NowWearNewHairN_sexy;
                    if (_Inventory_member.NowWearHairN != null)
                    {
                        NowWearNewHairN_cool = PlayerPrefs.GetString("Hair_N_" + _Inventory_member.NowWearHairN + "_cool");
                        NowWearNewHairN_cute = PlayerPrefs.GetString("Hair_N_" + _Inventory_member.NowWearHairN + "_cute");
                        NowWearNewHairN_pretty = PlayerPrefs.GetString("Hair_N_" + _Inventory_member.NowWearHairN + "_pretty");
                        NowWearNewHairN_sexy = PlayerPrefs.GetString("Hair_N_" + _Inventory_member.NowWearHairN + "_sexy");
                    }
                    else
                    {
                        NowWearNewHairN_cool = "0";
                        NowWearNewHairN_cute = "0";
                        NowWearNewHairN_pretty = "0";
                        NowWearNewHairN_sexy = "0";
                    }
                    DebugExtension.DebugLog(_Inventory_member.NowWearHairN + "/" + NowWearNewHairN_cool + "/" + NowClo_cool + "/" + NowSpClo_cool + "/" + NowSpHair_cool);
                    Total_cool = cool_base + long.Parse(NowWearNewHairN_cool) + long.Parse(NowClo_cool)
                         + long.Parse(NowSpClo_cool) + long.Parse(NowSpHair_cool) + Total_food_cool;

                    Total_cute = cute_base + long.Parse(NowWearNewHairN_cute) + long.Parse(NowClo_cute)
                         + long.Parse(NowSpClo_cute) + long.Parse(NowSpHair_cute) + Total_food_cute;

                    Total_pretty = pretty_base + long.Parse(NowWearNewHairN_pretty) + long.Parse(NowClo_pretty)
                         + long.Parse(NowSpClo_pretty) + long.Parse(NowSpHair_pretty) + Total_food_pretty;

                    Total_sexy = sexy_base + long.Parse(NowWearNewHairN_sexy) + long.Parse(NowClo_sexy)
                         + long.Parse(NowSpClo_sexy) + long.Parse(NowSpHair_sexy) + Total_food_sexy;

                    // Same reset-or-store rule for hair, using BCD_Basic_Hair.
                    if (_Inventory_member.NowWearHairN == null)
                    {
                        string FirstHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(NowCheckedIdol_Numbers[2])];
                        PlayerPrefs.SetString("IdolHair_Number" + NowCheckedIdol_Numbers[2], null);
                        PlayerPrefs.SetString("IdolHair" + NowCheckedIdol_Numbers[2], FirstHairID);
                        PlayerPrefs.SetString("NewHair" + NowCheckedIdol_Numbers[2], null);
                    }
                    else
                    {
                        PlayerPrefs.SetString("IdolHair" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearHairID);
                        PlayerPrefs.SetString("IdolHair_Number" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearHairN);
                        PlayerPrefs.SetString("NewHair" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearHairID);
                    }
                }
            }

            if (SpecialPart)
            {
                if (!SHairPart)
                {
                    string NowWearNewSPCloN_cool, NowWearNewSPCloN_cute, NowWearNewSPCloN_pretty, NowWearNewSPCloN_sexy;
                    if (_Inventory_member.NowWearSPCloN != null)
                    {
                        NowWearNewSPCloN_cool = PlayerPrefs.GetString("SClo_N_" + _Inventory_member.NowWearSPCloN + "_cool");
                        NowWearNewSPCloN_cute = PlayerPrefs.GetString("SClo_N_" + _Inventory_member.NowWearSPCloN + "_cute");
                        NowWearNewSPCloN_pretty = PlayerPrefs.GetString("SClo_N_" + _Inventory_member.NowWearSPCloN + "_pretty");
                        NowWearNewSPCloN_sexy = PlayerPrefs.GetString("SClo_N_" + _Inventory_member.NowWearSPCloN + "_sexy");
                    }
                    else
                    {
                        NowWearNewSPCloN_cool = "0";
                        NowWearNewSPCloN_cute = "0";
                        NowWearNewSPCloN_pretty = "0";
                        NowWearNewSPCloN_sexy = "0";
                    }
                    DebugExtension.DebugLog(_Inventory_member.NowWearSPCloN + "/" + NowWearNewSPCloN_cool + "/" + NowHair_cool + "/" + NowSpClo_cool + "/" + NowSpHair_cool);
                    Total_cool = cool_base + long.Parse(NowWearNewSPCloN_cool) 
                        + long.Parse(NowHair_cool) + long.Parse(NowClo_cool) + long.Parse(NowSpHair_cool) + Total_food_cool;

                    Total_cute = cute_base + long.Parse(NowWearNewSPCloN_cute) 
                        + long.Parse(NowHair_cute) + long.Parse(NowClo_cute) + long.Parse(NowSpHair_cute) + Total_food_cute;

                    Total_pretty = pretty_base + long.Parse(NowWearNewSPCloN_pretty) 
                        + long.Parse(NowHair_pretty) + long.Parse(NowClo_pretty) + long.Parse(NowSpHair_pretty) + Total_food_pretty;

                    Total_sexy = sexy_base + long.Parse(NowWearNewSPCloN_sexy) 
                        + long.Parse(NowHair_sexy) + long.Parse(NowClo_sexy) + long.Parse(NowSpHair_sexy) + Total_food_sexy;

                    // Special items have no basic fallback, so all three keys are written with
                    // null when nothing is shown.
                    if (_Inventory_member.NowWearSPCloN == null)
                    {
                        PlayerPrefs.SetString("IdolSpClo_Number" + NowCheckedIdol_Numbers[2], null);
                        PlayerPrefs.SetString("NewSpClo" + NowCheckedIdol_Numbers[2], null);
                        PlayerPrefs.SetString("IdolSpClo" + NowCheckedIdol_Numbers[2], null);
                    }
                    else
                    {
                        PlayerPrefs.SetString("IdolSpClo" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearSPCloID);
                        PlayerPrefs.SetString("IdolSpClo_Number" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearSPCloN);
                        PlayerPrefs.SetString("NewSpClo" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearSPCloID);
                    }
                }
                if (SHairPart)
                {

                    string NowWearNewSPHairN_cool, NowWearNewSPHairN_cute, NowWearNewSPHairN_pretty, NowWearNewSPHairN_sexy;
                    if (_Inventory_member.NowWearSPHairN != null)
                    {
                        NowWearNewSPHairN_cool = PlayerPrefs.GetString("SHair_N_" + _Inventory_member.NowWearSPHairN + "_cool");
                        NowWearNewSPHairN_cute = PlayerPrefs.GetString("SHair_N_" + _Inventory_member.NowWearSPHairN + "_cute");
                        NowWearNewSPHairN_pretty = PlayerPrefs.GetString("SHair_N_" + _Inventory_member.NowWearSPHairN + "_pretty");
                        NowWearNewSPHairN_sexy = PlayerPrefs.GetString("SHair_N_" + _Inventory_member.NowWearSPHairN + "_sexy");
                    }
                    else
                    {
                        NowWearNewSPHairN_cool = "0";
                        NowWearNewSPHairN_cute = "0";
                        NowWearNewSPHairN_pretty = "0";
                        NowWearNewSPHairN_sexy = "0";
                    }
                    DebugExtension.DebugLog(NowWearNewSPHairN_cool + "/" + NowClo_cool + "/" + NowClo_cool + "/" + NowSpClo_cool + "/" + NowHair_cool);
                    Total_cool = cool_base + long.Parse(NowWearNewSPHairN_cool) + long.Parse(NowClo_cool)
                         + long.Parse(NowSpClo_cool) + long.Parse(NowHair_cool) + Total_food_cool;

                    Total_cute = cute_base + long.Parse(NowWearNewSPHairN_cute) + long.Parse(NowClo_cute)
                         + long.Parse(NowSpClo_cute) + long.Parse(NowHair_cute) + Total_food_cute;

                    Total_pretty = pretty_base + long.Parse(NowWearNewSPHairN_pretty) + long.Parse(NowClo_pretty)
                         + long.Parse(NowSpClo_pretty) + long.Parse(NowHair_pretty) + Total_food_pretty;

                    Total_sexy = sexy_base + long.Parse(NowWearNewSPHairN_sexy) + long.Parse(NowClo_sexy)
                         + long.Parse(NowSpClo_sexy) + long.Parse(NowHair_sexy) + Total_food_sexy;

                    if (_Inventory_member.NowWearSPHairN == null)
                    {
                        PlayerPrefs.SetString("IdolSpHair_Number" + NowCheckedIdol_Numbers[2], null);
                        PlayerPrefs.SetString("NewSpHair" + NowCheckedIdol_Numbers[2], null);
                        PlayerPrefs.SetString("IdolSpHair" + NowCheckedIdol_Numbers[2], null);
                    }
                    else
                    {
                        PlayerPrefs.SetString("IdolSpHair" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearSPHairID);
                        PlayerPrefs.SetString("IdolSpHair_Number" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearSPHairN);
                        PlayerPrefs.SetString("NewSpHair" + NowCheckedIdol_Numbers[2], _Inventory_member.NowWearSPHairID);
                    }
                }
            }
            // Stored as strings of the long totals. Readers that use int.Parse need the values to
            // stay within the int range.
            PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool", Total_cool.ToString());
            PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute", Total_cute.ToString());
            PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty", Total_pretty.ToString());
            PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy", Total_sexy.ToString());
        }

        // Refreshes the idol thumbnails managed by the INVENTORY_Idol component on this object.
        foreach (Transform child in GetComponent<INVENTORY_Idol>().Idol_parent.transform)
        {
            child.GetComponent<inven_idol_controll>().setImg();
        }

        if (inven_idol_controll.Idol_Selected)
        {
            GetComponent<INVENTORY_Idol>().SetData();
        }

        // The producing sums are rebuilt from the stats just written, and then Producing_controll
        // is told to update.
        if (gameObject.name == "proINVENTORY")
        {
            SetProduceDataPlus();
            _Producing_controll.abilty_sco_Controll_concept();
        }
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetRoomMateThumnails_1();
        }

        ItemPrefabCheck();
        // Uses the same room precedence as Instantmembers. Only children whose name has
        // "Me_Idol_AI_" before the first '/' reload their hair and clothing.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            IdolsParent = GameObject.Find("Idols_grp");
        }
        else
        {
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                IdolsParent = GameObject.Find("HOMEIdols_grp");
            }
            if (GameObject.Find("CAFETERIA(Clone)"))
            {
                IdolsParent = GameObject.Find("CAFETERIAIdols_grp");
            }
        }

        string[] Idol_name;
        foreach (Transform child in IdolsParent.transform)
        {
            Idol_name = child.name.Split('/');
            if (Idol_name[0] == "Me_Idol_AI_")
            {
                child.GetComponent<Me_Idol_controll>().GetHairCloID();
            }
        }

        // Closing goes through SelectIdolPanelFalse, which plays the click sound again and takes
        // the tutorial path when Tutorial_N is 0.
        SelectIdolPanelFalse();
    }

    /// <summary>
    /// Recomputes Producing_controll's four sums from zero by adding each entry's stored stats, so
    /// repeated calls give the same result. int.Parse throws OverflowException for a stored value
    /// beyond the int range and FormatException for an empty one.
    /// </summary>
    public
        //인벤토리 아이돌 개별점수 체크
    void
    SetProduceDataPlus()
    {
        Producing_controll.COOL_Sco = 0;
        Producing_controll.CUTE_Sco = 0;
        Producing_controll.PRETTY_Sco = 0;
        Producing_controll.SEXY_Sco = 0;
        foreach (Transform child in SelectParent.transform)
        {
            NowCheckedIdol_Numbers = child.gameObject.name.Split(split_);

            string UpScoreCool = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool");
            string UpScoreCute = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute");
            string UpScorePretty = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty");
            string UpScoreSexy = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy");

            Producing_controll.COOL_Sco = Producing_controll.COOL_Sco + int.Parse(UpScoreCool);
            Producing_controll.CUTE_Sco = Producing_controll.CUTE_Sco + int.Parse(UpScoreCute);
            Producing_controll.PRETTY_Sco = Producing_controll.PRETTY_Sco + int.Parse(UpScorePretty);
            Producing_controll.SEXY_Sco = Producing_controll.SEXY_Sco + int.Parse(UpScoreSexy);
        }
    }
    /// <summary>
    /// Subtracts the pro_* item stats from the current sums in place, so callers must set all four
    /// pro_* first. For example, a cool sum of 500 with pro_cool "30" becomes 470.
    /// </summary>
    public
    void
    SetProduceDataMinus()
    {
        Producing_controll.COOL_Sco = Producing_controll.COOL_Sco - int.Parse(pro_cool);
        Producing_controll.CUTE_Sco = Producing_controll.CUTE_Sco - int.Parse(pro_cute);
        Producing_controll.PRETTY_Sco = Producing_controll.PRETTY_Sco - int.Parse(pro_pretty);
        Producing_controll.SEXY_Sco = Producing_controll.SEXY_Sco - int.Parse(pro_sexy);
    }

    public void ResetBtn()
    {
        // Resets each entry's preview, checked or not, to the basic item of the open part, and
        // clears its check mark, red line and testWear. Nothing is saved here; OKBtn commits.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        foreach (Transform child in SelectParent.transform)
        {
            NowCheckedIdol_Numbers = child.gameObject.name.Split(split_);

            Inventory_member _Inventory_member = child.GetComponent<Inventory_member>();

            if (!SpecialPart)
            {
                if (!HairPart)
                {
                    _Inventory_member.SetBasicClo();
                    _Inventory_member.RedLine.SetActive(false);
                    _Inventory_member.Check.sprite = _Inventory_member.Check_sp[0];
                    _Inventory_member.testWear = false;
                }

                if (HairPart)
                {
                    _Inventory_member.SetBasicHair();
                    _Inventory_member.RedLine.SetActive(false);
                    _Inventory_member.Check.sprite = _Inventory_member.Check_sp[0];
                    _Inventory_member.testWear = false;
                }
            }
            if (SpecialPart)
            {
                if (!SHairPart)
                {
                    _Inventory_member.SetBasicSpClo();
                    _Inventory_member.RedLine.SetActive(false);
                    _Inventory_member.Check.sprite = _Inventory_member.Check_sp[0];
                    _Inventory_member.testWear = false;
                }

                if (SHairPart)
                {
                    _Inventory_member.SetBasicSpHair();
                    _Inventory_member.RedLine.SetActive(false);
                    _Inventory_member.Check.sprite = _Inventory_member.Check_sp[0];
                    _Inventory_member.testWear = false;
                }
            }
        }
    }

    public void ItemPrefabCheck()
    {
        // Calls SetCheck on each grid item through the component type of the open part. A child of
        // another type has no such component, and the call on it would throw.
        string[] myObj_name;

        foreach (Transform child in Parent.transform)
        {
            myObj_name = child.name.Split('/');
            if(!SpecialPart)
            {
                if(HairPart)
                {
                    child.GetComponent<MyHair>().SetCheck();
                }

                if (!HairPart)
                {
                    child.GetComponent<MyClo>().SetCheck();
                }
            }
            if (SpecialPart)
            {
                if (SHairPart)
                {
                    child.GetComponent<SpMyHair>().SetCheck();
                }

                if (!SHairPart)
                {
                    child.GetComponent<SpMyClo>().SetCheck();
                }
            }
        }
    }

    public
        void
        ItemTakeOff()
    {
    }

    public void SetTrueNotice_t()
    {
        // Shows the notice label with localized entry 806.
        Notice_t.gameObject.SetActive(true);
        Notice_t.text = string.Format("{0}", text_controll.data[806][setting_controll.lang_int]);
    }

    public void SetFalseNotice_t()
    {
        Notice_t.gameObject.SetActive(false);
    }

    public void FindSelectIdol()
    {
        // For each checked entry (Check showing Check_sp[1]), strips the saved regular item of the
        // open part when it differs from the basic one. The item's stats are subtracted from the
        // stored totals and the ID key goes back to basic, while the number key is left as it was.
        // The producing inventory also subtracts the same stats from its sums. Example: cool 165
        // with saved hair cool 30 becomes 135.
        foreach (Transform child in SelectParent.transform)
        {
            if (child.GetComponent<Inventory_member>().Check.sprite == child.GetComponent<Inventory_member>().Check_sp[1])
            {
                char split_ = '/';
                string[] NowCheckedIdol_Numbers = child.name.Split(split_);

                if (HairPart)
                {
                    // Holds the last checked entry's number when several are checked.
                    SelectedIdol_Hair_N = NowCheckedIdol_Numbers[2];

                    SelectedIdol_HairID = PlayerPrefs.GetString("IdolHair" + NowCheckedIdol_Numbers[2]);

                    if (SelectedIdol_HairID != MainPlayerprefs.BCD_Basic_Hair[int.Parse(NowCheckedIdol_Numbers[2])])
                    {
                        string Food_cool = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool");
                        string Food_cute = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute");
                        string Food_pretty = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty");
                        string Food_sexy = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy");

                        string FirstHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(NowCheckedIdol_Numbers[2])];

                        // The saved hair's stats are found through the number key, not the ID key.
                        string IdolWear_N = PlayerPrefs.GetString("IdolHair_Number" + NowCheckedIdol_Numbers[2]);
                        string NowHair_cool = PlayerPrefs.GetString("Hair_N_" + IdolWear_N + "_cool");
                        string NowHair_cute = PlayerPrefs.GetString("Hair_N_" + IdolWear_N + "_cute");
                        string NowHair_pretty = PlayerPrefs.GetString("Hair_N_" + IdolWear_N + "_pretty");
                        string NowHair_sexy = PlayerPrefs.GetString("Hair_N_" + IdolWear_N + "_sexy");

                        PlayerPrefs.SetString("IdolHair" + NowCheckedIdol_Numbers[2], FirstHairID);

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool",
                            (long.Parse(Food_cool) - long.Parse(NowHair_cool)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute",
                            (long.Parse(Food_cute) - long.Parse(NowHair_cute)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty",
                            (long.Parse(Food_pretty) - long.Parse(NowHair_pretty)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy",
                            (long.Parse(Food_sexy) - long.Parse(NowHair_sexy)).ToString());

                        if (gameObject.name == "proINVENTORY")
                        {
                            pro_cool = NowHair_cool;
                            pro_cute = NowHair_cute;
                            pro_pretty = NowHair_pretty;
                            pro_sexy = NowHair_sexy;
                            SetProduceDataMinus();
                        }
                    }
                }

                if (!HairPart)
                {
                    SelectedIdol_Clo_N = NowCheckedIdol_Numbers[2];

                    SelectedIdol_CloID = PlayerPrefs.GetString("IdolClo" + NowCheckedIdol_Numbers[2]);

                    if (SelectedIdol_CloID != MainPlayerprefs.BCD_Basic_Clo[int.Parse(NowCheckedIdol_Numbers[2])])
                    {
                        string Food_cool = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool");
                        string Food_cute = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute");
                        string Food_pretty = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty");
                        string Food_sexy = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy");

                        string FirstCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(NowCheckedIdol_Numbers[2])];

                        string IdolWear_N = PlayerPrefs.GetString("IdolClo_Number" + NowCheckedIdol_Numbers[2]);
                        string NowClo_cool = PlayerPrefs.GetString("Clo_N_" + IdolWear_N + "_cool");
                        string NowClo_cute = PlayerPrefs.GetString("Clo_N_" + IdolWear_N + "_cute");
                        string NowClo_pretty = PlayerPrefs.GetString("Clo_N_" + IdolWear_N + "_pretty");
                        string NowClo_sexy = PlayerPrefs.GetString("Clo_N_" + IdolWear_N + "_sexy");
                        PlayerPrefs.SetString("IdolClo" + NowCheckedIdol_Numbers[2], FirstCloID);

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool",
                            (long.Parse(Food_cool) - long.Parse(NowClo_cool)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute",
                            (long.Parse(Food_cute) - long.Parse(NowClo_cute)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty",
                            (long.Parse(Food_pretty) - long.Parse(NowClo_pretty)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy",
                            (long.Parse(Food_sexy) - long.Parse(NowClo_sexy)).ToString());

                        if (gameObject.name == "proINVENTORY")
                        {
                            pro_cool = NowClo_cool;
                            pro_cute = NowClo_cute;
                            pro_pretty = NowClo_pretty;
                            pro_sexy = NowClo_sexy;
                            SetProduceDataMinus();
                        }
                    }
                }
            }
        }
    }

    public void Save_Hair_Data_Minus()
    {
        // Removes hair from idol SelectedIdol_Hair_N_cancel. Its keys are reset to the basic hair
        // and MyHair's static Hair_* stats are subtracted; for example, 120 - 30 = 90. MyHair must
        // still hold the removed item's stats. It ends by clamping negatives to 0 across all
        // groups.
        string Food_cool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_cool");
        string Food_cute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_cute");
        string Food_pretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_pretty");
        string Food_sexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_sexy");

        // The basic hair is indexed by the cancel idol number, which must parse as an int.
        string FirstHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(SelectedIdol_Hair_N_cancel)];

        PlayerPrefs.SetString("IdolHair_Number" + SelectedIdol_Hair_N_cancel, null);
        PlayerPrefs.SetString("NewHair" + SelectedIdol_Hair_N_cancel, null);
        PlayerPrefs.SetString("IdolHair" + SelectedIdol_Hair_N_cancel, FirstHairID);

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_cool",
            (long.Parse(Food_cool) - long.Parse(MyHair.Hair_cool)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_cute",
            (long.Parse(Food_cute) - long.Parse(MyHair.Hair_cute)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_pretty",
            (long.Parse(Food_pretty) - long.Parse(MyHair.Hair_pretty)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_sexy",
            (long.Parse(Food_sexy) - long.Parse(MyHair.Hair_sexy)).ToString());

        if (gameObject.name == "proINVENTORY")
        {
            pro_cool = MyHair.Hair_cool;
            pro_cute = MyHair.Hair_cute;
            pro_pretty = MyHair.Hair_pretty;
            pro_sexy = MyHair.Hair_sexy;
            SetProduceDataMinus();
        }

        DebugExtension.DebugLog("ChangeHAIr");
        MakeZeroCONCEPTpoint();     //CONCEPT -> 0점 처리
    }

    public void Save_Hair_Data_Plus()
    {
        // Puts SelectedHair_ID on idol SelectedIdol_Hair_N, records MyHair.Hair_Numbers and adds
        // MyHair's stats, with no clamping. The producing inventory then rebuilds its sums.
        string Food_cool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N + "_cool");
        string Food_cute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N + "_cute");
        string Food_pretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N + "_pretty");
        string Food_sexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N + "_sexy");

        PlayerPrefs.SetString("IdolHair" + SelectedIdol_Hair_N, SelectedHair_ID);
        // The number key written here is the one OKBtn and FindSelectIdol later use to look up
        // this hair's stats.
        PlayerPrefs.SetString("IdolHair_Number" + SelectedIdol_Hair_N, MyHair.Hair_Numbers);
        PlayerPrefs.SetString("NewHair" + SelectedIdol_Hair_N, SelectedHair_ID);

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N + "_cool", 
            (long.Parse(Food_cool) + long.Parse(MyHair.Hair_cool)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N + "_cute",
            (long.Parse(Food_cute) + long.Parse(MyHair.Hair_cute)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N + "_pretty",
            (long.Parse(Food_pretty) + long.Parse(MyHair.Hair_pretty)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N + "_sexy",
            (long.Parse(Food_sexy) + long.Parse(MyHair.Hair_sexy)).ToString());

        if (gameObject.name == "proINVENTORY")
        { 
            pro_cool = MyHair.Hair_cool;
            pro_cute = MyHair.Hair_cute;
            pro_pretty = MyHair.Hair_pretty;
            pro_sexy = MyHair.Hair_sexy;
            SetProduceDataPlus();
        }
    }

    public void Save_Clo_Data_Minus()
    {
        // Clothing counterpart of Save_Hair_Data_Minus, using MyClo and BCD_Basic_Clo.
        string Food_cool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_cool");
        string Food_cute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_cute");
        string Food_pretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_pretty");
        string Food_sexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_sexy");

        string FirstCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(SelectedIdol_Clo_N_cancel)];

        PlayerPrefs.SetString("IdolClo_Number" + SelectedIdol_Clo_N_cancel, null);
        PlayerPrefs.SetString("NewClo" + SelectedIdol_Clo_N_cancel, null);
        PlayerPrefs.SetString("IdolClo" + SelectedIdol_Clo_N_cancel, FirstCloID);

        PlayerPrefs.SetString("IdolClo" + SelectedIdol_Clo_N_cancel, FirstCloID);

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_cool",
            (long.Parse(Food_cool) - long.Parse(MyClo.Clo_cool)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_cute",
            (long.Parse(Food_cute) - long.Parse(MyClo.Clo_cute)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_pretty",
            (long.Parse(Food_pretty) - long.Parse(MyClo.Clo_pretty)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_sexy",
            (long.Parse(Food_sexy) - long.Parse(MyClo.Clo_sexy)).ToString());

        if (gameObject.name == "proINVENTORY")
        {
            pro_cool = MyClo.Clo_cool;
            pro_cute = MyClo.Clo_cute;
            pro_pretty = MyClo.Clo_pretty;
            pro_sexy = MyClo.Clo_sexy;
            SetProduceDataMinus();
        }

        MakeZeroCONCEPTpoint();
    }

    /// <summary>
    /// Static list that RealCloBtn clears; nothing else in this class reads or fills it.
    /// </summary>
    public static List<string> WearingCloIdolN = new List<string>();
    /// <summary>
    /// This handles every member in the picker, checked or not, whose clothes differ from their
    /// basic set and are the selected MyClo item. Each one has the MyClo stats taken off.
    /// </summary>
    public void Save_Clo_Data_Minus_AlreadyWear()
    {
        foreach (Transform child in SelectParent.transform)
        {
            NowCheckedIdol_Numbers = child.gameObject.name.Split(split_);
            string CloId = MainPlayerprefs.BCD_Basic_Clo[int.Parse(NowCheckedIdol_Numbers[2])];
            string IDOLCloID = PlayerPrefs.GetString("IdolClo" + NowCheckedIdol_Numbers[2]);
            // An idol counts when its clothing ID differs from its basic one and its saved
            // clothing number equals MyClo.Clo_Numbers. Example: both numbers are "7" and the ID
            // is not basic, so MyClo's stats are subtracted while the keys stay unchanged.
            if (CloId != IDOLCloID && PlayerPrefs.GetString("IdolClo_Number" + NowCheckedIdol_Numbers[2]) == MyClo.Clo_Numbers)
            {
                AlreadyWearIdol_N = int.Parse(NowCheckedIdol_Numbers[2]);
                DebugExtension.DebugLog("Save_Clo_Data_Minus_AlreadyWear" + AlreadyWearIdol_N);
                string Food_cool = PlayerPrefs.GetString("Char_N_" + AlreadyWearIdol_N + "_cool");
                string Food_cute = PlayerPrefs.GetString("Char_N_" + AlreadyWearIdol_N + "_cute");
                string Food_pretty = PlayerPrefs.GetString("Char_N_" + AlreadyWearIdol_N + "_pretty");
                string Food_sexy = PlayerPrefs.GetString("Char_N_" + AlreadyWearIdol_N + "_sexy");

                PlayerPrefs.SetString("Char_N_" + AlreadyWearIdol_N + "_cool",
                (long.Parse(Food_cool) - long.Parse(MyClo.Clo_cool)).ToString());

                PlayerPrefs.SetString("Char_N_" + AlreadyWearIdol_N + "_cute",
                    (long.Parse(Food_cute) - long.Parse(MyClo.Clo_cute)).ToString());

                PlayerPrefs.SetString("Char_N_" + AlreadyWearIdol_N + "_pretty",
                    (long.Parse(Food_pretty) - long.Parse(MyClo.Clo_pretty)).ToString());

                PlayerPrefs.SetString("Char_N_" + AlreadyWearIdol_N + "_sexy",
                    (long.Parse(Food_sexy) - long.Parse(MyClo.Clo_sexy)).ToString());

                if (gameObject.name == "proINVENTORY")
                {
                    pro_cool = MyClo.Clo_cool;
                    pro_cute = MyClo.Clo_cute;
                    pro_pretty = MyClo.Clo_pretty;
                    pro_sexy = MyClo.Clo_sexy;
                    SetProduceDataMinus();
                }
                // Clamping runs after each match, so totals are non-negative before the next idol
                // is processed.
                MakeZeroCONCEPTpoint();
            }
        }
    }

    public void Save_Clo_Data_Plus()
    {
        // Gives the selected clothing to every checked entry: it stores SelectedClo_ID and
        // MyClo.Clo_Numbers and adds MyClo's stats. SelectedIdol_Clo_N ends as the last checked
        // entry's number. For the producing inventory, the sums are rebuilt after each entry, and
        // the final result equals a single rebuild.
        foreach (Transform child in SelectParent.transform)
        {
            if (child.GetComponent<Inventory_member>().Check.sprite == child.GetComponent<Inventory_member>().Check_sp[1])
            {
                char split_ = '/';
                string[] NowCheckedIdol_Numbers = child.name.Split(split_);

                SelectedIdol_Clo_N = NowCheckedIdol_Numbers[2];
                DebugExtension.DebugLog("ㅁㅁㅁㅁㅁ" + SelectedIdol_Clo_N + "/" + SelectedClo_ID);

                string Food_cool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N + "_cool");
                string Food_cute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N + "_cute");
                string Food_pretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N + "_pretty");
                string Food_sexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N + "_sexy");

                PlayerPrefs.SetString("IdolClo" + SelectedIdol_Clo_N, SelectedClo_ID);
                PlayerPrefs.SetString("IdolClo_Number" + SelectedIdol_Clo_N, MyClo.Clo_Numbers);
                PlayerPrefs.SetString("NewClo" + SelectedIdol_Clo_N, SelectedClo_ID);

                PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N + "_cool",
                    (long.Parse(Food_cool) + long.Parse(MyClo.Clo_cool)).ToString());

                PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N + "_cute",
                    (long.Parse(Food_cute) + long.Parse(MyClo.Clo_cute)).ToString());

                PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N + "_pretty",
                    (long.Parse(Food_pretty) + long.Parse(MyClo.Clo_pretty)).ToString());

                PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N + "_sexy",
                    (long.Parse(Food_sexy) + long.Parse(MyClo.Clo_sexy)).ToString());

                if (gameObject.name == "proINVENTORY")
                {
                    pro_cool = MyClo.Clo_cool;
                    pro_cute = MyClo.Clo_cute;
                    pro_pretty = MyClo.Clo_pretty;
                    pro_sexy = MyClo.Clo_sexy;
                    SetProduceDataPlus();
                }
            }
        }
    }


    /// 특별 하이어
    public void FindSelectSpIdol()
    {
        // Special counterpart of FindSelectIdol. A special item counts as worn when
        // "IdolSpHair<n>" or "IdolSpClo<n>" is non-empty. Its stats are subtracted, and only that
        // ID key is written with null.
        foreach (Transform child in SelectParent.transform)
        {
            if (child.GetComponent<Inventory_member>().Check.sprite == child.GetComponent<Inventory_member>().Check_sp[1])
            {
                char split_ = '/';
                string[] NowCheckedIdol_Numbers = child.name.Split(split_);

                if (SHairPart)
                {
                    SelectedIdol_SpHair_N = NowCheckedIdol_Numbers[2];

                    SelectedIdol_SpHairID = PlayerPrefs.GetString("IdolSpHair" + NowCheckedIdol_Numbers[2]);

                    if (SelectedIdol_SpHairID.Length > 0)
                    {
                        string Food_cool = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool");
                        string Food_cute = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute");
                        string Food_pretty = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty");
                        string Food_sexy = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy");

                        string IdolWear_N = PlayerPrefs.GetString("IdolSpHair_Number" + NowCheckedIdol_Numbers[2]);
                        string NowSpHair_cool = PlayerPrefs.GetString("SHair_N_" + IdolWear_N + "_cool");
                        string NowSpHair_cute = PlayerPrefs.GetString("SHair_N_" + IdolWear_N + "_cute");
                        string NowSpHair_pretty = PlayerPrefs.GetString("SHair_N_" + IdolWear_N + "_pretty");
                        string NowSpHair_sexy = PlayerPrefs.GetString("SHair_N_" + IdolWear_N + "_sexy");

                        PlayerPrefs.SetString("IdolSpHair" + NowCheckedIdol_Numbers[2], null);

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool",
                            (long.Parse(Food_cool) - long.Parse(NowSpHair_cool)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute",
                            (long.Parse(Food_cute) - long.Parse(NowSpHair_cute)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty",
                            (long.Parse(Food_pretty) - long.Parse(NowSpHair_pretty)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy",
                            (long.Parse(Food_sexy) - long.Parse(NowSpHair_sexy)).ToString());

                        if (gameObject.name == "proINVENTORY")
                        {
                            pro_cool = NowSpHair_cool;
                            pro_cute = NowSpHair_cute;
                            pro_pretty = NowSpHair_pretty;
                            pro_sexy = NowSpHair_sexy;
                            SetProduceDataMinus();
                        }
                    }
                }

                if (!SHairPart)
                {
                    SelectedIdol_SpClo_N = NowCheckedIdol_Numbers[2];

                    SelectedIdol_SpCloID = PlayerPrefs.GetString("IdolSpClo" + NowCheckedIdol_Numbers[2]);

                    if (SelectedIdol_SpCloID.Length > 0)
                    {
                        string Food_cool = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool");
                        string Food_cute = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute");
                        string Food_pretty = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty");
                        string Food_sexy = PlayerPrefs.GetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy");

                        string IdolWear_N = PlayerPrefs.GetString("IdolSpClo_Number" + NowCheckedIdol_Numbers[2]);
                        string NowSpClo_cool = PlayerPrefs.GetString("SClo_N_" + IdolWear_N + "_cool");
                        string NowSpClo_cute = PlayerPrefs.GetString("SClo_N_" + IdolWear_N + "_cute");
                        string NowSpClo_pretty = PlayerPrefs.GetString("SClo_N_" + IdolWear_N + "_pretty");
                        string NowSpClo_sexy = PlayerPrefs.GetString("SClo_N_" + IdolWear_N + "_sexy");

                        PlayerPrefs.SetString("IdolSpClo" + NowCheckedIdol_Numbers[2], null);

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cool",
                            (long.Parse(Food_cool) - long.Parse(NowSpClo_cool)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_cute",
                            (long.Parse(Food_cute) - long.Parse(NowSpClo_cute)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_pretty",
                            (long.Parse(Food_pretty) - long.Parse(NowSpClo_pretty)).ToString());

                        PlayerPrefs.SetString("Char_N_" + NowCheckedIdol_Numbers[2] + "_sexy",
                            (long.Parse(Food_sexy) - long.Parse(NowSpClo_sexy)).ToString());

                        if (gameObject.name == "proINVENTORY")
                        {
                            pro_cool = NowSpClo_cool;
                            pro_cute = NowSpClo_cute;
                            pro_pretty = NowSpClo_pretty;
                            pro_sexy = NowSpClo_sexy;
                            SetProduceDataMinus();
                        }
                    }
                }
            }
        }
    }

    public void Save_SpHair_Data_Plus()
    {
        // Special hair counterpart of Save_Hair_Data_Plus, using SpMyHair's stats and number, with
        // no clamping.
        string Food_cool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N + "_cool");
        string Food_cute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N + "_cute");
        string Food_pretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N + "_pretty");
        string Food_sexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N + "_sexy");

        PlayerPrefs.SetString("IdolSpHair" + SelectedIdol_SpHair_N, SelectedSpHair_ID);
        // The number key written here is the one OKBtn uses to look up this item's stats.
        PlayerPrefs.SetString("IdolSpHair_Number" + SelectedIdol_SpHair_N, SpMyHair.Hair_Numbers);
        PlayerPrefs.SetString("NewSpHair" + SelectedIdol_SpHair_N, SelectedSpHair_ID);

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N + "_cool",
            (long.Parse(Food_cool) + long.Parse(SpMyHair.Hair_cool)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N + "_cute",
            (long.Parse(Food_cute) + long.Parse(SpMyHair.Hair_cute)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N + "_pretty",
            (long.Parse(Food_pretty) + long.Parse(SpMyHair.Hair_pretty)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N + "_sexy",
            (long.Parse(Food_sexy) + long.Parse(SpMyHair.Hair_sexy)).ToString());

        if (gameObject.name == "proINVENTORY")
        {
            pro_cool = SpMyHair.Hair_cool;
            pro_cute = SpMyHair.Hair_cute;
            pro_pretty = SpMyHair.Hair_pretty;
            pro_sexy = SpMyHair.Hair_sexy;
            SetProduceDataPlus();
        }
    }

    public void Save_SpHair_Data_Minus()
    {
        // Removes special hair from the cancel idol. All three keys are written with null,
        // SpMyHair's stats are subtracted, and negatives are then clamped to 0.
        string Food_cool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_cool");
        string Food_cute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_cute");
        string Food_pretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_pretty");
        string Food_sexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_sexy");

        PlayerPrefs.SetString("IdolSpHair_Number" + SelectedIdol_SpHair_N_cancel, null);
        PlayerPrefs.SetString("NewSpHair" + SelectedIdol_SpHair_N_cancel, null);

        PlayerPrefs.SetString("IdolSpHair" + SelectedIdol_SpHair_N_cancel, null);

        string NewSpHairID = PlayerPrefs.GetString("IdolSpHair" + SelectedIdol_SpHair_N_cancel);

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_cool",
            (long.Parse(Food_cool) - long.Parse(SpMyHair.Hair_cool)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_cute",
            (long.Parse(Food_cute) - long.Parse(SpMyHair.Hair_cute)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_pretty",
            (long.Parse(Food_pretty) - long.Parse(SpMyHair.Hair_pretty)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_sexy",
            (long.Parse(Food_sexy) - long.Parse(SpMyHair.Hair_sexy)).ToString());

        if (gameObject.name == "proINVENTORY")
        {
            pro_cool = SpMyHair.Hair_cool;
            pro_cute = SpMyHair.Hair_cute;
            pro_pretty = SpMyHair.Hair_pretty;
            pro_sexy = SpMyHair.Hair_sexy;
            SetProduceDataMinus();
        }
        MakeZeroCONCEPTpoint();
    }

    public void Save_SpClo_Data_Minus()
    {
        // Special clothing counterpart of Save_SpHair_Data_Minus, using SpMyClo.
        string Food_cool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_cool");
        string Food_cute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_cute");
        string Food_pretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_pretty");
        string Food_sexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_sexy");

        PlayerPrefs.SetString("IdolSpClo_Number" + SelectedIdol_SpClo_N_cancel, null);
        PlayerPrefs.SetString("NewSpClo" + SelectedIdol_SpClo_N_cancel, null);

        PlayerPrefs.SetString("IdolSpClo" + SelectedIdol_SpClo_N_cancel, null);

        string NewSpCloID = PlayerPrefs.GetString("IdolSpClo" + SelectedIdol_SpClo_N_cancel);

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_cool",
            (long.Parse(Food_cool) - long.Parse(SpMyClo.Clo_cool)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_cute",
            (long.Parse(Food_cute) - long.Parse(SpMyClo.Clo_cute)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_pretty",
            (long.Parse(Food_pretty) - long.Parse(SpMyClo.Clo_pretty)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_sexy",
            (long.Parse(Food_sexy) - long.Parse(SpMyClo.Clo_sexy)).ToString());

        if (gameObject.name == "proINVENTORY")
        {
            pro_cool = SpMyClo.Clo_cool;
            pro_cute = SpMyClo.Clo_cute;
            pro_pretty = SpMyClo.Clo_pretty;
            pro_sexy = SpMyClo.Clo_sexy;
            SetProduceDataMinus();
        }
        MakeZeroCONCEPTpoint();
    }

    public void Save_SpClo_Data_Plus()
    {
        // Gives the selected special clothing to SelectedIdol_SpClo_N and adds SpMyClo's stats,
        // with no clamping.
        string Food_cool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N + "_cool");
        string Food_cute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N + "_cute");
        string Food_pretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N + "_pretty");
        string Food_sexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N + "_sexy");

        PlayerPrefs.SetString("IdolSpClo" + SelectedIdol_SpClo_N, SelectedSpClo_ID);
        PlayerPrefs.SetString("IdolSpClo_Number" + SelectedIdol_SpClo_N, SpMyClo.Clo_Numbers);
        PlayerPrefs.SetString("NewSpClo" + SelectedIdol_SpClo_N, SelectedSpClo_ID);

        string NewSpCloID = PlayerPrefs.GetString("IdolSpClo" + SelectedIdol_SpClo_N);

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N + "_cool",
            (long.Parse(Food_cool) + long.Parse(SpMyClo.Clo_cool)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N + "_cute",
            (long.Parse(Food_cute) + long.Parse(SpMyClo.Clo_cute)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N + "_pretty",
            (long.Parse(Food_pretty) + long.Parse(SpMyClo.Clo_pretty)).ToString());

        PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N + "_sexy",
            (long.Parse(Food_sexy) + long.Parse(SpMyClo.Clo_sexy)).ToString());

        if (gameObject.name == "proINVENTORY")
        {
            pro_cool = SpMyClo.Clo_cool;
            pro_cute = SpMyClo.Clo_cute;
            pro_pretty = SpMyClo.Clo_pretty;
            pro_sexy = SpMyClo.Clo_sexy;
            SetProduceDataPlus();
        }
    }

    // 스크롤을 멈춰준다.
    public
        void
        scroll_list_controll()
    {
        // Only the main inventory does anything here. Both branches set the same list size and
        // position, and scrolling is enabled only above 8 spawned items, that is, more than two
        // full rows of four. For example, 8 items leave it disabled and 9 enable it.
        if (gameObject.name == "INVENTORY(Clone)")
        {
            if (InstantNum > 8)
            {
                GameObject.Find("inven_scroll").GetComponent<ScrollRect>().enabled = true;
                scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(1588.5f, 2960.8f);
                scroll_list.GetComponent<RectTransform>().localPosition = new Vector3(0, -908.3f, 0);
            }
            else
            {
                scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(1588.5f, 2960.8f);
                scroll_list.GetComponent<RectTransform>().localPosition = new Vector3(0, -908.3f, 0);
                GameObject.Find("inven_scroll").GetComponent<ScrollRect>().enabled = false;
            }
        }
    }

    // 인벤토리에서 [취소]에 해당하는 이벤트
    public
        void
        MakeZeroCONCEPTpoint()
    {
        // Walks every group counted by "NumOfGroups" and every member number in
        // "Idol_Member_Numbers_<group>_<index>". Each stat string at or below 0 is replaced with
        // "0": "-15" becomes "0", and "0" is rewritten unchanged. int.Parse throws on an empty
        // string or on one outside the int range.
        int int_Matrix;
        int int_reapet;
        string int_IdolNum;
        int Idol_GroupNum;

        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
        var NumofGroups = manage_company.NumOfGroups; // 그룹수
        for (
            Idol_GroupNum = 0;
            Idol_GroupNum < NumofGroups;
            Idol_GroupNum++
        )
        {
            int NumofIdol_ = PlayerPrefs.GetInt("NumofIdols_" + Idol_GroupNum);

            for (
                int_Matrix = 0;
                int_Matrix < NumofIdol_;
                int_Matrix++
            )
            {
                int_IdolNum = PlayerPrefs.GetString("Idol_Member_Numbers_" + Idol_GroupNum + "_" + int_Matrix);
                var int_Fcool = PlayerPrefs.GetString("Char_N_" + int_IdolNum + "_cool");  //쿨 
                var int_Fcute = PlayerPrefs.GetString("Char_N_" + int_IdolNum + "_cute");   //큐트 
                var int_Fpretty = PlayerPrefs.GetString("Char_N_" + int_IdolNum + "_pretty");  //프리티
                var int_Fsexy = PlayerPrefs.GetString("Char_N_" + int_IdolNum + "_sexy"); //섹시
                if (int.Parse(int_Fcool) <= 0)
                {
                    PlayerPrefs.SetString("Char_N_" + int_IdolNum + "_cool", "0");
                }

                if (int.Parse(int_Fcute) <= 0)
                {
                    PlayerPrefs.SetString("Char_N_" + int_IdolNum + "_cute", "0");
                }

                if (int.Parse(int_Fpretty) <= 0)
                {
                    PlayerPrefs.SetString("Char_N_" + int_IdolNum + "_pretty", "0");
                }

                if (int.Parse(int_Fsexy) <= 0)
                {
                    PlayerPrefs.SetString("Char_N_" + int_IdolNum + "_sexy", "0");
                }
            }
        }
    }
}
