/*
 * Runs the shop screen. On Start it loads saved progress from PlayerPrefs into static fields that
 * other classes read, finds the office, main panel and idol-scene components it needs, and
 * refreshes each shop tab: food, job offers, buffs, real property and prices. The BUFF_ values,
 * the teacher and staff levels and the OfficeUpgrade flags are shared statics, so the order of the
 * load steps in Start decides what the rest of the game sees. SetPriceText turns a price based on
 * the company level into unit-grouped text on two number scales. StartFromCashshop reruns the
 * refresh with references that Start cached, and the tab handlers swap button sprites and panels.
 * Purchase restore and the in-app info popups go through InApp_controller and one shared popup
 * window.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;   //인앱을 사용하기 위해 임포트
using UnityEngine.SceneManagement;

public partial class shop_controll : MonoBehaviour {
    public GameObject[] buff_btn = new GameObject[6];
    public GameObject buff_notice;
    public Button starter1Button;
    public Button starter2Button;
    public Button starter3Button;

    public Text starter1Text;
    public Text starter2Text;
    public Text starter3Text;

    /// <summary>
    /// Buff states shared across the game as statics. Start and StartFromCashshop reload BUFF_EXP
    /// through BUFF_AD from the PlayerPrefs key of the same name, and a key that was never saved
    /// loads as 0.
    /// </summary>
    public static int BUFF_EXP;
    public static int BUFF_PROFIT;
    public static int BUFF_SPEED;
    public static int BUFF_AUTO;
    public static int BUFF_HP;
    public static int BUFF_AD;
    public static int BUFF_VIDEO_AD;

    //스크롤세팅
    public ScrollRect[] Scrolls;

    //profit factor
    public GameObject _parent;
    public GameObject _child;
    public GameObject _child2;

    public GameObject btn_fancy;
    public GameObject btn_job;
    public GameObject btn_food;
    public GameObject btn_buff;
    public GameObject btn_real;
    public GameObject btn_furni;

    public GameObject panel_fancy;
    public GameObject panel_job;
    public GameObject panel_food;
    public GameObject panel_buff;
    public GameObject panel_real;
    public GameObject panel_furni;

    public Text[] concept_price_T = new Text[8];

    public Text vocalT_lv_text;
    public Text danceT_lv_text;
    public Text enterT_lv_text;
    public Text actingT_lv_text;
    public Text lyrT_lv_text;
    public Text comT_lv_text;
    public Text venT_lv_text;

    public static int vocalT_lv;
    public static int danceT_lv;
    public static int enterT_lv;
    public static int actingT_lv;
    public static int lyrT_lv;
    public static int comT_lv;
    public static int venT_lv;

    public Text vocalT_EXP_text;
    public Text danceT_EXP_text;
    public Text enterT_EXP_text;
    public Text actingT_EXP_text;
    public Text lyrT_EXP_text;
    public Text comT_EXP_text;
    public Text venT_EXP_text;

    public static int vocalT_EXP;
    public static int danceT_EXP;
    public static int enterT_EXP;
    public static int actingT_EXP;
    public static int lyrT_EXP;
    public static int comT_EXP;
    public static int venT_EXP;

    public string[] job_offer_money_text;
    public long[] job_offer_money;

    //job_offer live
    public Text[] job_offer_text_label;
    public GameObject[] job_offer_up_btn;
    public Image[] T_head;
    public Image[] T_clo;
    public GameObject[] job_offer_ani;
    public Image ven_img;

    public static int COOL_N;
    public static int CUTE_N;
    public static int PRETTY_N;
    public static int SEXY_N;
    public static int HP_N; //191210 생수 Count

    public Text COOL_T;
    public Text CUTE_T;
    public Text PRETTY_T;
    public Text SEXY_T;
    public Text HP_T;
    public Text HP2_T; //191210 생수음수 Count

    public static long COOL_price;
    public static long CUTE_price;
    public static long PRETTY_price;
    public static long SEXY_price;
    public static long HP_price;

    //beverage
    public static int beverage_lv;
    public static int beverage_lv_hp;
    public static long beverage_price;
    public long beverage_up_price;
    public static long pill_price;
    public static long pill_price_2;

    public Image bever_img;

    //food_shop
    public GameObject food_shop_panel;
    public Text food_shop_text;
    public Image food_shop_img;
    public GameObject[] UP_img;

    //communication 경험치
    public Text officeS_lv_text;
    public Text vocalS_lv_text;
    public Text danceS_lv_text;
    public Text enterS_lv_text;
    public Text actingS_lv_text;
    public Text lyrS_lv_text;
    public Text comS_lv_text;

    public static int officeS_lv;
    public static int vocalS_lv;
    public static int danceS_lv;
    public static int enterS_lv;
    public static int actingS_lv;
    public static int lyrS_lv;
    public static int comS_lv;

    public Text officeS_EXP_text;
    public Text vocalS_EXP_text;
    public Text danceS_EXP_text;
    public Text enterS_EXP_text;
    public Text actingS_EXP_text;
    public Text lyrS_EXP_text;
    public Text comS_EXP_text;

    public static int officeS_EXP;
    public static int vocalS_EXP;
    public static int danceS_EXP;
    public static int enterS_EXP;
    public static int actingS_EXP;
    public static int lyrS_EXP;
    public static int comS_EXP;



    //간혹 필요한 것들
    office_controll _office_controll;
    setIdolsinOffice _setIdolsinOffice;
    FancyShop _FancyShop;
    shop_text _shop_text;
    set_teacher _set_teacher;
    Main_controll _Main_controll;
    float fan_f;

    //현재 페이지 번호
    public static int panel_int;

    //결제창
    public Text Hair_Money;
    public Text Clo_Money;

    //상품구입
    public GameObject restore_btn;

    //인앱 전시창
    private int inapp_info_check = 0;
    public GameObject inapp_window;
    public Text inapp_info_text;

    //회사업그레이드
    long Price;
    public GameObject up_img;


    //헤어상품 1,2
    public static GameObject Product_1_Hair;
    public static GameObject Product_2_Hair;

    //의상상품 1,2
    public static GameObject Product_1_Clo; //시술화
    public static GameObject Product_2_Clo; //시술화

    /// <summary>
    /// Start sets this to true and btn_furniture_shop clears it after its first ProductAnimFalse
    /// call, so the product animations are stopped once per shop load and not on every furniture
    /// tab click.
    /// </summary>
    bool ProductCloAnim;

    //개별,생활가챠
    long Gatcha_Living;
    int Gatcha_Alone;

    //입력
    public Text gem_text;
    public int pop_up_check = 0;
    public GameObject gem_confirm_window;

    //베네수준 인식
    public static float ven_speed;
    //튜토리얼 확인용
    bool tutorial_vocal;

    public static int FoodType;
    public GameObject FoodImage;

    //127 특정 튜토
    public GameObject all_btn; //회사 수정건
    public GameObject[] btn_furni_up = new GameObject[9];
    public GameObject[] btn_furni_lock = new GameObject[9];

    public GameObject[] btn_ok = new GameObject[6];

    public GameObject Vera_lock;
    public GameObject Act_lock;
    public GameObject Write_lock;
    public GameObject Comp_lock;

    public GameObject Vera_T_lock;
    public GameObject Act_T_lock;
    public GameObject Write_T_lock;
    public GameObject Comp_T_lock;

    int Lock_vera;
    int Lock_act;
    int Lock_write;
    int Lock_comp;

    bool Tutorial_lobby;
    bool Tutorial_vocal;

    //업그레이드시 들어가는 에니메이션
    public Animator Office_ani;
    public Animator Vocal_ani;
    public Animator Dance_ani;
    public Animator Vera_ani;
    public Animator Act_ani;
    public Animator Lyric_ani;
    public Animator Comp_ani;

    //Bool 받아옴
    public static bool OfficeUpgrade_b;
    /// <summary>
    /// Start clears these upgrade flags only when Main_controll.OFFICE_OBj is active in the
    /// hierarchy, while StartFromCashshop clears them on every call.
    /// </summary>
    public static bool OfficeUpgrade_offi_b;
    public static bool OfficeUpgrade_prac_b;
    public static bool OfficeUpgrade_vocal_b;
    public static bool OfficeUpgrade_vera_b;
    public static bool OfficeUpgrade_act_b;
    public static bool OfficeUpgrade_write_b;
    public static bool OfficeUpgrade_comp_b;



    /// <summary>
    /// Sized arrays filled in the Inspector. The eight concept prices match the eight
    /// concept_price_T labels, and the nine furniture slots line up by index across furni_lv, the
    /// level, price and icon arrays and the up and lock button arrays.
    /// </summary>
    public long[] concept_price = new long[8];
    public int[] furni_lv = new int[9];
    public Text[] furni_lv_Text = new Text[9];
    public Text[] furni_n_Text = new Text[8];
    public Text[] furni_price_Text = new Text[9];
    public Image[] furni_icon = new Image[9];


    /// <summary>
    /// Hands purchase restore to the InApp_controller component on this same GameObject.
    /// </summary>
    public void restore_controll()
    {
        this.GetComponent<InApp_controller>().RestorePurchases();
    }

    public void info_window_ads()
    {
        // Each info_window_ method shows the shared popup and fills it from text_controll.data,
        // using its own row (1440 to 1444) and the current language key setting_controll.lang_int
        // as the column.
        inapp_window.SetActive(true);
        inapp_info_text.text = string.Format("{0}", text_controll.data[1440][setting_controll.lang_int]);

    }

    public void info_window_auto()
    {
        inapp_window.SetActive(true);
        inapp_info_text.text = string.Format("{0}", text_controll.data[1441][setting_controll.lang_int]);
    }

    public void info_window_speed()
    {
        inapp_window.SetActive(true);
        inapp_info_text.text = string.Format("{0}", text_controll.data[1442][setting_controll.lang_int]);
    }

    public void info_window_exp()
    {
        inapp_window.SetActive(true);
        inapp_info_text.text = string.Format("{0}", text_controll.data[1443][setting_controll.lang_int]);
    }

    public void info_window_income()
    {
        inapp_window.SetActive(true);
        inapp_info_text.text = string.Format("{0}", text_controll.data[1444][setting_controll.lang_int]);
    }

    public void info_window_exit()
    {
        // Only hides the popup. The text that the last info_window_ call set stays until the next
        // call overwrites it.
        inapp_window.SetActive(false);
    }

    public void Start()
    {
        // Both of these start hidden on every shop load.
        gem_confirm_window.SetActive(false);
        restore_btn.SetActive(false);

        // A starter flag is 1 once that pack is bought and defaults to 0. A bought pack gets the
        // localized "purchased" label, a disabled Button component and a grey image, so it can't
        // be pressed again on this screen.
        if(PlayerPrefs.GetInt("starter1", 0)==1)
        {
            starter1Text.text = LanguageNative.instance.GetText("purchased");
            starter1Button.enabled = false;
            starter1Button.GetComponent<Image>().color = Color.grey;
        }
        
        if (PlayerPrefs.GetInt("starter2", 0) == 1)
        {
            starter2Text.text = LanguageNative.instance.GetText("purchased");
            starter2Button.enabled = false;
            starter2Button.GetComponent<Image>().color = Color.grey;
        }
        
        if (PlayerPrefs.GetInt("starter3", 0) == 1)
        {
            starter3Text.text = LanguageNative.instance.GetText("purchased");
            starter3Button.enabled = false;
            starter3Button.GetComponent<Image>().color = Color.grey;
        }

        // Outside tutorial stage 0, the buff notice shows while at least one of the three starter
        // packs is unbought and hides once all three are bought. In stage 0 it keeps whatever
        // state the scene gave it. btn_furniture_shop repeats this same check.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (PlayerPrefs.GetInt("starter1", 0) == 0 ||
                                    PlayerPrefs.GetInt("starter2", 0) == 0 ||
                                    PlayerPrefs.GetInt("starter3", 0) == 0)
            {
                buff_notice.SetActive(true);
            }
            else
            {
                buff_notice.SetActive(false);
            }

        }

        Event_controller.NoEventTrue();

        // lang_int is a string key such as "1" or "6". It has to be loaded here, before
        // CustomProcess, the text refreshes and SetPriceText, because they branch on it or index
        // by it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        text_controll.CustomProcess();

        Main_controll.GameOBJ_name = this.gameObject.name;
        // GameObject.Find returns null when no object has that name, so this line needs the
        // BGM_cont object to exist in the scene.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().shop_song();

        //오픈 씬이 아니면 Bool 값 전부 False로 설정 - 트위터 체크용
        if (Main_controll.OFFICE_OBj.activeInHierarchy == true)
        {
            OfficeUpgrade_b = false;
            OfficeUpgrade_offi_b = false;
            OfficeUpgrade_prac_b = false;
            OfficeUpgrade_vocal_b = false;
            OfficeUpgrade_vera_b = false;
            OfficeUpgrade_act_b = false;
            OfficeUpgrade_write_b = false;
            OfficeUpgrade_comp_b = false;
        }


        //회사 업그레이드 가격 비례 확인용
        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");

        // The idol component comes from the office object when that is active. Otherwise it comes
        // from an idol home or cafeteria clone, and if both exist the cafeteria one wins because
        // it is assigned last. If neither exists the field stays null.
        if (Main_controll.OFFICE_OBj.activeInHierarchy == true)
        {
            _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        }
        else
        {
            if(GameObject.Find("IDOLHOME(Clone)"))
                _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
            if(GameObject.Find("CAFETERIA(Clone)"))
                _setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
        }

        // These references are cached once here. StartFromCashshop reuses _shop_text without
        // looking it up again, so it depends on Start having run first.
        _office_controll = Main_controll.OFFICE_OBj.GetComponent<office_controll>();
        _Main_controll = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        _shop_text = this.GetComponent<shop_text>();
        _set_teacher = Main_controll.OFFICE_OBj.GetComponent<set_teacher>();

        // _FancyShop is looked up only when the fancy panel is already active at load, so in any
        // other case the field stays unset.
        if (panel_fancy.activeSelf == true)
        {
            _FancyShop = GameObject.Find("FANCY_SHOP").GetComponent<FancyShop>();
        }

        playerpref_get_controll(); //세이브된 경험치 레벨 받아오기
        _shop_text.RealProperty_Up_Btn();

        setactive_controll();
        //레어성, 경험치, 판매수익 관리
        text_controll.G_text_controll();

        // Company_Lv, loaded just above with 0 for a missing key, and these buff values must be in
        // place before the tab refreshes and SetPriceText further down.
        BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
        BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
        BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO");
        BUFF_HP = PlayerPrefs.GetInt("BUFF_HP");
        BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        Debug.LogFormat("shop_controll.BUFF_AUTO == {0}", BUFF_AUTO);

        // In tutorial stage 0 every ScrollRect in Scrolls is turned off. Nothing in Start turns
        // them back on, so a later load outside stage 0 relies on the scene's own enabled state.
        if(Tutorial_controll.Tutorial_N == 0)
        {
            for (int i = 0; i < Scrolls.Length; i++)
            {
                Scrolls[i].enabled = false;
            }
        }

        ////////////////////////////////////////////////////////
        this.GetComponent<InApp_controller>().SetPriceText();

        food_shop_controll();

        job_offer_controll();

        buff_shop_controll();

        real_property_controll();

        // Arms the one-time product animation stop that btn_furniture_shop performs.
        ProductCloAnim = true;

        money_text();

        // Runs last among the refreshes because it reads Company_Lv and lang_int, which were
        // loaded earlier in Start.
        SetPriceText();

        //훈련중에 씬 튕길시 훈련중지
        if (Main_controll.OFFICE_OBj.activeInHierarchy == true)
        {
            SetTraineeStop();
        }


        // Scroll_Fancy is found by name each time and is toggled only if it exists. It is locked
        // in tutorial stage 0 and unlocked at any other stage, so leaving stage 0 re-enables it on
        // the next load.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            if (GameObject.Find("Scroll_Fancy"))
            {
                GameObject.Find("Scroll_Fancy").GetComponent<ScrollRect>().enabled = false;
            }
        }
        else
        {
            if (GameObject.Find("Scroll_Fancy"))
            {
                GameObject.Find("Scroll_Fancy").GetComponent<ScrollRect>().enabled = true;
            }
        }



    }

    /// <summary>
    /// The six training kinds are checked independently, so one call can stop several of them. For
    /// each running kind, the matching IdolGroup force-quit flag is set first, and then
    /// training_controll on the office object is told to quit. The office object must be present
    /// for this to work, which is why Start calls this only when the office is active.
    /// </summary>
    public void SetTraineeStop()
    {

        if (Train_Btn.Prac_Btn_b == true)
        {
            IdolGroup.ForceQuit_Prac = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Prac();
        }

        if (Train_Btn.Reco_Btn_b == true)
        {
            IdolGroup.ForceQuit_Reco = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Reco();
        }

        if (Train_Btn.Vera_Btn_b == true)
        {
            IdolGroup.ForceQuit_Vera = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Vera();
        }

        if (Train_Btn.Act_Btn_b == true)
        {
            IdolGroup.ForceQuit_Act = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Act();
        }

        if (Train_Btn.Write_Btn_b == true)
        {
            IdolGroup.ForceQuit_Lyric = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Lyric();
        }

        if (Train_Btn.Comp_Btn_b == true)
        {
            IdolGroup.ForceQuit_Comp = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Comp();
        }
        // Clears the clip of the Effect_sound AudioSource when that object exists, detaching
        // whatever effect was assigned to it.
        if (GameObject.Find("Effect_sound"))
        {
            GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        }

    }

    public void SetPriceText() //회사 레벨에 따른 에디터 가격
    {
        // Price is 50,000,000 per company level, capped at 5,000,000,000 from level 100 up. For
        // example, level 3 gives 150,000,000 and level 120 gives 5,000,000,000. Every result is a
        // multiple of 50,000,000, and that decides which formatting bands below can be reached.
        Price = Company_controll.Company_Lv * 50000000L;



        if (Company_controll.Company_Lv >= 100)
        {
            Price = 5000000000;
        }
        else
        {
            Price = Company_controll.Company_Lv * 50000000L;
        }



        ////////////////////////
        //숫자별 포멧팅

        //한국, 중국, 대만, 일본, 달러
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            // Inside this branch lang_int is reloaded from PlayerPrefs, so the unit words below
            // follow the saved setting even if the static was changed in memory.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

            //대만류는 한자 해결
            if (setting_controll.lang_int == "1")
            {
                // Each language key gets its own three unit words for 10^12, 10^8 and 10^4. Keys 4
                // and 5 share one set, while key 1 and key 6 each have their own.
                Money_controll.jo_s = "조";
                Money_controll.eok_s = "억";
                Money_controll.man_s = "만";
            }

            if (setting_controll.lang_int == "4" | setting_controll.lang_int == "5")
            {
                Money_controll.jo_s = "兆";
                Money_controll.eok_s = "亿";
                Money_controll.man_s = "万";
            }

            if (setting_controll.lang_int == "6")
            {
                Money_controll.jo_s = "兆";
                Money_controll.eok_s = "億";
                Money_controll.man_s = "萬";
            }


            //1조
            long price1 = Price % 1000000000000;
            //1억
            long price2 = Price % 100000000;
            //1만
            long price3 = Price % 10000;
            //1
            long price4 = Price % 1;

            //G가 1조 이상일 때,
            if (Price >= 1000000000000)
            {
                // price1, price2 and price3 are the remainders below 10^12, 10^8 and 10^4, and
                // price4 is Price % 1, which is always 0. Inside a band the ifs run in order and a
                // later match overwrites the earlier text, so trailing zero groups get dropped.
                // This band needs Price of at least 10^12, which the 5,000,000,000 cap never
                // reaches.
                if (price3 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", Price / 1000000000000, Money_controll.jo_s, price1 / 100000000, Money_controll.eok_s, price2 / 10000, Money_controll.man_s);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Price / 1000000000000, Money_controll.jo_s, price1 / 100000000, Money_controll.eok_s, price2 / 10000, Money_controll.man_s);
                }
                if (price2 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 1000000000000, Money_controll.jo_s, price1 / 100000000, Money_controll.eok_s);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 1000000000000, Money_controll.jo_s, price1 / 100000000, Money_controll.eok_s);


                }
                if (price1 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1}", Price / 1000000000000, Money_controll.jo_s);
                    Clo_Money.text = string.Format("{0:n0}{1}", Price / 1000000000000, Money_controll.jo_s);
                }
                if (price3 != 0 && price2 != 0 && price1 != 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Price / 1000000000000, Money_controll.jo_s, price1 / 100000000, Money_controll.eok_s, price2 / 10000, Money_controll.man_s, price3, price4);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Price / 1000000000000, Money_controll.jo_s, price1 / 100000000, Money_controll.eok_s, price2 / 10000, Money_controll.man_s, price3, price4);

                }
            }


            //G가 1억이상 1조 미만일 때,
            if (Price < 1000000000000 && Price >= 100000000)
            {
                // Example: level 3 gives 150,000,000. price3 is 0, so the text becomes "1" + eok_s
                // + " 5,000" + man_s. price2 is 50,000,000, not 0, so nothing overwrites it. At
                // level 2 (100,000,000) price2 is 0, and the text is trimmed to "1" + eok_s.
                if (price3 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 100000000, Money_controll.eok_s, price2 / 10000, Money_controll.man_s);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 100000000, Money_controll.eok_s, price2 / 10000, Money_controll.man_s);
                }
                if (price2 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1}", Price / 100000000, Money_controll.eok_s);
                    Clo_Money.text = string.Format("{0:n0}{1}", Price / 100000000, Money_controll.eok_s);

                }
                if (price3 != 0 && price2 != 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Price / 100000000, Money_controll.eok_s, price2 / 10000, Money_controll.man_s, price3, price4);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Price / 100000000, Money_controll.eok_s, price2 / 10000, Money_controll.man_s, price3, price4);

                }
            }

            //G가 1만 이상 1억 미만일 때,
            if (Price < 100000000 && Price >= 10000)
            {
                // Only level 1 (50,000,000) lands here. price3 is 0, so the text is "5,000" +
                // man_s. The else branch can't be reached because Price is always a multiple of
                // 10^4.
                if (price3 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1}", Price / 10000, Money_controll.man_s);
                    Clo_Money.text = string.Format("{0:n0}{1}", Price / 10000, Money_controll.man_s);

                }
                else
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 10000, Money_controll.man_s, price3, price4);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 10000, Money_controll.man_s, price3, price4);

                }
            }

            //G가 0이상 1만 미만일 때,
            if (Price >= 0 && Price < 10000)
            {
                // Level 0 gives Price 0, which ends up here and is written as plain digits
                // followed by the currency text.
                Hair_Money.text = string.Format("{0:n0}{1}", Price, text_controll.G_text);
                Clo_Money.text = string.Format("{0:n0}{1}", Price, text_controll.G_text);

            }
            // Appends text_controll.G_text to the unit text built above. A string argument ignores
            // the n0 format, so the text passes through unchanged.
            Hair_Money.text = string.Format("{0:n0}{1}", Hair_Money.text, text_controll.G_text);
            Clo_Money.text = string.Format("{0:n0}{1}", Clo_Money.text, text_controll.G_text);

        }

        //영어, 일본, 인도
        else
        {
            //10억
            long price1 = Price % 1000000000;
            //1백만
            long price2 = Price % 1000000;
            //1천
            long price3 = Price % 1000;
            //1
            long price4 = Price % 1;

            //G가 10억 이상일 때,
            if (Price >= 1000000000)
            {
                // This scale groups by thousands: remainders below 10^9, 10^6 and 10^3, with jo_s,
                // eok_s and man_s as the unit words for the three group sizes. This branch does
                // not assign those words, so it uses whatever Money_controll holds at the time.
                // Example: level 100 gives 5,000,000,000. It first gets three groups, then price2
                // == 0 cuts it to two, then price1 == 0 leaves "5" + jo_s.
                if (price3 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Price / 1000000000, Money_controll.jo_s, price1 / 1000000, Money_controll.eok_s, price2 / 1000, Money_controll.man_s);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Price / 1000000000, Money_controll.jo_s, price1 / 1000000, Money_controll.eok_s, price2 / 1000, Money_controll.man_s);

                }
                if (price2 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 1000000000, Money_controll.jo_s, price1 / 1000000, Money_controll.eok_s);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 1000000000, Money_controll.jo_s, price1 / 1000000, Money_controll.eok_s);

                }
                if (price1 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1}", Price / 1000000000, Money_controll.jo_s);
                    Clo_Money.text = string.Format("{0:n0}{1}", Price / 1000000000, Money_controll.jo_s);

                }
                if (price3 != 0 && price2 != 0 && price1 != 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Price / 1000000000, Money_controll.jo_s, price1 / 1000000, Money_controll.eok_s, price2 / 1000, Money_controll.man_s, price3, price4);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Price / 1000000000, Money_controll.jo_s, price1 / 1000000, Money_controll.eok_s, price2 / 1000, Money_controll.man_s, price3, price4);

                }
            }


            //G가 100만 이상 10억 미만일 때,
            if (Price < 1000000000 && Price >= 1000000)
            {
                // Example: level 3 gives 150,000,000. price3 is 0, giving "150" + eok_s + " 0" +
                // man_s. Then price2 is also 0, which overwrites it to "150" + eok_s. Level 1
                // gives "50" + eok_s the same way.
                if (price3 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 1000000, Money_controll.eok_s, price2 / 1000, Money_controll.man_s);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 1000000, Money_controll.eok_s, price2 / 1000, Money_controll.man_s);

                }
                if (price2 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1}", Price / 1000000, Money_controll.eok_s);
                    Clo_Money.text = string.Format("{0:n0}{1}", Price / 1000000, Money_controll.eok_s);

                }
                if (price3 != 0 && price2 != 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Price / 1000000, Money_controll.eok_s, price2 / 1000, Money_controll.man_s, price3, price4);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Price / 1000000, Money_controll.eok_s, price2 / 1000, Money_controll.man_s, price3, price4);

                }
            }

            //G가 1000 이상 100만 미만일 때,
            if (Price < 1000000 && Price >= 1000)
            {
                // This band and the one below it can be reached only by level 0 (Price 0), which
                // goes to the last band. Every nonzero Price is at least 50,000,000.
                if (price3 == 0)
                {
                    Hair_Money.text = string.Format("{0:n0}{1}", Price / 1000, Money_controll.man_s);
                    Clo_Money.text = string.Format("{0:n0}{1}", Price / 1000, Money_controll.man_s);

                }
                else
                {
                    Hair_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 1000, Money_controll.man_s, price3, price4);
                    Clo_Money.text = string.Format("{0:n0}{1} {2:n0}{3}", Price / 1000, Money_controll.man_s, price3, price4);

                }
            }

            //G가 0 이상 1000 미만일 때,
            if (Price >= 0 && Price < 1000)
            {
                Hair_Money.text = string.Format("{0:n0}{1}", Price, text_controll.G_text);
                Clo_Money.text = string.Format("{0:n0}{1}", Price, text_controll.G_text);

            }
            // As in the other branch, G_text is added to the finished unit text.
            Hair_Money.text = string.Format("{0:n0}{1}", Hair_Money.text, text_controll.G_text);
            Clo_Money.text = string.Format("{0:n0}{1}", Clo_Money.text, text_controll.G_text);

        }
    }


    /// <summary>
    /// Repeats Start's refresh steps using the references Start cached. It skips the object
    /// lookups, the starter button setup, SetPriceText and the scroll locking. Unlike Start, it
    /// clears every upgrade flag whether or not the office is active.
    /// </summary>
    public void StartFromCashshop()
    {
        //오픈 씬이 아니면 Bool 값 전부 False로 설정
        OfficeUpgrade_b = false;
        OfficeUpgrade_offi_b = false;
        OfficeUpgrade_prac_b = false;
        OfficeUpgrade_vocal_b = false;
        OfficeUpgrade_vera_b = false;
        OfficeUpgrade_act_b = false;
        OfficeUpgrade_write_b = false;
        OfficeUpgrade_comp_b = false;

        // The saved levels are loaded before the real-property button, visibility and tab
        // refreshes, in the same order Start uses.
        playerpref_get_controll(); //세이브된 경험치 레벨 받아오기
        _shop_text.RealProperty_Up_Btn();

        setactive_controll();
        //레어성, 경험치, 판매수익 관리
        text_controll.G_text_controll();

        BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
        BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
        BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO");
        BUFF_HP = PlayerPrefs.GetInt("BUFF_HP");
        BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");

        food_shop_controll();

        job_offer_controll();

        buff_shop_controll();

        real_property_controll();

        money_text();

    }

    ////////////////


    public void btn_furniture_shop()
    {
        // The click sound plays on every press, but the rest only runs outside tutorial stage 0.
        // During stage 0 this button opens nothing.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (PlayerPrefs.GetInt("starter1", 0) == 0 ||
                                    PlayerPrefs.GetInt("starter2", 0) == 0 ||
                                    PlayerPrefs.GetInt("starter3", 0) == 0)
            {
                buff_notice.SetActive(true);
            }
            else
            {
                buff_notice.SetActive(false);
            }

            // Refreshes the money display before the tab switches, using the same call Start
            // makes.
            money_text();

            //구매창 관련임 & & 원상복귀는 안해도될듯

            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            // The five other tab buttons get sprite _12 and the furniture tab gets _10, which sets
            // it apart. The sprites are loaded from Resources on every click.
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");

            // Product animations are stopped only on the first furniture tab open after Start,
            // because the flag stays false afterwards.
            if (ProductCloAnim == true)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }


            // Only the furniture panel stays active. furniture_controll runs after panel_furni has
            // been enabled.
            panel_fancy.SetActive(false);
            panel_job.SetActive(false);
            panel_food.SetActive(false);
            panel_buff.SetActive(false);
            panel_real.SetActive(false);
            panel_furni.SetActive(true);
            furniture_controll();


        }

    }
}
