/*
 * Food shop screen. On start it spawns one FoodshopMember card per member of the current group and
 * lays them out in a horizontal row. The player picks a card, which sets the static selection in
 * foodshopMember. OK_btn then applies the item chosen by shop_controll.FoodType to that idol's
 * PlayerPrefs data, charges Money_controll.living, closes the panel and shows a purchase notice.
 * Stat foods add to string-stored stats, the health food raises max HP, the pill adds passion up
 * to 100, and surgery lowers age by 10. Tutorial step 0 closes the panel through a separate path.
 */
using UnityEngine;

public class FoodShop_controll : MonoBehaviour
{
    private setIdolsinOffice _setIdolsinOffice;
    private int NumofIdols; // 아이돌 멤버 수
    private int instantN;
    private GameObject Idol_obj;
    private GameObject Idol_obj_r;
    private float Position_x;
    public GameObject Idol_Parent;
    private string cool;
    private string cute;
    private string pretty;
    private string sexy;
    private float HPmax;
    private float Passion; // 아이돌의 열정도
    private int result_cool;
    private int result_cute;
    private int result_pretty;
    private int result_sexy;
    private int number1 = 0;
    private bool canConvert = false;
    private GameObject ParentObj;
    public bool EatPill;

    // Start is called before the first frame update
    void Start()
    {
        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");
        _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        // The member count is keyed by the active group index. A count of 0, or no saved value,
        // spawns no cards.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        Instant();
    }

    public void Instant()
    {
        // 그룹의 현재 인원수만큼 FoodshopMember 생성
        for (instantN = 0; instantN < NumofIdols; instantN++)
        {
            // InstantIdolMembers takes its slot index from the instantN field rather than a
            // parameter, so it depends on this loop having set it.
            InstantIdolMembers();
        }
    }

    public void InstantIdolMembers()
    {
        // **Resources에서 Prefab 불러옴**
        Idol_obj_r = (GameObject) Resources.Load("Prefab/SHOP/FoodshopMember");
        // The prefab is loaded twice: once as an uninstantiated template whose scale is copied
        // below, and once as the live instance.
        Idol_obj = Instantiate(Resources.Load("Prefab/SHOP/FoodshopMember")) as GameObject;
        // The name has the form "FoodMember/<slot>/<idol number>". For example, slot 2 holding
        // idol 17 gives "FoodMember/2/17". foodshopMember splits the name on '/' and uses the
        // third part as the idol number in its PlayerPrefs keys.
        Idol_obj.name = "FoodMember/" + instantN + "/" + setIdolsinOffice.Idol_Numbers[instantN];

        // **Idol_Parent를 부모로 설정**
        Idol_obj.transform.SetParent(Idol_Parent.transform);

        Position_x = -1473f;

        // **Inproper Image를 방지하기 위해 scale 설정**
        Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
        // Cards are spaced 340 units apart starting at x = -1473. Slot 0 sits at -1473 and slot 3
        // at -453.
        Idol_obj.transform.localPosition = new Vector3(Position_x + 340 * instantN, 0, 0);
    }

    public void NOTIFICATION_foodshop() // 구매 완료 창
    {
        GameObject _child;
        GameObject _child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION_foodshop");

        // The prefab's local position and scale are copied after re-parenting because SetParent
        // keeps the world transform by default, which would otherwise change the local values.
        _child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION_foodshop"));
        _child.transform.SetParent(GameObject.Find("Main_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
        if (Tutorial_controll.Tutorial_N == 0)
        {
            // In tutorial step 0 the gray overlay is moved into the notice and made its first
            // sibling, so it draws behind the notice's own content.
            GameObject.Find("Gray_panel").transform.SetParent(_child.transform);
            GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
        }
    }


    public void OK_btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Nothing is bought unless a card is selected. The selection flag is cleared at the end
        // either way.
        if (foodshopMember.Selected)
        {
            number1 = 0;
            // Each FoodType is checked by its own if, and only the matching branch runs. Each
            // branch lowers Money_controll.living by that item's price and then calls G_controll.
            if (shop_controll.FoodType == 0)
            {
                cool = PlayerPrefs.GetString("Char_N_" + foodshopMember.FoodSelectedIdol_N + "_cool");
                Money_controll.living -= shop_controll.COOL_price;
                Money_controll.G_controll();
                // The stat is stored as a string, so it is parsed; when parsing fails, the literal
                // "0" or an unset/empty value resets the result, otherwise the previous result_cool
                // is written back.
                canConvert = int.TryParse(cool, out number1); // True면 숫자, False면 문자

                if (canConvert == false) // 문자인 경우
                {
                    if (cool == "0" || string.IsNullOrEmpty(cool)) // 0인 경우
                    {
                        result_cool = shop_controll.COOL_N;
                    }
                }
                else // 숫자인 경우
                {
                    // For example, a stored "12" with COOL_N = 5 saves "17" below.
                    result_cool = int.Parse(cool) + shop_controll.COOL_N;
                }

                PlayerPrefs.SetString("Char_N_" + foodshopMember.FoodSelectedIdol_N + "_cool", result_cool.ToString());

                // ExitBtn runs before the notice is created. In tutorial step 0 ExitBtn leaves the
                // panel open, and the tutorial block at the end closes it instead.
                ExitBtn();
                NOTIFICATION_foodshop();
            }

            if (shop_controll.FoodType == 1)
            {
                cute = PlayerPrefs.GetString("Char_N_" + foodshopMember.FoodSelectedIdol_N + "_cute");
                Money_controll.living -= shop_controll.CUTE_price;
                Money_controll.G_controll();
                canConvert = int.TryParse(cute, out number1); // True면 숫자, False면 문자

                if (canConvert == false) // 문자인 경우
                {
                    if (cute == "0" || string.IsNullOrEmpty(cute)) // 0인 경우
                    {
                        result_cute = shop_controll.CUTE_N;
                    }
                }
                else // 숫자인 경우
                {
                    result_cute = int.Parse(cute) + shop_controll.CUTE_N;
                }

                PlayerPrefs.SetString("Char_N_" + foodshopMember.FoodSelectedIdol_N + "_cute", result_cute.ToString());

                ExitBtn();
                NOTIFICATION_foodshop();
            }

            if (shop_controll.FoodType == 2)
            {
                pretty = PlayerPrefs.GetString("Char_N_" + foodshopMember.FoodSelectedIdol_N + "_pretty");
                Money_controll.living -= shop_controll.PRETTY_price;
                Money_controll.G_controll();
                canConvert = int.TryParse(pretty, out number1); // True면 숫자, False면 문자

                if (canConvert == false) // 문자인 경우
                {
                    if (pretty == "0" || string.IsNullOrEmpty(pretty)) // 0인 경우
                    {
                        result_pretty = shop_controll.PRETTY_N;
                    }
                }
                else // 숫자인 경우
                {
                    result_pretty = int.Parse(pretty) + shop_controll.PRETTY_N;
                }

                PlayerPrefs.SetString("Char_N_" + foodshopMember.FoodSelectedIdol_N + "_pretty", result_pretty.ToString());

                ExitBtn();
                NOTIFICATION_foodshop();
            }

            if (shop_controll.FoodType == 3)
            {
                sexy = PlayerPrefs.GetString("Char_N_" + foodshopMember.FoodSelectedIdol_N + "_sexy");
                Money_controll.living -= shop_controll.SEXY_price;
                Money_controll.G_controll();
                canConvert = int.TryParse(sexy, out number1); // True면 숫자, False면 문자

                if (canConvert == false) // 문자인 경우
                {
                    if (sexy == "0" || string.IsNullOrEmpty(sexy)) // 0인 경우
                    {
                        result_sexy = shop_controll.SEXY_N;
                    }
                }
                else // 숫자인 경우
                {
                    result_sexy = int.Parse(sexy) + shop_controll.SEXY_N;
                }

                PlayerPrefs.SetString("Char_N_" + foodshopMember.FoodSelectedIdol_N + "_sexy", result_sexy.ToString());

                ExitBtn();
                NOTIFICATION_foodshop();
            }

            if (shop_controll.FoodType == 4) // 건강식품
            {
                HPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + foodshopMember.FoodSelectedIdol_N);
                Money_controll.living -= shop_controll.HP_price;
                Money_controll.G_controll();

                PlayerPrefs.SetFloat("Me_Idol_HPmax_" + foodshopMember.FoodSelectedIdol_N,
                    shop_controll.HP_N + HPmax);

                // The new max is read back after it is written, before the idols on screen are
                // refreshed.
                HPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + foodshopMember.FoodSelectedIdol_N);

                // The idols to refresh are taken from the office group when the office is active,
                // and otherwise from the home or cafeteria group. The cafeteria is checked second,
                // so it wins if both clones exist.
                if (Main_controll.OFFICE_OBj.activeInHierarchy)
                {
                    ParentObj = GameObject.Find("Idols_grp");
                }
                else
                {
                    if (GameObject.Find("IDOLHOME(Clone)"))
                    {
                        ParentObj = GameObject.Find("HOMEIdols_grp");
                    }

                    if (GameObject.Find("CAFETERIA(Clone)"))
                    {
                        ParentObj = GameObject.Find("CAFETERIAIdols_grp");
                    }
                }

                foreach (Transform child in ParentObj.transform)
                {
                    if (child.name != "PET")
                    {
                        // Every child except the one named PET must carry Select_IdolInOffice,
                        // which re-reads its HP data here after the new max is saved.
                        child.GetComponent<Select_IdolInOffice>().SettingHPrefs();
                    }
                }

                ExitBtn();
                NOTIFICATION_foodshop();
            }

            if (shop_controll.FoodType == 5) // 카페인 함량 100%
            {
                Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + foodshopMember.FoodSelectedIdol_N);
                // With passion already at 100 or more, nothing is charged, EatPill is cleared,
                // notice 18 is shown and the panel stays open because ExitBtn is not called.
                if (Passion >= 100) // 이미 풀 배터리 일 경우
                {
                    // FoodShop_controll has no SetFalseNotice, so this Invoke only logs an error, as in
                    // Unity; the notice closes itself (notification_controll, 3 s).
                    Invoke("SetFalseNotice", 2f);
                    EatPill = false;
                    notification_controll.notifi_N = 18;
                    Notification();
                }
                else
                {
                    // On this path the panel is closed and the price is charged before the passion
                    // value is saved.
                    EatPill = true;
                    ExitBtn();
                    Money_controll.living -= shop_controll.pill_price;
                    Money_controll.G_controll();

                    // Passion gains 30 and is capped at 100. For example, 85 becomes 115 and is
                    // stored as 100, while 40 is stored as 70.
                    var ResultPassion = Passion + 30;
                    DebugExtension.DebugLog("ResultPassion" + ResultPassion);

                    if (ResultPassion >= 100)
                    {
                        PlayerPrefs.SetFloat("Me_Idol_Passion_" + foodshopMember.FoodSelectedIdol_N, 100);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("Me_Idol_Passion_" + foodshopMember.FoodSelectedIdol_N, ResultPassion);
                    }

                    NOTIFICATION_foodshop();
                }
            }

            if (shop_controll.FoodType == 6) // 미용성형수술
            {
                var age = PlayerPrefs.GetInt("Me_Idol_age_" + foodshopMember.FoodSelectedIdol_N);
                // Surgery is allowed only above age 19 and takes 10 years off. For example, 25
                // becomes 15 and 20 becomes 10. At 19 or below, notice 38 is shown and nothing is
                // charged.
                if (age > 19)
                {
                    age -= 10;
                    PlayerPrefs.SetInt("Me_Idol_age_" + foodshopMember.FoodSelectedIdol_N, age);
                    ExitBtn();
                    NOTIFICATION_foodshop();
                    Money_controll.living -= shop_controll.pill_price_2;
                    Money_controll.G_controll();
                }
                else
                {
                    Invoke("SetFalseNotice", 2f);
                    notification_controll.notifi_N = 38;
                    Notification();
                }
            }

            // This runs for any selected purchase in tutorial step 0, including a refused pill or
            // surgery. It does the panel closing and card reset that ExitBtn skips in that step,
            // then moves the tutorial arrow.
            if (Tutorial_controll.Tutorial_N == 0)
            {
                GetComponent<shop_controll>().food_shop_panel.SetActive(false);

                foreach (Transform child in Idol_Parent.transform)
                {
                    child.GetComponent<foodshopMember>().Check.sprite = child.GetComponent<foodshopMember>().Check_sp[0];
                    child.GetComponent<foodshopMember>().RedLine.SetActive(false);
                }

                Main_controll.GameOBJ_name = "SHOP(Clone)";
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(659, 456, 0);
            }
        }

        foodshopMember.Selected = false;
    }

    /// <summary>
    /// Shows the generic notice under Main_panel using the prefab's local position and scale. The
    /// template and the instance are kept in Main_controll's static _child2 and _child fields,
    /// replacing any earlier values.
    /// </summary>
    public void Notification()
    {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Plays the click sound. Outside tutorial step 0 it hides the food panel, resets every card to
    /// the unchecked sprite with its red line hidden, and sets GameOBJ_name back to the shop. The
    /// static selection is not cleared here; OK_btn does that.
    /// </summary>
    public void ExitBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            GetComponent<shop_controll>().food_shop_panel.SetActive(false);

            foreach (Transform child in Idol_Parent.transform)
            {
                child.GetComponent<foodshopMember>().Check.sprite = child.GetComponent<foodshopMember>().Check_sp[0];
                child.GetComponent<foodshopMember>().RedLine.SetActive(false);
            }

            Main_controll.GameOBJ_name = "SHOP(Clone)";
        }
    }
}
