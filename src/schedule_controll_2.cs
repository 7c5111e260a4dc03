/*
 * Dispatches the current week's chosen schedule to a matching prefab, and builds the result
 * banners and earnings for that schedule. Start copies the inspector panels into static fields,
 * hides the black panel and runs what_week_controll. That method reads the saved week, looks up
 * the week's code in schedule_controll.choice_N, calls one pre_ loader and then refreshes the idol
 * thumbnails. Each pre_ loader loads a prefab from Resources into Main_controll._child2,
 * instantiates a copy into Main_controll._child, parents the copy under a named scene object and
 * copies the prefab's local position and scale onto it. Because these two static references are
 * shared, each new screen replaces the references to the previous one. The result and earnings
 * methods rely on the SCHEDULE(Clone), BGM_cont and RESULT_folder objects and on
 * schedule_controll.what_week_int.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The static methods share state through static fields, so only one instance's inspector values
/// are live at a time; a second instance's Start would overwrite them.
/// </summary>
public class schedule_controll_2 : MonoBehaviour
{
    /// <summary>
    /// Set to 1 for choice codes 20 to 34 before their prefab is created; nothing in this class
    /// sets it back to 0.
    /// </summary>
    public static int solo_check;

    /// <summary>
    /// Inspector reference; Start copies it into black_panel2 so that static methods, which have no
    /// instance, can reach it.
    /// </summary>
    public GameObject black_panel;
    /// <summary>
    /// Static copy of black_panel, filled only once Start has run; pre_award_2 dereferences it
    /// along with the other static panel copies.
    /// </summary>
    public static GameObject black_panel2;

    /// <summary>
    /// Like black_panel, mirrored into a static field in Start; pre_award_2 recolours its Image.
    /// </summary>
    public GameObject main_panel;
    public static GameObject main_panel2;

    /// <summary>
    /// Hidden by pre_award_2 through its static copy.
    /// </summary>
    public GameObject top_panel;
    public static GameObject top_panel2;

    /// <summary>
    /// Hidden by pre_award_2 through its static copy, together with top_panel.
    /// </summary>
    public GameObject sub_panel;
    public static GameObject sub_panel2;

    public static int award_check;

    /// <summary>
    /// Fills the static copies first so that any static method called later, such as pre_award_2,
    /// finds them set; then it hides the black panel and dispatches this week's schedule.
    /// </summary>
    void Start()
    {
        black_panel2 = black_panel;
        main_panel2 = main_panel;
        top_panel2 = top_panel;
        sub_panel2 = sub_panel;

        // Hidden at start; within this class only pre_award_2 shows it again.
        black_panel2.SetActive(false);
        what_week_controll();
    }

    /// <summary>
    /// Finds the schedule object by its instantiated name, so a SCHEDULE clone must be active in
    /// the scene, or Find returns null and GetComponent throws a NullReferenceException; it then
    /// asks that object to redraw the idol thumbnails.
    /// </summary>
    public static void ResetThumnails(){
        schedule_controll sch = GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>();
        sch.SetIdolThumnails();
    }




    /// <summary>
    /// Reads the 1-based saved week and uses choice_N[week - 1] as the schedule code: week 3 reads
    /// choice_N[2], and a code of 21 sets solo_check and loads pre_fan_meeting. Every branch tests
    /// the same value, so at most one loader runs. A code outside 1 to 34 loads nothing, but the
    /// thumbnails are still reset.
    /// </summary>
    public static void what_week_controll()
    {
        // Also writes the week into schedule_controll.what_week_int, which next_sche and the
        // earnings methods index with. PlayerPrefs.GetInt returns 0 for an absent key, which would
        // make the index -1 and throw, so the key must already hold a week of 1 or more.
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        // Codes 1 to 19 load the regular schedule prefabs and leave solo_check untouched.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 1)
        {
            pre_festival_s();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 2)
        {
            pre_WApp();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 3)
        {
            pre_fan_meeting();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 4)
        {
            pre_Autograph_session();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 5)
        {
            pre_F_count_down();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 6)
        {
            pre_visible_radio();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 7)
        {
            pre_festival_m();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 8)
        {
            pre_first_pitch();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 9)
        {
            pre_radio();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 10)
        {
            pre_konwing_sis();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 11)
        {
            pre_norveno_CF();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 12)
        {
            pre_drama_shooting();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 13)
        {
            pre_audio_star();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 14)
        {
            pre_Cinematography();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 15)
        {
            pre_festival_l();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 16)
        {
            pre_photo_shoot();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 17)
        {
            pre_runinng_w();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 18)
        {
            // Codes 18 and 19 share the pre_university prefab. spring_fall is assigned before
            // instantiating, so the value is already in place when the copy's scripts initialize:
            // 2 for code 18, 1 for code 19.
            pre_university_f.spring_fall = 2;
            pre_university_f_s_f();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 19)
        {
            pre_university_f.spring_fall = 1;
            pre_university_f_s_f();
        }

        // Codes 20 to 34 set solo_check to 1 and mostly reuse the regular loaders; codes 23 and 25
        // use the separate _MC_s and _s prefabs.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 20)
        {
            solo_check = 1;
            pre_WApp();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 21)
        {
            solo_check = 1;
            pre_fan_meeting();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 22)
        {
            solo_check = 1;
            pre_Autograph_session();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 23)
        {
            solo_check = 1;
            pre_F_count_down_MC_s();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 24)
        {
            solo_check = 1;
            pre_visible_radio();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 25)
        {
            solo_check = 1;
            pre_first_pitch_s();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 26)
        {
            solo_check = 1;
            pre_radio();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 27)
        {
            solo_check = 1;
            pre_konwing_sis();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 28)
        {
            solo_check = 1;
            pre_norveno_CF();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 29)
        {
            solo_check = 1;
            pre_drama_shooting();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 30)
        {
            solo_check = 1;
            pre_audio_star();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 31)
        {
            solo_check = 1;
            pre_Cinematography();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 32)
        {
            solo_check = 1;
            pre_photo_shoot();
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 33)
        {
            solo_check = 1;
            pre_runinng_w();
        }

        // Code 34 goes to pre_award, which first touches Main_controll._child and _child2, so both
        // must already refer to objects.
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] == 34)
        {
            solo_check = 1;
            pre_award();
        }
        // Runs after any branch, including when no code matched.
        ResetThumnails();
    }

    /// <summary>
    /// Switches the screen into award mode: it shows the black panel, hides the top and sub panels
    /// and recolours the main panel's Image, so Start must have filled the static panel fields
    /// first. It then creates a black_panel copy under Money_panel and a pre_award copy under
    /// sche_mask_panel, leaving Main_controll._child pointing at the pre_award copy.
    /// </summary>
    public static void pre_award_2()
    {
        black_panel2.SetActive(true);
        top_panel2.SetActive(false);
        sub_panel2.SetActive(false);

        main_panel2.GetComponent<Image>().color = new Color(0, 0, 0, 255);

        // _child2 holds the prefab asset itself, not a scene object; it is read only for its local
        // position and scale.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/black_panel");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/black_panel"));
        // GameObject.Find sees only active objects, so Money_panel must be active when this runs.
        Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
        // SetParent keeps the world position by default, which alters the copy's local values;
        // copying the prefab's local position and scale restores the layout authored in the
        // prefab.
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_award");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_award"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// First re-applies _child2's local position and scale to whatever _child currently is, for
    /// example the pre_award copy left by pre_award_2, so both must be non-null. It then replaces
    /// both references with the AWARD_NOTIFI prefab and a copy of it parented under Money_panel.
    /// </summary>
    public static void pre_award()
    {
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/AWARD_NOTIFI");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/AWARD_NOTIFI"));
        Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// This loader and the ones below differ only in the prefab path. If the path does not exist,
    /// Resources.Load returns null and Instantiate throws. sche_mask_panel must be active for Find
    /// to return it.
    /// </summary>
    public static void pre_konwing_sis()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_knowing_sis");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_knowing_sis"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_runinng_w()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_runinng_w");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_runinng_w"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_audio_star()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_audio_star");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_audio_star"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_Cinematography()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_Cinematography");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_Cinematography"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_norveno_CF()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_norveno_CF");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_norveno_CF"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_bever_CF()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_bever_CF");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_bever_CF"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_drama_shooting()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_drama_shooting");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_drama_shooting"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_photo_shoot()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_photo_shoot ");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_photo_shoot "));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// One prefab serves both university codes; the variant is distinguished only by
    /// pre_university_f.spring_fall, which what_week_controll sets before calling this.
    /// </summary>
    public static void pre_university_f_s_f()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_university");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_university"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// Reached by code 1; the _m and _l festival loaders are reached by codes 7 and 15.
    /// </summary>
    public static void pre_festival_s()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_festival_s");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_festival_s"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public static void pre_festival_m()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_festival_m");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_festival_m"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public static void pre_festival_l()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_festival_l");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_festival_l"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// Used by code 2 and, with solo_check set, by code 20.
    /// </summary>
    public static void pre_WApp()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_WApp");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_WApp"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_fan_meeting()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_fan_meeting");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_fan_meeting"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_Autograph_session()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_Autograph_session");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_Autograph_session"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Loaded for code 5; the solo code 23 loads pre_F_count_down_MC_s instead.
    /// </summary>
    public static void pre_F_count_down()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_F_count_down");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_F_count_down"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_visible_radio()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_visible_radio");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_visible_radio"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public static void pre_radio()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_radio");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_radio"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Loaded only for code 23, after solo_check has been set.
    /// </summary>
    public static void pre_F_count_down_MC_s()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_F_count_down_MC_s");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_F_count_down_MC_s"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// Used by code 8; the solo code 25 uses pre_first_pitch_s.
    /// </summary>
    public static void pre_first_pitch()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_first_pitch");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_first_pitch"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public static void pre_first_pitch_s()
    {
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/pre_first_pitch_s");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/pre_first_pitch_s"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }


    /// <summary>
    /// Shows the SCHE_NOTIFI prefab under Main_panel. In week 5, if Tutorial_controll.Tutorial_N is
    /// 0, it first sets the tutorial step and has the TUTORIAL clone rebuild. In that branch the
    /// copy's local position and scale come from the SCHE_RESULT prefab rather than from
    /// SCHE_NOTIFI.
    /// </summary>
    public static void next_sche()
    {
        // what_week_int here is the value what_week_controll last loaded from PlayerPrefs.
        if(schedule_controll.what_week_int == 5){
            if (Tutorial_controll.Tutorial_N == 0)
            {
                // Assigned before SetPrafab, so that call runs with Tuto_Step_N already at 69;
                // TUTORIAL(Clone) must exist in the scene.
                TUTORIAL.Tuto_Step_N = 69;
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().SetPrafab();
            }
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else{
            // Other weeks load SCHE_NOTIFI and lay it out from that same prefab.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

    }


    /// <summary>
    /// Great-success result: plays audio_controll.yeah, adds confetti and the G_SUCCESS banner
    /// under RESULT_folder, then calls CancelInvokeHP on the schedule object. big_hit_N_B runs the
    /// same steps.
    /// </summary>
    public static void big_hit_N_B_jogong()
    {
        // BGM_cont must exist in the scene; the sound starts before any visuals are created.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/Confetti/Confetti");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/Confetti/Confetti"));
        Main_controll._child.transform.SetParent(GameObject.Find("RESULT_folder").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/G_SUCCESS");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/G_SUCCESS"));
        Main_controll._child.transform.SetParent(GameObject.Find("RESULT_folder").transform);
        // A fixed local position replaces the prefab's, placing the banner at x 65, y -1046 under
        // RESULT_folder; success_B and fail_B use y -1100.
        Main_controll._child.transform.localPosition = new Vector3(65, -1046, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        // Needs the SCHEDULE clone in the scene, as in ResetThumnails.
        schedule_controll concontt = GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>();
        concontt.CancelInvokeHP();

    }
    /// <summary>
    /// Same sound, confetti, G_SUCCESS banner and CancelInvokeHP call as big_hit_N_B_jogong.
    /// </summary>
    public static void big_hit_N_B()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/Confetti/Confetti");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/Confetti/Confetti"));
        Main_controll._child.transform.SetParent(GameObject.Find("RESULT_folder").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/G_SUCCESS");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/G_SUCCESS"));
        Main_controll._child.transform.SetParent(GameObject.Find("RESULT_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(65, -1046, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        schedule_controll concontt = GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>();
        concontt.CancelInvokeHP();

    }
    /// <summary>
    /// Normal success: success sound, confetti and the SUCCESS banner, followed by the same
    /// CancelInvokeHP call.
    /// </summary>
    public static void success_B()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().success();
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/Confetti/Confetti");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/Confetti/Confetti"));
        Main_controll._child.transform.SetParent(GameObject.Find("RESULT_folder").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/SUCCESS");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/SUCCESS"));
        Main_controll._child.transform.SetParent(GameObject.Find("RESULT_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(65, -1100, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        schedule_controll concontt = GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>();
        concontt.CancelInvokeHP();
    }
    /// <summary>
    /// Failure: fail sound and the FAIL banner with no confetti, then CancelInvokeHP as in the
    /// other result methods.
    /// </summary>
    public static void fail_B()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/FAIL");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/FAIL"));
        Main_controll._child.transform.SetParent(GameObject.Find("RESULT_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(65, -1100, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        schedule_controll concontt = GameObject.Find("SCHEDULE(Clone)").GetComponent<schedule_controll>();
        concontt.CancelInvokeHP();
    }

    /// <summary>
    /// Sets the week's earnings to one and a half times the base amount saved for the current week:
    /// a base of 1000 gives 1000 + 500 = 1500. If save_week_money holds integers the half is
    /// truncated, so 7 gives 7 + 3 = 10.
    /// </summary>
    public static void earn_money_controll_great_suc()
    {
        income_controll.in_sche_earn = schedule_controll.save_week_money[schedule_controll.what_week_int - 1] + (schedule_controll.save_week_money[schedule_controll.what_week_int - 1] / 2);
    }

    /// <summary>
    /// Plain success pays exactly the base amount saved for the current week.
    /// </summary>
    public static void earn_money_controll_suc()
    {
        income_controll.in_sche_earn = schedule_controll.save_week_money[schedule_controll.what_week_int - 1];
    }

    /// <summary>
    /// Failure pays the base minus half of it: 1000 gives 500. With integer values, 7 gives 7 - 3 =
    /// 4, so an odd base keeps the larger half.
    /// </summary>
    public static void earn_money_controll_fail()
    {
        income_controll.in_sche_earn = schedule_controll.save_week_money[schedule_controll.what_week_int - 1] - (schedule_controll.save_week_money[schedule_controll.what_week_int - 1] / 2);
    }
}
