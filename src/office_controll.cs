/*
 * Builds the office screen and moves the player's office up through tiers 0 to 5. Saved
 * PlayerPrefs values are first loaded into static fields: the tier, a level for each room and the
 * van level. The tier checks then compare shop and company levels against thresholds. Each step up
 * saves the new tier, resets the existing rooms' levels to 1 and raises shop levels by one. The
 * screen is then rebuilt under the background object: a background sprite, one prefab per unlocked
 * room, the van, a trophy button with mini trophies, and from tier 5 a manager and a cafeteria
 * button. SetNewOfficeRooms swaps out single rooms after a shop upgrade flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class office_controll : MonoBehaviour
{
    /// <summary>
    /// Its Image sprite is replaced for each tier in SetOfficeImage, and SetNewOfficeRooms searches
    /// its children for old room and teacher icon instances to remove.
    /// </summary>
    public GameObject backgroundImg;
    /// <summary>
    /// Current office tier. The branches in this class handle the values 0 to 5. It is static so
    /// other classes can read it, and it is loaded from the "Office_N" PlayerPrefs key, which reads
    /// as 0 when the key is missing.
    /// </summary>
    public static int Office_N;

    /// <summary>
    /// Its InvokeFindParent is called at the end of every SetBackground rebuild.
    /// </summary>
    private training_controll _training_controll;


    public GameObject[] Teacher_parent;

    #region 해금퍼센트 관련
    /// <summary>
    /// Each of these is a room's furniture level and becomes the last number in that room's prefab
    /// path. For example, Office_N 1 with Off_N 2 loads "Office/Prefab/p_room1/Off_1_2". Ven_N
    /// instead picks the van sprite.
    /// </summary>
    public static int Off_N;//main
    public static int Prac_N;//practice
    public static int Reco_N;//recoding
    public static int Vera_N; //vocalacademy
    public static int Act_N;//actingacademy
    public static int Write_N;//write
    public static int Comp_N;//compo
    public static int Ven_N;
    #endregion

    /// <summary>
    /// The fields ending in _r hold the loaded prefab asset. It serves only as a template whose
    /// local position and scale are copied onto the instance.
    /// </summary>
    private GameObject Off_obj_r;
    private GameObject Prac_obj_r;
    private GameObject Reco_obj_r;
    private GameObject Vera_obj_r;
    private GameObject Act_obj_r;
    private GameObject Write_obj_r;
    private GameObject Comp_obj_r;

    /// <summary>
    /// Instances of the current room prefabs. Off_obj is also searched later for its "trophy"
    /// child.
    /// </summary>
    private GameObject Off_obj;
    private GameObject Prac_obj;
    private GameObject Reco_obj;
    private GameObject Vera_obj;
    private GameObject Act_obj;
    private GameObject Write_obj;
    private GameObject Comp_obj;

    /// <summary>
    /// Found by name in Start. Every room instance and the lobby manager are parented here, and
    /// DestroyOffice clears all of its children.
    /// </summary>
    GameObject Furn_Parent;

    /// <summary>
    /// Used to re-place teachers, both after a full rebuild and after a single room upgrade.
    /// </summary>
    set_teacher _set_teacher;

    /// <summary>
    /// Its text is set from localized entry 1720 only when the tier is 5.
    /// </summary>
    public Text GotoCafe_t;
    public GameObject CafeteriaBtn_Obj;

    public GameObject weather_img;

    /// <summary>
    /// The cafeteria instance. CAFE_r is the prefab asset used for its scale.
    /// </summary>
    GameObject CAFE;
    GameObject CAFE_r;

    public static int new_of_int;//방올렸을때 새로운 방번호

    /// <summary>
    /// The van image. Its sprite follows Ven_N and its position follows the tier in SetVen.
    /// </summary>
    public GameObject Ven;

    /// <summary>
    /// The "trophy" child of the current office instance. Mini trophy prefabs are parented to it.
    /// </summary>
    GameObject Trophymini_P;

    /// <summary>
    /// True once a trophy button has been created. SetOffice skips creating another while it is
    /// set, and DestoryTrophyBtn clears it.
    /// </summary>
    bool trophy_b;
    /// <summary>
    /// The "trophy" anchor inside the current office instance. Its local x and y place the trophy
    /// button.
    /// </summary>
    GameObject posision_obj;

    /// <summary>
    /// The trophy button instance. Trophy_r is its prefab asset.
    /// </summary>
    GameObject Trophy;
    GameObject Trophy_r;

    /// <summary>
    /// Start order matters. The language index is read before the rebuild, because SetBackground
    /// may read localized text through setting_controll.lang_int. GetData must run before
    /// CheckOfficeLevel, which compares the loaded Office_N.
    /// </summary>
    private void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        trophy_b = false;
        _set_teacher = GetComponent<set_teacher>();
        _training_controll = GetComponent<training_controll>();
        Furn_Parent = GameObject.Find("backgroundImg");
        // When the tutorial counter is 0, every room level key is written as 1. GetData then loads
        // 1 instead of the missing-key default 0, so prefab paths end in _1.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            PlayerPrefs.SetInt("Write_N", 1);
            PlayerPrefs.SetInt("Comp_N", 1);
            PlayerPrefs.SetInt("Comp_N", 1);
            PlayerPrefs.SetInt("Ven_N", 1);
        }
        GetData();
        CheckOfficeLevel();

        DebugExtension.DebugLog("Office_N" + Office_N);
    }

    /// <summary>
    /// Cafeteria button handler. It plays the button sound, hides the whole office object and
    /// instantiates the cafeteria prefab under Office_Parent at the local origin with the prefab's
    /// own scale.
    /// </summary>
    public void Btn_Cafeteria()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        //레스토랑 키기
        Main_controll.OFFICE_OBj.SetActive(false);

        CAFE_r = (GameObject)Resources.Load("Prefab/CAFETERIA");
        CAFE = (GameObject)Instantiate(Resources.Load("Prefab/CAFETERIA"));
        CAFE.transform.SetParent(GameObject.Find("Office_Parent").transform);
        CAFE.transform.localPosition = new Vector3(0, 0, 0);
        CAFE.transform.localScale = CAFE_r.transform.localScale;
        // Making it the first sibling places it before the other children of Office_Parent in UI
        // draw order, so it is drawn behind them.
        CAFE.transform.SetAsFirstSibling();

        // The weather display is refreshed after the cafeteria is created.
        GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();

    }

    /// <summary>
    /// Copies the saved tier and room levels into the static fields. A missing key reads as 0. It
    /// is called again after every tier step, so the statics match the 1s just written.
    /// </summary>
    public void GetData()
    {
        Office_N = PlayerPrefs.GetInt("Office_N");
        Off_N = PlayerPrefs.GetInt("Off_N");
        Reco_N = PlayerPrefs.GetInt("Reco_N");
        Prac_N = PlayerPrefs.GetInt("Prac_N");
        Vera_N = PlayerPrefs.GetInt("Vera_N");
        Act_N = PlayerPrefs.GetInt("Act_N");
        Write_N = PlayerPrefs.GetInt("Write_N");
        Comp_N = PlayerPrefs.GetInt("Comp_N");
        Ven_N = PlayerPrefs.GetInt("Ven_N");
    }

    /// <summary>
    /// Checks each tier step in ascending order against the current Office_N, then always tears
    /// down and rebuilds the screen. A later block sees the tier raised by an earlier one, so one
    /// call can climb more than one tier. For example, with tier 0, office/dance/vocal at 25, enter
    /// at 12 and company at 25, the first block gives tier 1 and raises those three shops to 26.
    /// The second block then passes too (26≥20, 12≥10, 25≥20), giving tier 2.
    /// </summary>
    public void CheckOfficeLevel()
    {
        // Running training is stopped first, before the rooms it uses are destroyed and rebuilt.
        SetTraineeStop();

        // The company level is re-read from PlayerPrefs before the thresholds are compared.
        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");
        // Step 0 to 1 needs office, dance and vocal shops at 10 or more and company level 10 or
        // more.
        if (Office_N == 0 && shop_controll.officeS_lv >= 10 && shop_controll.danceS_lv >= 10 && shop_controll.vocalS_lv >= 10 && Company_controll.Company_Lv >= 10)
        {
            //보컬 해금
            PlayerPrefs.SetInt("Lock_vera", 1);
            // The new tier is saved. The levels of the rooms that existed at the old tier are
            // reset to 1, because prefab paths contain the tier, so each tier's room set starts at
            // level 1.
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);

            //사무실 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            // Each shop that took part in the check goes up by one, and the new values are saved
            // under their own keys.
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            //폴드아이돌 사무실값 동기화하기
            GetComponent<setIdolsinOffice>().GetArray();
            // Reloads the statics so Off_N, Reco_N and Prac_N hold the 1s just saved before the
            // rooms are rebuilt.
            GetData();
            // If these objects exist, their Animator is switched off so animation no longer drives
            // their transform. They are then moved to a fixed spot chosen for the new tier's
            // layout. Each tier block uses its own pair of positions.
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-1082f, -737f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(502f, -965f, 0);
            }
        }

        // Step 1 to 2 needs office, dance and vocal at 20 or more, enter shop at 10 or more and
        // company level 20 or more. It also resets Vera_N and raises the enter shop.
        if (Office_N == 1 && shop_controll.officeS_lv >= 20 && shop_controll.danceS_lv >= 20 && shop_controll.vocalS_lv >= 20 && shop_controll.enterS_lv >= 10 && Company_controll.Company_Lv >= 20)
        {
            // 액팅 해금
            PlayerPrefs.SetInt("Lock_act", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            //보컬 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-914f, -1152f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(334f, -763f, 0);
            }

        }

        // Step 2 to 3 adds the acting shop at 10 or more. Office, dance and vocal need 30, enter
        // needs 20 and company needs 30.
        if (Office_N == 2 && shop_controll.officeS_lv >= 30 && shop_controll.danceS_lv >= 30 && shop_controll.vocalS_lv >= 30 && shop_controll.enterS_lv >= 20 && shop_controll.actingS_lv >= 10 && Company_controll.Company_Lv >= 30)
        {
            //작사 해금
            PlayerPrefs.SetInt("Lock_write", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            //보컬 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(611f, -1105f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(335f, -895f, 0);
            }
        }

        // Step 3 to 4 adds the lyrics shop at 10 or more. The other thresholds rise again, and
        // company level must be 40 or more.
        if (Office_N == 3 && shop_controll.officeS_lv >= 40 && shop_controll.danceS_lv >= 40 && shop_controll.vocalS_lv >= 40 && shop_controll.enterS_lv >= 30 && shop_controll.actingS_lv >= 20 && shop_controll.lyrS_lv >= 10 && Company_controll.Company_Lv >= 40)
        {
            //작곡 해금
            PlayerPrefs.SetInt("Lock_comp", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            PlayerPrefs.SetInt("Write_N", 1);
            //보컬 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            shop_controll.lyrS_lv = shop_controll.lyrS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);
            PlayerPrefs.SetInt("lyrS_lv", shop_controll.lyrS_lv);
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-237f, -811f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(-83f, -1096f, 0);
            }
        }

        // up_step is loaded with default 0 just before the last step, which requires it to equal
        // 4.
        CITY_controll.up_step = PlayerPrefs.GetInt("up_step", 0);
        // Step 4 to 5 needs the composing shop at 10 or more as well, plus the city step. It
        // writes no Lock_ key and resets Comp_N together with the other room levels.
        if (Office_N == 4 && shop_controll.officeS_lv >= 50 && shop_controll.danceS_lv >= 50 && shop_controll.vocalS_lv >= 50 && shop_controll.enterS_lv >= 40 && shop_controll.actingS_lv >= 30 && shop_controll.lyrS_lv >= 20 && shop_controll.comS_lv >= 10 && Company_controll.Company_Lv >= 40 & CITY_controll.up_step == 4)
        {
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            PlayerPrefs.SetInt("Write_N", 1);
            PlayerPrefs.SetInt("Comp_N", 1);
            //사무실 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            shop_controll.lyrS_lv = shop_controll.lyrS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);
            PlayerPrefs.SetInt("lyrS_lv", shop_controll.lyrS_lv);
            PlayerPrefs.SetInt("comS_lv", shop_controll.comS_lv);
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-237f, -811f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(-83f, -1096f, 0);
            }
        }
        // Runs even when no tier changed, so each call also rebuilds the office display from the
        // saved room levels.
        DestoryTrophyBtn();
        DestroyOffice();
        SetBackground();


    }

    /// <summary>
    /// Same tier checks and thresholds as CheckOfficeLevel. Here the teardown and rebuild run only
    /// inside a block that fires, so if no tier changes the rooms already on screen are left alone.
    /// If several steps chain in one call, the rebuild runs once after each step.
    /// </summary>
    public void CheckOfficeLevel_From_Movenotifi()
    {
        SetTraineeStop();

        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");
        // Step 0 to 1, same conditions as in CheckOfficeLevel.
        if (Office_N == 0 && shop_controll.officeS_lv >= 10 && shop_controll.danceS_lv >= 10 && shop_controll.vocalS_lv >= 10 && Company_controll.Company_Lv >= 10)
        {
            //보컬 해금
            PlayerPrefs.SetInt("Lock_vera", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);

            //사무실 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            //폴드아이돌 사무실값 동기화하기
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-1082f, -737f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(502f, -965f, 0);
            }

            // Rebuilds right after this step, before the next tier's check.
            DestoryTrophyBtn();
            DestroyOffice();
            SetBackground();
        }

        // Step 1 to 2, same conditions as in CheckOfficeLevel.
        if (Office_N == 1 && shop_controll.officeS_lv >= 20 && shop_controll.danceS_lv >= 20 && shop_controll.vocalS_lv >= 20 && shop_controll.enterS_lv >= 10 && Company_controll.Company_Lv >= 20)
        {
            // 액팅 해금
            PlayerPrefs.SetInt("Lock_act", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            //보컬 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-914f, -1152f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(334f, -763f, 0);
            }

            DestoryTrophyBtn();
            DestroyOffice();
            SetBackground();
        }

        // Step 2 to 3, same conditions as in CheckOfficeLevel.
        if (Office_N == 2 && shop_controll.officeS_lv >= 30 && shop_controll.danceS_lv >= 30 && shop_controll.vocalS_lv >= 30 && shop_controll.enterS_lv >= 20 && shop_controll.actingS_lv >= 10 && Company_controll.Company_Lv >= 30)
        {
            //작사 해금
            PlayerPrefs.SetInt("Lock_write", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            //보컬 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(611f, -1105f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(335f, -895f, 0);
            }

            DestoryTrophyBtn();
            DestroyOffice();
            SetBackground();
        }

        // Step 3 to 4, same conditions as in CheckOfficeLevel.
        if (Office_N == 3 && shop_controll.officeS_lv >= 40 && shop_controll.danceS_lv >= 40 && shop_controll.vocalS_lv >= 40 && shop_controll.enterS_lv >= 30 && shop_controll.actingS_lv >= 20 && shop_controll.lyrS_lv >= 10 && Company_controll.Company_Lv >= 40)
        {
            //작곡 해금
            PlayerPrefs.SetInt("Lock_comp", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            PlayerPrefs.SetInt("Write_N", 1);
            //보컬 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            shop_controll.lyrS_lv = shop_controll.lyrS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);
            PlayerPrefs.SetInt("lyrS_lv", shop_controll.lyrS_lv);
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-237f, -811f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(-83f, -1096f, 0);
            }

            DestoryTrophyBtn();
            DestroyOffice();
            SetBackground();
        }

        CITY_controll.up_step = PlayerPrefs.GetInt("up_step", 0);
        // Step 4 to 5, which also requires up_step to equal 4.
        if (Office_N == 4 && shop_controll.officeS_lv >= 50 && shop_controll.danceS_lv >= 50 && shop_controll.vocalS_lv >= 50 && shop_controll.enterS_lv >= 40 && shop_controll.actingS_lv >= 30 && shop_controll.lyrS_lv >= 20 && shop_controll.comS_lv >= 10 && Company_controll.Company_Lv >= 40 && CITY_controll.up_step == 4)
        {
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            PlayerPrefs.SetInt("Write_N", 1);
            PlayerPrefs.SetInt("Comp_N", 1);
            //사무실 상점 해금
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            shop_controll.lyrS_lv = shop_controll.lyrS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);
            PlayerPrefs.SetInt("lyrS_lv", shop_controll.lyrS_lv);
            PlayerPrefs.SetInt("comS_lv", shop_controll.comS_lv);
            GetComponent<setIdolsinOffice>().GetArray();
            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-237f, -811f, 0);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(-83f, -1096f, 0);
            }

            DestoryTrophyBtn();
            DestroyOffice();
            SetBackground();
        }

    }

    /// <summary>
    /// Handles each training type whose button flag is set. It raises the matching IdolGroup
    /// force-quit flag before calling the matching ForceQuit method on the training_controll of the
    /// office object, so the method runs with the flag already set.
    /// </summary>
    public void SetTraineeStop()
    {
        if (Train_Btn.Prac_Btn_b)
        {
            IdolGroup.ForceQuit_Prac = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Prac();
        }
        if (Train_Btn.Reco_Btn_b)
        {
            IdolGroup.ForceQuit_Reco = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Reco();
        }
        if (Train_Btn.Vera_Btn_b)
        {
            IdolGroup.ForceQuit_Vera = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Vera();
        }
        if (Train_Btn.Act_Btn_b)
        {
            IdolGroup.ForceQuit_Act = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Act();
        }
        if (Train_Btn.Write_Btn_b)
        {
            IdolGroup.ForceQuit_Lyric = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Lyric();
        }
        if (Train_Btn.Comp_Btn_b)
        {
            IdolGroup.ForceQuit_Comp = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Comp();
        }

        // If the effect sound object exists, its clip is cleared so no training sound is left
        // assigned.
        if (GameObject.Find("Effect_sound"))
        {
            GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        }
    }
    /// <summary>
    /// Removes the trophy button container by its name and clears trophy_b, so the next SetOffice
    /// creates a fresh button.
    /// </summary>
    public void DestoryTrophyBtn()
    {
        Destroy(GameObject.Find("Trophy_parent"));
        trophy_b = false;
    }

    /// <summary>
    /// Destroys every child of Furn_Parent: all room instances and the lobby manager.
    /// </summary>
    public void DestroyOffice()
    {
        foreach (Transform F_img in Furn_Parent.transform)
        {
            // Unity's Destroy only takes effect at the end of the frame, so the loop can keep
            // iterating over the children while they are still present.
            if (F_img != null)
                Destroy(F_img.gameObject);
        }
    }

    /// <summary>
    /// The sprite path ends in the tier, for example tier 2 loads "Office/Images/office_bg_2". The
    /// value read from PlayerPrefs is then replaced by Office_N, saved back and passed on through
    /// Achieve_Office.
    /// </summary>
    public void SetOfficeImage()
    {
        backgroundImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Office/Images/office_bg_" + Office_N);

        GPGS_controll.GPGS_Achieve_8 = PlayerPrefs.GetInt("GPGS_Achieve_8", 0);
        GPGS_controll.GPGS_Achieve_8 = Office_N;
        PlayerPrefs.SetInt("GPGS_Achieve_8", GPGS_controll.GPGS_Achieve_8);
        GPGS_controll.Achieve_Office();
    }

    /// <summary>
    /// Sets the background, then instantiates rooms cumulatively. Tier 0 gets office, practice and
    /// recording. Tiers 1, 2 and 3 each add one room: vocal, acting, writing. Tier 4 and above get
    /// all seven.
    /// </summary>
    public void SetBackground()
    {
        SetOfficeImage();

        Debug.Log("咖啡管按钮" + Office_N);
        if (Office_N == 0)
        {
            SetOffice();
            SetPrac();
            SetReco();
        }
        if (Office_N == 1)
        {
            SetOffice();
            SetPrac();
            SetReco();
            SetVera();
        }
        if (Office_N == 2)
        {
            SetOffice();
            SetPrac();
            SetReco();
            SetVera();
            SetAct();
        }
        if (Office_N == 3)
        {
            SetOffice();
            SetPrac();
            SetReco();
            SetVera();
            SetAct();
            SetWrite();
        }
        if (Office_N >= 4)
        {
            SetOffice();
            SetPrac();
            SetReco();
            SetVera();
            SetAct();
            SetWrite();
            SetComp();
        }
        // Only tier 5 adds the lobby manager under Furn_Parent at a fixed spot and shows the
        // cafeteria button with localized text. Any other tier hides the button.
        if (Office_N == 5)//방5칸 전부 해금될시 해금될 커피매니저.
        {
            Debug.Log("咖啡管按钮");
            GameObject MANAGER_INST;
            GameObject MANAGER_r = (GameObject)Resources.Load("Prefab/Manager_lobby");
            MANAGER_INST = (GameObject)Instantiate(Resources.Load("Prefab/Manager_lobby"));
            MANAGER_INST.name = "Manager_lobby";
            MANAGER_INST.transform.SetParent(Furn_Parent.transform);
            MANAGER_INST.transform.localPosition = new Vector3(-248f, 589f, 0);
            MANAGER_INST.transform.localScale = MANAGER_r.transform.localScale;
            GotoCafe_t.text = string.Format("{0}", text_controll.data[1720][setting_controll.lang_int]);
            CafeteriaBtn_Obj.SetActive(true);
        }
        else
        {
            CafeteriaBtn_Obj.SetActive(false);
        }

        // Invoke calls SetTeacher by its string name after 0.5 seconds, so renaming that method
        // would silently stop teachers from being placed.
        Invoke("SetTeacher", 0.5f);
        _training_controll.InvokeFindParent();

    }

    /// <summary>
    /// Shows the van with the sprite "Ven/vancar_" plus Ven_N. SetNativeSize resizes the image to
    /// the sprite's own pixel size. A position is then chosen for tiers 0 to 4, and at tier 5 the
    /// van is hidden. SetOffice calls this, so the van is refreshed whenever the office room is
    /// rebuilt.
    /// </summary>
    public void SetVen()
    {
        Ven.SetActive(true);
        Ven.GetComponent<Image>().sprite = Resources.Load<Sprite>("Ven/vancar_" + Ven_N);
        Ven.GetComponent<Image>().SetNativeSize();
        if (Office_N == 0)
        {
            Ven.transform.localPosition = new Vector3(369f, -1089f, 0);
        }
        if (Office_N == 1)
        {
            Ven.transform.localPosition = new Vector3(-490f, -1127f, 0);
        }
        if (Office_N == 2)
        {
            Ven.transform.localPosition = new Vector3(-177f, -1222f, 0);
        }
        if (Office_N == 3)
        {
            Ven.transform.localPosition = new Vector3(-970f, -1342f, 0);
        }
        if (Office_N == 4)
        {
            Ven.transform.localPosition = new Vector3(-984f, -1184f, 0);
        }
        if (Office_N == 5)
        {
            Ven.SetActive(false);
        }
    }

    /// <summary>
    /// Delayed target of the Invoke in SetBackground. It lets set_teacher find its parent objects
    /// again.
    /// </summary>
    public void SetTeacher()
    {
        _set_teacher.Find_Parent();
    }

    /// <summary>
    /// Loads the office room prefab for the current tier and level. For example, tier 3 with Off_N
    /// 2 loads "Office/Prefab/p_room3/Off_3_2". The template's local position and scale are copied
    /// after SetParent, which otherwise keeps the world position and changes the local values.
    /// </summary>
    public void SetOffice()
    {
        Off_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/Off_" + Office_N + "_" + Off_N);
        Off_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/Off_" + Office_N + "_" + Off_N));
        Off_obj.transform.SetParent(Furn_Parent.transform);
        Off_obj.transform.localPosition = Off_obj_r.transform.localPosition;
        Off_obj.transform.localScale = Off_obj_r.transform.localScale;
        SetVen();


        //다른 방에서 돌아왔을때 트로피 버튼 생성 코드
        posision_obj = GameObject.Find("Off_" + Office_N + "_" + Off_N + "(Clone)/trophy");

        // The anchor was looked up by path, for example "Off_3_2(Clone)/trophy". The button is
        // built only if none exists yet. Mini trophies follow when at least one trophy is saved.
        if (!trophy_b)
        {
            SetTrophyBtn();
        }
        //룸레벨에 따른 트로피창 아래에 쌓인 트로피창으로 보여주기

        Trophy_controll.NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);
        if (Trophy_controll.NumofTrophy > 0)//획득한 트로피가 1개 이상일시 
        {
            SetTrophy();

        }

    }

    /// <summary>
    /// Finds the first direct child named "trophy" of the current office instance and destroys all
    /// of its children. If there is no such child, Trophymini_P keeps whatever it held before.
    /// </summary>
    public void deleteMiniTrophy()
    {
        Trophy_controll.NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);

        foreach (Transform o in Off_obj.transform)
        {
            if (o.name == "trophy")
            {
                Trophymini_P = o.gameObject;
                break;
            }
        }

        foreach (Transform child in Trophymini_P.transform)
        {
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Clears the mini trophies already shown, refreshes Trophy_controll's array, then creates at
    /// most three minis in a row at x = -124, 0 and 124.
    /// </summary>
    public void SetTrophy()
    {
        Trophy_controll.NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);

        if (Trophy_controll.NumofTrophy > 0)//다른 방에서 돌아왔을때 이미 트로피 생성되어 있는 경우, 소환된 트로피를 모두 제거
        {
            foreach (Transform o in Off_obj.transform)
            {
                if (o.name == "trophy")
                {
                    Trophymini_P = o.gameObject;
                    break;
                }
            }

            foreach (Transform child in Trophymini_P.transform)
            {
                Destroy(child.gameObject);
            }
        }

        Trophy_controll.TrophyArray();

        GameObject Trophyparent_r;
        GameObject Trophyparent;

        for (int g = 0; g < Trophy_controll.NumofTrophy; g++)
        {
            if (g < 3)
            {
                Trophyparent_r = (GameObject)Resources.Load("Prefab/Trophy_mini");
                Trophyparent = (GameObject)Instantiate(Resources.Load("Prefab/Trophy_mini"));
                // Names count down from the newest trophy. With NumofTrophy 5 the three minis are
                // named trophymini/4, trophymini/3 and trophymini/2.
                Trophyparent.name = "trophymini/" + (Trophy_controll.NumofTrophy - g - 1);
                Trophyparent.transform.SetParent(Trophymini_P.transform);
                Trophyparent.transform.localScale = Trophyparent_r.transform.localScale;
                Trophyparent.transform.localPosition = new Vector3(-124f + (g * 124f), 0f, 0f);
            }
            else return;
        }
    }

    /// <summary>
    /// Runs only while Office_List exists. It needs posision_obj, which SetOffice looks up right
    /// before calling this.
    /// </summary>
    public void SetTrophyBtn()
    {
        if (GameObject.Find("Office_List"))
        {
            GameObject Parent, Parent_r;

            //생성 파트
            Parent_r = (GameObject)Resources.Load("Character/Teachers/TeacherImg_parent");
            Parent = (GameObject)Instantiate(Resources.Load("Character/Teachers/TeacherImg_parent"));
            // The container is named so DestoryTrophyBtn can find and destroy it by name. It sits
            // under Office_List at the anchor's local x and y.
            Parent.name = "Trophy_parent";
            Parent.transform.SetParent(GameObject.Find("Office_List").transform);
            Parent.transform.localPosition = new Vector3(posision_obj.transform.localPosition.x, posision_obj.transform.localPosition.y, 0);
            Parent.transform.localScale = Parent_r.transform.localScale;


            Trophy_r = (GameObject)Resources.Load("Office/Prefab/Trophy_btn");
            Trophy = (GameObject)Instantiate(Resources.Load("Office/Prefab/Trophy_btn"));
            Trophy.transform.SetParent(Parent.transform);
            Trophy.transform.localPosition = Trophy_r.transform.localPosition;
            Trophy.transform.localScale = Trophy_r.transform.localScale;
            trophy_b = true;
        }
    }

    /// <summary>
    /// Same load, parent and copy pattern as SetOffice, using the practice room level.
    /// </summary>
    public void SetPrac()
    {
        Prac_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/Prac_" + Office_N + "_" + Prac_N);
        Prac_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/Prac_" + Office_N + "_" + Prac_N));
        Prac_obj.transform.SetParent(Furn_Parent.transform);
        Prac_obj.transform.localPosition = Prac_obj_r.transform.localPosition;
        Prac_obj.transform.localScale = Prac_obj_r.transform.localScale;
    }

    /// <summary>
    /// Same pattern, using the recording room level.
    /// </summary>
    public void SetReco()
    {
        Reco_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/Reco_" + Office_N + "_" + Reco_N);
        Reco_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/Reco_" + Office_N + "_" + Reco_N));
        Reco_obj.transform.SetParent(Furn_Parent.transform);
        Reco_obj.transform.localPosition = Reco_obj_r.transform.localPosition;
        Reco_obj.transform.localScale = Reco_obj_r.transform.localScale;
    }

    /// <summary>
    /// Same pattern, using the vocal room level.
    /// </summary>
    public void SetVera()
    {
        Vera_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/Vera_" + Office_N + "_" + Vera_N);
        Vera_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/Vera_" + Office_N + "_" + Vera_N));
        Vera_obj.transform.SetParent(Furn_Parent.transform);
        Vera_obj.transform.localPosition = Vera_obj_r.transform.localPosition;
        Vera_obj.transform.localScale = Vera_obj_r.transform.localScale;
    }

    /// <summary>
    /// Same pattern, with the lowercase prefix "act_". SetNewOfficeRooms matches that exact prefix
    /// when removing old instances.
    /// </summary>
    public void SetAct()
    {
        Act_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/act_" + Office_N + "_" + Act_N);
        Act_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/act_" + Office_N + "_" + Act_N));
        Act_obj.transform.SetParent(Furn_Parent.transform);
        Act_obj.transform.localPosition = Act_obj_r.transform.localPosition;
        Act_obj.transform.localScale = Act_obj_r.transform.localScale;
    }

    /// <summary>
    /// Same pattern, with the lowercase prefix "write_".
    /// </summary>
    public void SetWrite()
    {
        Write_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/write_" + Office_N + "_" + Write_N);
        Write_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/write_" + Office_N + "_" + Write_N));
        Write_obj.transform.SetParent(Furn_Parent.transform);
        Write_obj.transform.localPosition = Write_obj_r.transform.localPosition;
        Write_obj.transform.localScale = Write_obj_r.transform.localScale;
    }

    /// <summary>
    /// Same pattern, with the lowercase prefix "comp_".
    /// </summary>
    public void SetComp()
    {
        Comp_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/comp_" + Office_N + "_" + Comp_N);
        Comp_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/comp_" + Office_N + "_" + Comp_N));
        Comp_obj.transform.SetParent(Furn_Parent.transform);
        Comp_obj.transform.localPosition = Comp_obj_r.transform.localPosition;
        Comp_obj.transform.localScale = Comp_obj_r.transform.localScale;

    }
    //연습실UI 추가시 이미지 크기 확장
    public GameObject scroll_list;
    /// <summary>
    /// Sizes the office scroll area depending on the banner ad. If the ad-removal buff is 0 and the
    /// banner is not hidden, a fixed smaller height is used. Otherwise, while the office instance
    /// exists, the area is made taller and Office_List is moved to a fixed y.
    /// </summary>
    public void office_scroll_check()
    {
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())//배너광고 제거 버프구입
        {
            scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, 2512.3f);
        }
        else
        {
            if (GameObject.Find("OFFICE(Clone)"))
            {
                // On iPhone X, the height grows by 20 percent and the area moves down by half the
                // growth. For example, 2500 becomes 3000 and moves down 250; with a centered
                // pivot, the top edge stays in place.
                if (ExternalManager.IsIphoneX())
                {
                    float Height = scroll_list.GetComponent<RectTransform>().sizeDelta.y;
                    scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, Height * 1.2f);
                    scroll_list.GetComponent<RectTransform>().localPosition -= new Vector3(0, (Height * 0.2f) / 2f, 0);

                }
                else
                {
                    scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, 2861.7f);
                }
                GameObject.Find("Office_List").GetComponent<Transform>().localPosition = new Vector3(0, 1682.4f, 0);
            }
        }
    }
    /// <summary>
    /// For each room whose upgrade flag is set, it instantiates that room at its current level and
    /// then removes older instances of the same room from backgroundImg's children. The names are
    /// split at '_' to get a prefix. Every same-prefix instance whose full name differs from the
    /// new one is destroyed. For example, with tier 2 and Prac_N 3, "Prac_2_3(Clone)" is kept and
    /// "Prac_2_2(Clone)" is destroyed.
    /// </summary>
    public void SetNewOfficeRooms()
    {
        DebugExtension.DebugLog("]]]]" + shop_controll.OfficeUpgrade_prac_b);
        if (shop_controll.OfficeUpgrade_offi_b)
        {
            // Clearing the trophy button first resets trophy_b, so SetOffice builds a new button
            // anchored in the new office instance.
            DestoryTrophyBtn();
            SetOffice();
            foreach (Transform F_img in backgroundImg.transform)
            {
                string[] chekcer = F_img.name.Split('_');
                if (chekcer[0] == "Off")
                {
                    if (F_img.name != "Off_" + Office_N + "_" + Off_N + "(Clone)")
                    {
                        Destroy(F_img.gameObject);
                    }
                }
            }
        }

        if (shop_controll.OfficeUpgrade_prac_b)
        {
            // The teacher is placed again for the new practice room. Old teacher icons for the
            // practice room are removed in the scan below.
            SetPrac();
            _set_teacher.Instan_Prac_T_Invoke();
            foreach (Transform F_img in backgroundImg.transform)
            {
                DebugExtension.DebugLog("PRAC");
                string[] chekcer = F_img.name.Split('_');
                if (chekcer[0] == "Prac")
                {
                    if (F_img.name != "Prac_" + Office_N + "_" + Prac_N + "(Clone)")
                    {
                        Destroy(F_img.gameObject);
                    }
                }
                // The teacher icon's third name part must equal the room key. A name starting with
                // TeacherIconImg must therefore have at least three '_' separated parts, since
                // index 2 is read.
                if (chekcer[0] == "TeacherIconImg" && chekcer[2] == "Prac")
                {
                    Destroy(F_img.gameObject);
                }
            }
        }

        if (shop_controll.OfficeUpgrade_vocal_b)
        {
            // Recording room, handled the same way as the practice room.
            SetReco();
            _set_teacher.Instan_Reco_T_Invoke();
            foreach (Transform F_img in backgroundImg.transform)
            {
                DebugExtension.DebugLog("RECO");
                string[] chekcer = F_img.name.Split('_');
                if (chekcer[0] == "Reco")
                {
                    if (F_img.name != "Reco_" + Office_N + "_" + Reco_N + "(Clone)")
                    {
                        Destroy(F_img.gameObject);
                    }
                }
                if (chekcer[0] == "TeacherIconImg" && chekcer[2] == "Reco")
                {
                    {
                        Destroy(F_img.gameObject);
                    }
                }
            }
        }

        if (shop_controll.OfficeUpgrade_vera_b)
        {
            // Vocal room, same replacement and icon removal.
            SetVera();
            _set_teacher.Instan_Vera_T_Invoke();
            foreach (Transform F_img in backgroundImg.transform)
            {
                DebugExtension.DebugLog("VERA");
                string[] chekcer = F_img.name.Split('_');
                if (chekcer[0] == "Vera")
                {
                    if (F_img.name != "Vera_" + Office_N + "_" + Vera_N + "(Clone)")
                    {
                        Destroy(F_img.gameObject);
                    }
                }
                if (chekcer[0] == "TeacherIconImg" && chekcer[2] == "Vera")
                {
                    {
                        Destroy(F_img.gameObject);
                    }
                }
            }
        }

        if (shop_controll.OfficeUpgrade_act_b)
        {
            // Acting room. The name prefix and the icon key are the lowercase "act".
            SetAct();
            _set_teacher.Instan_Act_T_Invoke();
            foreach (Transform F_img in backgroundImg.transform)
            {

                string[] chekcer = F_img.name.Split('_');
                if (chekcer[0] == "act")
                {
                    if (F_img.name != "act_" + Office_N + "_" + Act_N + "(Clone)")
                    {
                        Destroy(F_img.gameObject);
                    }
                }
                if (chekcer[0] == "TeacherIconImg" && chekcer[2] == "act")
                {
                    {
                        Destroy(F_img.gameObject);
                    }
                }
            }
        }

        if (shop_controll.OfficeUpgrade_write_b)
        {
            // Writing room. The name prefix and the icon key are the lowercase "write".
            SetWrite();
            _set_teacher.Instan_Write_T_Invoke();
            foreach (Transform F_img in backgroundImg.transform)
            {

                string[] chekcer = F_img.name.Split('_');
                if (chekcer[0] == "write")
                {
                    if (F_img.name != "write_" + Office_N + "_" + Write_N + "(Clone)")
                    {
                        Destroy(F_img.gameObject);
                    }
                }
                if (chekcer[0] == "TeacherIconImg" && chekcer[2] == "write")
                {
                    {
                        Destroy(F_img.gameObject);
                    }
                }
            }
        }

        if (shop_controll.OfficeUpgrade_comp_b)
        {
            // Composing room. The name prefix and the icon key are the lowercase "comp".
            SetComp();
            _set_teacher.Instan_Comp_T_Invoke();
            foreach (Transform F_img in backgroundImg.transform)
            {
                string[] chekcer = F_img.name.Split('_');
                if (chekcer[0] == "comp")
                {
                    if (F_img.name != "comp_" + Office_N + "_" + Comp_N + "(Clone)")
                    {
                        Destroy(F_img.gameObject);
                    }
                }
                if (chekcer[0] == "TeacherIconImg" && chekcer[2] == "comp")
                {
                    {
                        Destroy(F_img.gameObject);
                    }
                }
            }
        }
    }
}
