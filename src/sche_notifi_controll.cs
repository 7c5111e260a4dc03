/*
 * Drives the pop-up that appears between schedule weeks, and reuses the same pop-up for a cat gift
 * visit, a video-ad offer, a tutorial step and a no-HP warning. Start reads the static
 * GotoLiving.gift_int and the object's own name to choose the mode, then sets texts, portraits and
 * buttons. In the normal weekly mode, a self-rescheduling countdown (KOR2, ENG2, PO2 or ch2) ends
 * in one of btn_go_1 to btn_go_4. That call adds fans, folds the week's earnings into the totals,
 * advances schedule_controll.what_week_int and destroys the pop-up. Exit paths go through exitBtn,
 * which resets gift_int to 0 and clears Main_controll.GameOBJ_name.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class sche_notifi_controll : MonoBehaviour
{
    public Text manager_Text;

    public Text talk2_text;

    public Text go_text;

    public Text go_text2;

    /// <summary>
    /// Index 0 to 3 is the button for weeks 1 to 4, matched as what_week_int minus one; index 4 is
    /// the single button shown in the gift and ad modes.
    /// </summary>
    public GameObject[] btn_week;

    /// <summary>
    /// Ticks left before the weekly pop-up advances by itself; Start sets it to 4 and each
    /// countdown call lowers it by one.
    /// </summary>
    public int count_down;

    /// <summary>
    /// Static, so its value outlives this pop-up; each btn_go_N call sets it back to 0.
    /// </summary>
    public static int suc_fail_N;

    /// <summary>
    /// Index 0 is the portrait for the weekly and tutorial modes, 1 for the cat gift and 2 for the
    /// ad offer.
    /// </summary>
    public GameObject[] img_npc = new GameObject[3];

    public GameObject m_hair;

    public GameObject m_clo;

    public GameObject m_leg1;

    public GameObject m_leg2;

    public GameObject GoScheBtn;

    public GameObject ExitBtn;

    /// <summary>
    /// Mirrors the PlayerPrefs key "cat_love"; Start loads it only in gift mode 1, and Go_To_living
    /// raises it by one up to a ceiling of 100 and saves it back.
    /// </summary>
    public int cat_love;

    public Text cat_talk;

    /// <summary>
    /// Rolled once in Start as 0 to 99. Both the cat dialogue choice in Start and the link choice
    /// in Go_To_living read this same roll, so the dialogue and the later action always agree.
    /// </summary>
    private int cat_ran;

    public GameObject get_iron;

    public GameObject get_brick;

    public GameObject get_apple;

    public GameObject btn_HP_recovery;

    public Text HP_recovery_text;

    /// <summary>
    /// Clears every child under the RESULT_folder object so that no earlier result entries stay on
    /// screen when the weekly pop-up opens.
    /// </summary>
    public void great_suc_go()
    {
        foreach (Transform folder in GameObject.Find("RESULT_folder").transform)
        {
            UnityEngine.Object.Destroy(folder.gameObject);
        }
    }

    /// <summary>
    /// Confirm button for the two gift modes. In mode 1 it sets gift_int to 0 before anything else,
    /// so the mode-2 check at the end of the method cannot also run in the same call.
    /// </summary>
    public void Go_To_living()
    {
        if (GotoLiving.gift_int == 1)
        {
            GotoLiving.gift_int = 0;
            // Raises cat_love by one per accepted visit until it reaches 100. For example, 99
            // becomes 100 and also passes the next check in the same call, while a saved 100 stays
            // at 100.
            if (cat_love < 100)
            {
                cat_love++;
            }
            if (cat_love >= 100)
            {
                // Topic 39 is unlocked only while its PlayerPrefs flag is still 0, so reaching or
                // staying at 100 again does not queue the topic a second time.
                int num = PlayerPrefs.GetInt("Topic_39", 0);
                if (num == 0)
                {
                    NewTopic.NewTopic_N = 39;
                    date_controll.InstantNewTopic();
                }
                GameObject.Find("Main_panel").GetComponent<Main_controll>().CanelInvokeSetGotoLiving();
            }
            PlayerPrefs.SetInt("cat_love", cat_love);
            // Language "1" always opens an external page. Other languages open one only when
            // cat_ran fell in the 30% band (0 to 29), which is also the band whose dialogue
            // offered a "GO" button in Start.
            if (setting_controll.lang_int == "1")
            {
                UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promoapp");
            }
            else if (cat_ran >= 0 && cat_ran < 30)
            {
                // Picks one of three links with equal odds, because the integer range 0 to 3
                // excludes 3.
                int num2 = UnityEngine.Random.RandomRange(0, 3);
                if (num2 == 0)
                {
                    UnityEngine.Application.OpenURL("http://www.studio.example/infiniteknights/");
                }
                else if (num2 == 1)
                {
                    UnityEngine.Application.OpenURL("http://www.studio.example/monster-wife/");
                }
                else
                {
                    UnityEngine.Application.OpenURL("https://www.taptap.com/app/153583");
                }
            }
            // Counts the visit in Money_controll.alone, then restores events that Start suspended
            // with NoEventTrue, and removes both this pop-up and the GotoLiving instance.
            Money_controll.alone++;
            Money_controll.G_controll();
            Event_controller.NoEventFalse();
            Main_controll.GameOBJ_name = string.Empty;
            UnityEngine.Object.Destroy(GameObject.Find("GotoLiving(Clone)"));
            UnityEngine.Object.Destroy(GameObject.Find("SCHE_NOTIFI(Clone)"));
        }
        if (GotoLiving.gift_int == 2)
        {
            // Stores ad code 7 in the static VideoADs_N before ShowAds runs; AdsResult_7 in this
            // class carries the same number.
            UnityAds_controller.VideoADs_N = 7;
            UnityAds_controller.ShowAds();
        }
    }

    /// <summary>
    /// Gives the ad reward. It adds one GoldenBirdPoint to PlayerPrefs, and at 100 or more it
    /// queues topic 5 once, as long as that topic's flag is still 0. It then runs the LuckyBox
    /// button action, removes that box and closes this pop-up through exitBtn.
    /// </summary>
    public void AdsResult_7()
    {
        int num = PlayerPrefs.GetInt("GoldenBirdPoint", 0);
        num++;
        PlayerPrefs.SetInt("GoldenBirdPoint", num);
        if (num >= 100)
        {
            int num2 = PlayerPrefs.GetInt("Topic_5", 0);
            if (num2 == 0)
            {
                NewTopic.NewTopic_N = 5;
                date_controll.InstantNewTopic();
            }
        }
        // Calls LuckyBox.Btn before the Destroy call because the lookup by name must find the box
        // while it still exists.
        GameObject.Find("LuckyBox(Clone)").GetComponent<LuckyBox>().Btn();
        UnityEngine.Object.Destroy(GameObject.Find("LuckyBox(Clone)"));
        exitBtn();
    }

    /// <summary>
    /// Sets up the pop-up for one of four gift_int modes: 0 is the weekly result, 1 the cat visit,
    /// 2 the ad offer and 3 the tutorial. The mode-0 path is further split by whether this object
    /// is named "No_HP".
    /// </summary>
    private void Start()
    {
        // RandomRange with integer arguments gives 0 to 99, so each band of cat_ran maps straight
        // to a percentage chance.
        cat_ran = UnityEngine.Random.RandomRange(0, 100);
        btn_HP_recovery.SetActive(value: false);
        // Suspends the event system while this pop-up is open; Go_To_living and exitBtn (in modes
        // 1 and 2) call NoEventFalse to resume it.
        Event_controller.NoEventTrue();
        Tutorial_controll.Tutorial_N = PlayerPrefs.GetInt("Tutorial_N");
        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");
        // Loads the manager sprites by number; both leg images use the "_d" variant of the
        // clothing sprite.
        m_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
        m_clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N);
        m_leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");
        m_leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");
        if (Tutorial_controll.Tutorial_N == 0 && GotoLiving.gift_int != 3)
        {
            TUTORIAL.TutorialArrow.SetActive(value: false);
        }
        // Reloads the language code from PlayerPrefs before any text_controll.data lookup, because
        // every string below is indexed by setting_controll.lang_int.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        if (GotoLiving.gift_int == 3)
        {
            // The tutorial line depends on how far the tutorial has progressed: steps below 8 get
            // one text, later steps get another.
            if (TUTORIAL.Tuto_Step_N < 8)
            {
                talk2_text.text = $"{text_controll.data[1370][setting_controll.lang_int]}";
            }
            else
            {
                talk2_text.text = $"{text_controll.data[1286][setting_controll.lang_int]}";
            }
            go_text2.text = $"{text_controll.data[393][setting_controll.lang_int]}";
            // Each pass hides one portrait and shows index 0 again, so after the loop only
            // img_npc[0] is visible.
            for (int i = 0; i < img_npc.Length; i++)
            {
                img_npc[i].SetActive(value: false);
                img_npc[0].SetActive(value: true);
            }
            for (int j = 0; j < btn_week.Length; j++)
            {
                btn_week[j].SetActive(value: false);
            }
            GoScheBtn.SetActive(value: true);
        }
        if (GotoLiving.gift_int == 1 || GotoLiving.gift_int == 2)
        {
            // Records this object's name in Main_controll.GameOBJ_name while a gift pop-up is
            // open; every exit path sets it back to an empty string.
            Main_controll.GameOBJ_name = base.gameObject.name;
            manager_Text.text = $"{text_controll.data[99][setting_controll.lang_int]}";
            GoScheBtn.SetActive(value: false);
            if (GotoLiving.gift_int == 1)
            {
                cat_love = PlayerPrefs.GetInt("cat_love");
                // Bands of the 0-to-99 roll: 0 to 29 (30%) use the line that offers a "GO" action,
                // 30 to 69 (40%) use about1, and 70 to 99 (30%) use about2. Every band appends the
                // affection count, for example "... : 42/100".
                if (cat_ran >= 0 && cat_ran < 30)
                {
                    talk2_text.text = $"{text_controll.data[580][setting_controll.lang_int]}\n{text_controll.data[581][setting_controll.lang_int]} : {cat_love}/100";
                    cat_talk.text = $"{text_controll.data[582][setting_controll.lang_int]}";
                    go_text2.text = $"{text_controll.data[103][setting_controll.lang_int]}";
                    go_text.text = $"{LanguageNative.instance.GetText("GO")}";
                }
                else if (cat_ran >= 30 && cat_ran < 70)
                {
                    talk2_text.text = $"{LanguageNative.instance.GetText("about1")}\n{text_controll.data[581][setting_controll.lang_int]} : {cat_love}/100";
                    cat_talk.text = $"{text_controll.data[582][setting_controll.lang_int]}";
                    go_text2.text = $"{text_controll.data[103][setting_controll.lang_int]}";
                    go_text.text = $"{LanguageNative.instance.GetText("OK")}";
                }
                else
                {
                    talk2_text.text = $"{LanguageNative.instance.GetText("about2")}\n{text_controll.data[581][setting_controll.lang_int]} : {cat_love}/100";
                    cat_talk.text = $"{text_controll.data[582][setting_controll.lang_int]}";
                    go_text2.text = $"{text_controll.data[103][setting_controll.lang_int]}";
                    go_text.text = $"{LanguageNative.instance.GetText("OK")}";
                }
                // Only btn_week[4] stays visible, and it acts as the single confirm button for
                // this mode.
                for (int k = 0; k < btn_week.Length; k++)
                {
                    btn_week[k].SetActive(value: false);
                    btn_week[4].SetActive(value: true);
                }
                for (int l = 0; l < img_npc.Length; l++)
                {
                    img_npc[l].SetActive(value: false);
                    img_npc[1].SetActive(value: true);
                }
            }
            if (GotoLiving.gift_int == 2)
            {
                talk2_text.text = $"{text_controll.data[583][setting_controll.lang_int]}\n{text_controll.data[584][setting_controll.lang_int]}";
                go_text.text = $"{LanguageNative.instance.GetText("OK")}";
                for (int m = 0; m < btn_week.Length; m++)
                {
                    btn_week[m].SetActive(value: false);
                    btn_week[4].SetActive(value: true);
                }
                for (int n = 0; n < img_npc.Length; n++)
                {
                    img_npc[n].SetActive(value: false);
                    img_npc[2].SetActive(value: true);
                }
            }
        }
        // Weekly result mode: shows the manager portrait, applies buffs, then either starts the
        // auto-advance countdown or, when this object is named "No_HP", shows the HP-recovery
        // choice.
        if (GotoLiving.gift_int == 0)
        {
            Debug.LogFormat("2#$@$@@@@@@@@@@@@@@@");
            for (int num = 0; num < img_npc.Length; num++)
            {
                img_npc[num].SetActive(value: false);
                img_npc[0].SetActive(value: true);
            }
            // buff_check runs before any delay is computed, because every Invoke delay below
            // scales with schedule_controll.speed_buff_f.
            schedule_controll.buff_check();
            if (base.gameObject.name != "No_HP")
            {
                GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
                // Four ticks: the countdown methods show (3), (2), (1) and (0), then advance on
                // the fifth call.
                count_down = 4;
                great_suc_go();
                // For the current week, this shows only that week's button, greyed and disabled.
                // btn_go_ok restores it after 1 - speed_buff_f seconds, so with a buff of 0.25 the
                // button re-enables after 0.75 s and the player can advance before the countdown
                // ends.
                if (schedule_controll.what_week_int == 1)
                {
                    manager_iron_setting();
                    for (int num2 = 0; num2 < btn_week.Length; num2++)
                    {
                        btn_week[num2].SetActive(value: false);
                        btn_week[0].SetActive(value: true);
                        btn_week[0].GetComponent<Button>().enabled = false;
                        btn_week[0].GetComponent<Image>().color = new Color32(120, 120, 120, byte.MaxValue);
                        Invoke("btn_go_ok", 1f - 1f * schedule_controll.speed_buff_f);
                    }
                }
                if (schedule_controll.what_week_int == 2)
                {
                    manager_iron_setting();
                    for (int num3 = 0; num3 < btn_week.Length; num3++)
                    {
                        btn_week[num3].SetActive(value: false);
                        btn_week[1].SetActive(value: true);
                        btn_week[1].GetComponent<Button>().enabled = false;
                        btn_week[1].GetComponent<Image>().color = new Color32(120, 120, 120, byte.MaxValue);
                        Invoke("btn_go_ok", 1f - 1f * schedule_controll.speed_buff_f);
                    }
                }
                if (schedule_controll.what_week_int == 3)
                {
                    manager_iron_setting();
                    for (int num4 = 0; num4 < btn_week.Length; num4++)
                    {
                        btn_week[num4].SetActive(value: false);
                        btn_week[2].SetActive(value: true);
                        btn_week[2].GetComponent<Button>().enabled = false;
                        btn_week[2].GetComponent<Image>().color = new Color32(120, 120, 120, byte.MaxValue);
                        Invoke("btn_go_ok", 1f - 1f * schedule_controll.speed_buff_f);
                    }
                }
                if (schedule_controll.what_week_int == 4)
                {
                    manager_iron_setting();
                    for (int num5 = 0; num5 < btn_week.Length; num5++)
                    {
                        btn_week[num5].SetActive(value: false);
                        btn_week[3].SetActive(value: true);
                        btn_week[3].GetComponent<Button>().enabled = false;
                        btn_week[3].GetComponent<Image>().color = new Color32(120, 120, 120, byte.MaxValue);
                        Invoke("btn_go_ok", 1f - 1f * schedule_controll.speed_buff_f);
                    }
                }
                // Language codes map to message builders: "1" and "4" use the KOR pair, "2" the
                // ENG pair, "3" the PO pair, and "5" to "7" the ch pair. Each pair sets the
                // dialogue text once and starts the countdown.
                setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
                if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4")
                {
                    change_lang_KOR();
                    KOR2();
                }
                if (setting_controll.lang_int == "2")
                {
                    change_lang_ENG();
                    ENG2();
                }
                if (setting_controll.lang_int == "3")
                {
                    change_lang_PO();
                    PO2();
                }
                if (setting_controll.lang_int == "5" || setting_controll.lang_int == "6" || setting_controll.lang_int == "7")
                {
                    change_lang_ch();
                    ch2();
                }
                // Both manual buttons are hidden in this path, so leaving depends on the week
                // button or the countdown.
                GoScheBtn.SetActive(value: false);
                ExitBtn.SetActive(value: false);
            }
            // The no-HP variant hides all week buttons and shows the recovery button, plus
            // schedule and exit buttons, so no automatic advance is started here.
            if (base.gameObject.name == "No_HP")
            {
                btn_HP_recovery.SetActive(value: true);
                for (int num6 = 0; num6 < btn_week.Length; num6++)
                {
                    btn_week[num6].SetActive(value: false);
                }
                manager_Text.text = $"{text_controll.data[330][setting_controll.lang_int]}";
                talk2_text.text = $"{text_controll.data[446][setting_controll.lang_int]}";
                go_text2.text = $"{text_controll.data[103][setting_controll.lang_int]}";
                HP_recovery_text.text = $"{text_controll.data[479][setting_controll.lang_int]}";
                GoScheBtn.SetActive(value: true);
                ExitBtn.SetActive(value: true);
            }
            // When a schedule window is open, every child of sche_mask_panel is removed so that
            // stale schedule entries do not remain under this pop-up.
            if ((bool)GameObject.Find("SCHEDULE(Clone)"))
            {
                foreach (Transform item in GameObject.Find("sche_mask_panel").transform)
                {
                    UnityEngine.Object.Destroy(item.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Scheduled from Start. Turns the current week's button back to full white and re-enables it,
    /// where Start had greyed it to 120,120,120.
    /// </summary>
    public void btn_go_ok()
    {
        if (schedule_controll.what_week_int == 1)
        {
            btn_week[0].GetComponent<Image>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            btn_week[0].GetComponent<Button>().enabled = true;
        }
        if (schedule_controll.what_week_int == 2)
        {
            btn_week[1].GetComponent<Image>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            btn_week[1].GetComponent<Button>().enabled = true;
        }
        if (schedule_controll.what_week_int == 3)
        {
            btn_week[2].GetComponent<Image>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            btn_week[2].GetComponent<Button>().enabled = true;
        }
        if (schedule_controll.what_week_int == 4)
        {
            btn_week[3].GetComponent<Image>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            btn_week[3].GetComponent<Button>().enabled = true;
        }
    }

    /// <summary>
    /// Chooses which resource icons appear, based on manager_N. Manager 0 rolls 0 to 29, so apple,
    /// iron and brick each have a 1 in 30 chance and nothing shows in 27 of 30 cases. Managers 1 to
    /// 3 show one icon at once. Managers 4 and 5 add apple after half a tick. Managers 6 to 9 show
    /// iron, then brick at half a tick and apple at a full tick.
    /// </summary>
    public void manager_iron_setting()
    {
        if (manage_controll.manager_N == 0)
        {
            int num = UnityEngine.Random.Range(0, 30);
            if (num == 0)
            {
                get_apple.SetActive(value: true);
            }
            if (num == 1)
            {
                get_iron.SetActive(value: true);
            }
            if (num == 2)
            {
                get_brick.SetActive(value: true);
            }
        }
        if (manage_controll.manager_N == 1)
        {
            get_apple.SetActive(value: true);
        }
        if (manage_controll.manager_N == 2)
        {
            get_iron.SetActive(value: true);
        }
        if (manage_controll.manager_N == 3)
        {
            get_brick.SetActive(value: true);
        }
        if (manage_controll.manager_N == 4)
        {
            get_iron.SetActive(value: true);
            // Delay shrinks with the speed buff: with speed_buff_f of 0.5 this is 0.25 s, and the
            // full-tick apple in the cases below becomes 0.5 s.
            Invoke("apple_true", 0.5f - 0.5f * schedule_controll.speed_buff_f);
        }
        if (manage_controll.manager_N == 5)
        {
            get_brick.SetActive(value: true);
            Invoke("apple_true", 0.5f - 0.5f * schedule_controll.speed_buff_f);
        }
        if (manage_controll.manager_N == 6)
        {
            get_iron.SetActive(value: true);
            Invoke("brick_true", 0.5f - 0.5f * schedule_controll.speed_buff_f);
        }
        if (manage_controll.manager_N == 7)
        {
            get_iron.SetActive(value: true);
            Invoke("brick_true", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            Invoke("apple_true", 1f - 1f * schedule_controll.speed_buff_f);
        }
        if (manage_controll.manager_N == 8)
        {
            get_iron.SetActive(value: true);
            Invoke("brick_true", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            Invoke("apple_true", 1f - 1f * schedule_controll.speed_buff_f);
        }
        if (manage_controll.manager_N == 9)
        {
            get_iron.SetActive(value: true);
            Invoke("brick_true", 0.5f - 0.5f * schedule_controll.speed_buff_f);
            Invoke("apple_true", 1f - 1f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Invoke target used by manager_iron_setting to reveal the brick icon after a delay.
    /// </summary>
    public void brick_true()
    {
        get_brick.SetActive(value: true);
    }

    /// <summary>
    /// Invoke target used by manager_iron_setting to reveal the apple icon after a delay.
    /// </summary>
    public void apple_true()
    {
        get_apple.SetActive(value: true);
    }

    /// <summary>
    /// Tries to refill HP through Main_controll. The schedule opens only if no
    /// "dont_have_money_text" object exists afterwards, since that object's presence is what marks
    /// an unaffordable refill.
    /// </summary>
    public void btn_hp_full()
    {
        GameObject.Find("Main_panel").GetComponent<Main_controll>().All_HPBtn();
        if (!(bool)GameObject.Find("dont_have_money_text"))
        {
            GoSche();
        }
    }

    /// <summary>
    /// Schedule button. In mode 0 it opens the schedule and closes this pop-up. In mode 3 it ends
    /// the tutorial overlay, removes every Tuto_arrow clone under Money_panel and closes. Other
    /// modes do nothing here.
    /// </summary>
    public void GoSche()
    {
        if (GotoLiving.gift_int == 0)
        {
            Main_controll.open_schedule();
            exitBtn();
        }
        if (GotoLiving.gift_int == 3)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().TutorialQuitBtn();
            foreach (Transform item in GameObject.Find("Money_panel").transform)
            {
                if (item.gameObject.name == "Tuto_arrow(Clone)")
                {
                    UnityEngine.Object.Destroy(item.gameObject);
                }
            }
            exitBtn();
        }
    }

    /// <summary>
    /// Common close path: plays the click sound, resets gift_int to 0 so the next pop-up starts in
    /// weekly mode, clears GameOBJ_name and destroys this object. Events are resumed only for modes
    /// 1 and 2.
    /// </summary>
    public void exitBtn()
    {
        if (GotoLiving.gift_int == 1 || GotoLiving.gift_int == 2)
        {
            Event_controller.NoEventFalse();
        }
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        GotoLiving.gift_int = 0;
        Main_controll.GameOBJ_name = string.Empty;
        UnityEngine.Object.Destroy(base.gameObject);
    }

    /// <summary>
    /// Builds the earnings message in the KOR word order, with both amounts formatted with thousand
    /// separators. Week 4 shows only the earnings. Other weeks draw 0 to 99: 0 to 49 add text 331
    /// and 50 to 98 add text 332, each prefixed with the next week number. A draw of 99 (1%)
    /// replaces the whole message with text 333.
    /// </summary>
    public void change_lang_KOR()
    {
        manager_Text.text = $"{text_controll.data[330][setting_controll.lang_int]}";
        if (schedule_controll.what_week_int == 4)
        {
            talk2_text.text = $"{text_controll.data[341][setting_controll.lang_int]} {income_controll.in_sche_earn:n0}{text_controll.G_text},\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}";
            return;
        }
        int num = UnityEngine.Random.Range(0, 100);
        if (num >= 0 && num <= 49)
        {
            // The week number shown is the coming week: during week 2 this prints 3 before text
            // 331.
            talk2_text.text = $"{text_controll.data[341][setting_controll.lang_int]} {income_controll.in_sche_earn:n0}{text_controll.G_text},\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}\n{schedule_controll.what_week_int + 1}{text_controll.data[331][setting_controll.lang_int]}";
        }
        if (num >= 50 && num <= 98)
        {
            talk2_text.text = $"{text_controll.data[341][setting_controll.lang_int]} {income_controll.in_sche_earn:n0}{text_controll.G_text},\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}\n{schedule_controll.what_week_int + 1}{text_controll.data[332][setting_controll.lang_int]}";
        }
        if (num == 99)
        {
            talk2_text.text = $"{text_controll.data[333][setting_controll.lang_int]}";
        }
    }

    /// <summary>
    /// Countdown step for languages "1" and "4". It lowers count_down, shows it on go_text and
    /// re-invokes itself every 1 - speed_buff_f seconds. At zero it runs the btn_go method for the
    /// current week.
    /// </summary>
    public void KOR2()
    {
        if (count_down == 0)
        {
            if (schedule_controll.what_week_int == 1)
            {
                // Dispatches by name with zero delay; what_week_int is read when the countdown
                // ends, not when it started.
                Invoke("btn_go_1", 0f);
            }
            if (schedule_controll.what_week_int == 2)
            {
                Invoke("btn_go_2", 0f);
            }
            if (schedule_controll.what_week_int == 3)
            {
                Invoke("btn_go_3", 0f);
            }
            if (schedule_controll.what_week_int == 4)
            {
                Invoke("btn_go_4", 0f);
            }
        }
        else
        {
            count_down--;
            go_text.text = $"{text_controll.data[103][setting_controll.lang_int]}({count_down})";
            Invoke("KOR2", 1f - 1f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Same structure as change_lang_KOR, but the amount comes before text 341 and no week number
    /// precedes texts 331 and 332; text 333 again has a 1 in 100 chance.
    /// </summary>
    public void change_lang_ENG()
    {
        manager_Text.text = $"{text_controll.data[330][setting_controll.lang_int]}";
        if (schedule_controll.what_week_int == 4)
        {
            talk2_text.text = $"{text_controll.data[341][setting_controll.lang_int]} {income_controll.in_sche_earn:n0}{text_controll.G_text}\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}";
            return;
        }
        int num = UnityEngine.Random.Range(0, 100);
        if (num >= 0 && num <= 49)
        {
            talk2_text.text = $"{income_controll.in_sche_earn:n0}{text_controll.G_text} {text_controll.data[341][setting_controll.lang_int]}\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}\n{text_controll.data[331][setting_controll.lang_int]}";
        }
        if (num >= 50 && num <= 98)
        {
            talk2_text.text = $"{income_controll.in_sche_earn:n0}{text_controll.G_text} {text_controll.data[341][setting_controll.lang_int]}\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}\n{text_controll.data[332][setting_controll.lang_int]}";
        }
        if (num == 99)
        {
            talk2_text.text = $"{text_controll.data[333][setting_controll.lang_int]}";
        }
    }

    /// <summary>
    /// Countdown step for language "2", with the same tick and dispatch rules as KOR2.
    /// </summary>
    public void ENG2()
    {
        if (count_down == 0)
        {
            if (schedule_controll.what_week_int == 1)
            {
                Invoke("btn_go_1", 0f);
            }
            if (schedule_controll.what_week_int == 2)
            {
                Invoke("btn_go_2", 0f);
            }
            if (schedule_controll.what_week_int == 3)
            {
                Invoke("btn_go_3", 0f);
            }
            if (schedule_controll.what_week_int == 4)
            {
                Invoke("btn_go_4", 0f);
            }
        }
        else
        {
            count_down--;
            go_text.text = $"{text_controll.data[103][setting_controll.lang_int]}({count_down})";
            Invoke("ENG2", 1f - 1f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Countdown step for languages "5" to "7", with the same tick and dispatch rules as KOR2.
    /// </summary>
    public void ch2()
    {
        if (count_down == 0)
        {
            if (schedule_controll.what_week_int == 1)
            {
                Invoke("btn_go_1", 0f);
            }
            if (schedule_controll.what_week_int == 2)
            {
                Invoke("btn_go_2", 0f);
            }
            if (schedule_controll.what_week_int == 3)
            {
                Invoke("btn_go_3", 0f);
            }
            if (schedule_controll.what_week_int == 4)
            {
                Invoke("btn_go_4", 0f);
            }
        }
        else
        {
            count_down--;
            go_text.text = $"{text_controll.data[103][setting_controll.lang_int]}({count_down})";
            Invoke("ch2", 1f - 1f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Variant for language "3": the amount comes first, and in the week-4 form no space separates
    /// the currency text from text 341.
    /// </summary>
    public void change_lang_PO()
    {
        manager_Text.text = $"{text_controll.data[330][setting_controll.lang_int]}";
        if (schedule_controll.what_week_int == 4)
        {
            talk2_text.text = $"{income_controll.in_sche_earn:n0}{text_controll.G_text}{text_controll.data[341][setting_controll.lang_int]}\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}";
            return;
        }
        int num = UnityEngine.Random.Range(0, 100);
        if (num >= 0 && num <= 49)
        {
            talk2_text.text = $"{income_controll.in_sche_earn:n0}{text_controll.G_text} {text_controll.data[341][setting_controll.lang_int]}\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}\n{text_controll.data[331][setting_controll.lang_int]}";
        }
        if (num >= 50 && num <= 98)
        {
            talk2_text.text = $"{income_controll.in_sche_earn:n0}{text_controll.G_text} {text_controll.data[341][setting_controll.lang_int]}\n{text_controll.data[342][setting_controll.lang_int]} {income_controll.in_sche_click_earn:n0}{text_controll.G_text}{text_controll.data[343][setting_controll.lang_int]}\n{text_controll.data[332][setting_controll.lang_int]}";
        }
        if (num == 99)
        {
            talk2_text.text = $"{text_controll.data[333][setting_controll.lang_int]}";
        }
    }

    /// <summary>
    /// Short message for languages "5" to "7", without earnings: text 332 in week 4 and text 331
    /// otherwise.
    /// </summary>
    public void change_lang_ch()
    {
        manager_Text.text = $"{text_controll.data[330][setting_controll.lang_int]}";
        if (schedule_controll.what_week_int == 4)
        {
            talk2_text.text = $"{text_controll.data[332][setting_controll.lang_int]}";
        }
        else
        {
            talk2_text.text = $"{text_controll.data[331][setting_controll.lang_int]}";
        }
    }

    /// <summary>
    /// Countdown step for language "3". Its first tick is its own, and later ticks are scheduled
    /// under the name "ENG2", whose body is the same.
    /// </summary>
    public void PO2()
    {
        if (count_down == 0)
        {
            if (schedule_controll.what_week_int == 1)
            {
                Invoke("btn_go_1", 0f);
            }
            if (schedule_controll.what_week_int == 2)
            {
                Invoke("btn_go_2", 0f);
            }
            if (schedule_controll.what_week_int == 3)
            {
                Invoke("btn_go_3", 0f);
            }
            if (schedule_controll.what_week_int == 4)
            {
                Invoke("btn_go_4", 0f);
            }
        }
        else
        {
            count_down--;
            go_text.text = $"{text_controll.data[103][setting_controll.lang_int]}({count_down})";
            Invoke("ENG2", 1f - 1f * schedule_controll.speed_buff_f);
        }
    }

    /// <summary>
    /// Ends week 1. The order matters: fan_plus and btn_reset run first, and btn_reset folds this
    /// week's in_sche_earn into income_long before clearing it. Only then does the week move to 2
    /// and get saved, and what_week_controll update the schedule view.
    /// </summary>
    public void btn_go_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        fan_plus();
        // While Tutorial_N is 0 a TUTORIAL clone is expected to exist, and its next step is
        // triggered here.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }
        suc_fail_N = 0;
        talk_box_controll.result_talk_N = 0;
        btn_reset();
        // The week advances only if it still equals 1, so a second dispatch after the first has
        // already advanced does not skip a week.
        if (schedule_controll.what_week_int == 1)
        {
            schedule_controll.what_week_int = 2;
            PlayerPrefs.SetInt("what_week_int", schedule_controll.what_week_int);
            schedule_controll_2.what_week_controll();
        }
        UnityEngine.Object.Destroy(base.gameObject);
    }

    /// <summary>
    /// Ends week 2 and moves to week 3, in the same order and with the same guard as btn_go_1.
    /// </summary>
    public void btn_go_2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        fan_plus();
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }
        suc_fail_N = 0;
        talk_box_controll.result_talk_N = 0;
        btn_reset();
        if (schedule_controll.what_week_int == 2)
        {
            schedule_controll.what_week_int = 3;
            PlayerPrefs.SetInt("what_week_int", schedule_controll.what_week_int);
            schedule_controll_2.what_week_controll();
        }
        UnityEngine.Object.Destroy(base.gameObject);
    }

    /// <summary>
    /// Ends week 3 and moves to week 4, in the same order and with the same guard as btn_go_1.
    /// </summary>
    public void btn_go_3()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        fan_plus();
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }
        suc_fail_N = 0;
        talk_box_controll.result_talk_N = 0;
        btn_reset();
        if (schedule_controll.what_week_int == 3)
        {
            schedule_controll.what_week_int = 4;
            PlayerPrefs.SetInt("what_week_int", schedule_controll.what_week_int);
            schedule_controll_2.what_week_controll();
        }
        UnityEngine.Object.Destroy(base.gameObject);
    }

    /// <summary>
    /// Ends week 4, with no tutorial step. It reads the current group's month (default 1) from
    /// PlayerPrefs. Month 12 goes to the award flow and returns. Any other month sets week 5, saves
    /// it and opens the SCHE_RESULT panel.
    /// </summary>
    public void btn_go_4()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        fan_plus();
        suc_fail_N = 0;
        talk_box_controll.result_talk_N = 0;
        btn_reset();
        if (schedule_controll.what_week_int == 4)
        {
            date_controll.month = PlayerPrefs.GetInt("month_" + IdolGroup.NowGroup_N, 1);
            if (date_controll.month == 12)
            {
                schedule_controll_2.pre_award();
                UnityEngine.Object.Destroy(base.gameObject);
                return;
            }
            schedule_controll.what_week_int = 5;
            PlayerPrefs.SetInt("what_week_int", schedule_controll.what_week_int);
            // The prefab is loaded once as a template to copy localPosition and localScale,
            // because SetParent keeps world placement and would otherwise leave the new panel
            // offset.
            Main_controll._child2 = (Resources.Load("Prefab/SCHE_RESULT") as GameObject);
            Main_controll._child = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/SCHE_RESULT")) as GameObject);
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        UnityEngine.Object.Destroy(base.gameObject);
    }

    public static void destory_prefab()
    {
    }

    /// <summary>
    /// Closes the week's accounting. It adds in_sche_earn to income_long before zeroing it, so
    /// swapping these steps would drop the week's income. It also clears the per-week counters for
    /// gifts, solo, love, paper, current schedule slot and talk boxes.
    /// </summary>
    public void btn_reset()
    {
        income_controll.income_long += income_controll.in_sche_earn;
        income_controll.living_repeat();
        pre_Autograph_session.gift_sco = 0;
        schedule_controll_2.solo_check = 0;
        love_controll.love_check = 0;
        income_controll.in_sche_click_earn = 0L;
        income_controll.in_sche_earn = 0L;
        schedule_controll.paper_destory_int = 0;
        schedule_controll.now_sche_int = 0;
        talk_box_talk_controll.MC_N = 0;
        talk_box_talk_controll.visible_talk_N = 0;
    }

    /// <summary>
    /// Picks a random fan gain from bands of test_tatal_rank, then adds it to bad_controll.fan_N
    /// and shows a floating Plus_fan effect. For example, a rank of 700 falls in the 500-to-9999
    /// band and adds 50 to 199, since the integer upper bound is excluded.
    /// </summary>
    public void fan_plus()
    {
        if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(0, 50);
        }
        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(50, 200);
        }
        if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(200, 500);
        }
        if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(500, 2500);
        }
        // Checked after the previous band, so for ranks from 1,000,000 up to 9,999,999 this later
        // assignment is the one that stays, giving 2500 to 4999.
        if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(2500, 5000);
        }
        if (10000000 <= schedule_controll.test_tatal_rank)
        {
            bad_controll.random_minus_fan = UnityEngine.Random.Range(5000, 10000);
        }
        // The effect is parented to Money_panel at a fixed local position and copies only its
        // scale from the prefab.
        Main_controll._child2 = (Resources.Load("schedule/prefab/Plus_fan") as GameObject);
        Main_controll._child = (UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/Plus_fan")) as GameObject);
        Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
        Main_controll._child.transform.localPosition = new Vector3(-129f, -1311f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        // fan_N_repeat runs after fan_N is raised so that it sees the new total.
        bad_controll.fan_N += bad_controll.random_minus_fan;
        income_controll.fan_N_repeat();
    }
}
