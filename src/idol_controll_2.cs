/*
 * Dresses and animates one idol figure for the current schedule week. Awake runs first: it applies
 * the speed buff, loads the week number from PlayerPrefs and uses that week's choice code to pick
 * either a dance or a random motion controller. Start then calls setImg. setImg works out which
 * idol to show, reads that idol's saved hair, clothes and special-item IDs from PlayerPrefs and
 * loads the matching sprites or animator controllers from Resources. setImg indexes choice_N with
 * what_week_int - 1, so it relies on Awake having set the week first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class idol_controll_2 : MonoBehaviour
{
    /// <summary>
    /// Head takes the hair sprite and Clo the body clothes, while Leg1 and Leg2 show the same leg
    /// sprite. SpHair and SpClo are overlays, and each has its own Animator component.
    /// </summary>
    public Image Head, Clo, Leg1, Leg2, SpHair, SpClo;
    public Animator idol_motion;
    string BasicHairID, BasicCloID, NewHairID, NewCloID;
    /// <summary>
    /// Static, so every instance of this class shares one value and the last setImg call wins.
    /// </summary>
    public static int Idol_N;
    /// <summary>
    /// Segments of this GameObject's name split on sp; element 1 is read as the idol number.
    /// </summary>
    string[] Idol_Number;
    readonly char sp = '/';
    public void Start()
    {
        setImg();
    }

    public void setImg()
    {
        Idol_Number = gameObject.name.Split(new char[] { sp });
        // Choice codes of 20 and above take the idol number from choice_N_Idol_N for that week,
        // and lower codes take it from the object name. The two tests are complementary, so
        // exactly one of them assigns Idol_N.
        if(schedule_controll.choice_N[schedule_controll.what_week_int-1] >= 20)
        {
            Idol_N = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
        {
            // A name such as "x/3" splits into {"x", "3"} and gives Idol_N = 3. int.Parse throws
            // if the name has no second segment or that segment is not a number.
            Idol_N = int.Parse(Idol_Number[1]);
        }
        
        // The saved hair and clothes IDs are only compared with the basic IDs. The sprites
        // actually drawn come from BasicHairID/BasicCloID or NewHairID/NewCloID.
        string HairID = PlayerPrefs.GetString("IdolHair" + Idol_N);
        string CloID = PlayerPrefs.GetString("IdolClo" + Idol_N);
        string SpHairID = PlayerPrefs.GetString("IdolSpHair" + Idol_N, null);
        string SpCloID = PlayerPrefs.GetString("IdolSpClo" + Idol_N, null);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[Idol_N];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[Idol_N];
        NewHairID = PlayerPrefs.GetString("NewHair" + Idol_N);
        NewCloID = PlayerPrefs.GetString("NewClo" + Idol_N);

        // When the saved hair equals the idol's basic hair, the basic sprite is loaded from the
        // Train_hair folder. Otherwise the NewHair ID is used under Idol_Hair.
        if (BasicHairID == HairID){
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_d");
        }
        else{
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_d");
        }

        // Clothes follow the same basic-versus-new rule. The body image uses the _c sprite and
        // both legs share the _d sprite.
        if (BasicCloID == CloID){
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID +"_c");
            Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else{
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_c");
            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }
        
        // A non-empty special hair ID shows an overlay. An empty one disables the Animator and
        // shows the transparent sprite, so no overlay from an earlier call stays visible.
        if (SpHairID.Length > 0)
        {
            // Sh_co_3 and Sh_p_3 are animated overlays: the Animator is enabled and given the
            // controller of the same name from the Anim folder instead of a static sprite.
            if(SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                // The Animator is disabled before the static sprite is set, so a previously
                // assigned controller no longer drives this Image.
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_d");
            }

        }
        else{
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        if (SpCloID.Length > 0)
        {
            // Among special clothes only Sc_co_0 is animated; every other non-empty ID loads a
            // static _c sprite.
            if(SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_c");
            }
        }
        else{
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
    }

    public void dance_1()
    {
        // Swaps only the controller on idol_motion; the speed adjusted in Awake stays on the
        // Animator.
        idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_7");
    }
    public void motion_1()
    {
        // Random.Range with int arguments excludes the upper bound, so i is 0 to 4. Each of
        // sche_idol_1 to sche_idol_5 therefore has a one-in-five chance.
        int i = Random.Range(0, 5);
        if (i == 0)
        {
            idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_1");
        }
        if (i == 1)
        {
            idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_2");
        }
        if (i == 2)
        {
            idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_3");
        }
        if (i == 3)
        {
            idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_4");
        }
        if (i == 4)
        {
            idol_motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_5");
        }
    }
    void Awake()
    {
        // buff_check is called before speed_buff_f is read. The buff is then added to the
        // Animator's current speed rather than replacing it.
        schedule_controll.buff_check();
        idol_motion.speed = idol_motion.speed + schedule_controll.speed_buff_f;
        // Sets the shared week number that setImg later uses as a 1-based index into choice_N, so
        // weeks 1 to 4 map to elements 0 to 3.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");
        // In every week the choice code picks the animation. Codes 1, 3, 5 and 21 play the dance,
        // and 2, 4, 6, 20, 22 and 24 play a random motion. Any other code leaves the controller
        // unchanged, and a week number outside 1 to 4 matches no block.
        if (schedule_controll.what_week_int == 1)
        {
            if (schedule_controll.choice_N[0] == 1 |
                schedule_controll.choice_N[0] == 3 |
                schedule_controll.choice_N[0] == 5 |
                schedule_controll.choice_N[0] == 21)
            {
                dance_1();
            }
            if (schedule_controll.choice_N[0] == 2 |
                schedule_controll.choice_N[0] == 4 |
                schedule_controll.choice_N[0] == 6 |

                schedule_controll.choice_N[0] == 20 |
                schedule_controll.choice_N[0] == 22 |
                schedule_controll.choice_N[0] == 24)
            {
                motion_1();
            }
        }
        if (schedule_controll.what_week_int == 2)
        {
            if (schedule_controll.choice_N[1] == 1 |
                schedule_controll.choice_N[1] == 3 |
                schedule_controll.choice_N[1] == 5 |
                schedule_controll.choice_N[1] == 21)
            {
                dance_1();
            }
            if (schedule_controll.choice_N[1] == 2 |
                schedule_controll.choice_N[1] == 4 |
                schedule_controll.choice_N[1] == 6 |

                schedule_controll.choice_N[1] == 20 |
                schedule_controll.choice_N[1] == 22 |
                schedule_controll.choice_N[1] == 24)
            {
                motion_1();
            }
        }
        if (schedule_controll.what_week_int == 3)
        {
            // In week 3 entry 21 is in the dance list, as in the other weeks.
            if (schedule_controll.choice_N[2] == 1 |
                schedule_controll.choice_N[2] == 3 |
                schedule_controll.choice_N[2] == 5 |
                schedule_controll.choice_N[2] == 21)
            {
                dance_1();
            }
            if (schedule_controll.choice_N[2] == 2 |
                schedule_controll.choice_N[2] == 4 |
                schedule_controll.choice_N[2] == 6 |

                schedule_controll.choice_N[2] == 20 |
                schedule_controll.choice_N[2] == 22 |
                schedule_controll.choice_N[2] == 24)
            {
                motion_1();
            }
        }
        if (schedule_controll.what_week_int == 4)
        {
            if (schedule_controll.choice_N[3] == 1 |
                schedule_controll.choice_N[3] == 3 |
                schedule_controll.choice_N[3] == 5 |
                schedule_controll.choice_N[3] == 21)
            {
                dance_1();
            }
            if (schedule_controll.choice_N[3] == 2 |
                schedule_controll.choice_N[3] == 4 |
                schedule_controll.choice_N[3] == 6 |

                schedule_controll.choice_N[3] == 20 |
                schedule_controll.choice_N[3] == 22 |
                schedule_controll.choice_N[3] == 24)
            {
                motion_1();
            }
        }
    }
}
