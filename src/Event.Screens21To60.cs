/*
 * Fills the event screen for a run of numbered events. Each event_N method writes localized text
 * into the talk and content labels, and some also swap a background sprite loaded with
 * Resources.Load or switch on a prop object. The text comes from text_controll.data, indexed by a
 * row number and then by setting_controll.lang_int. The methods ending in _No apply the outcome of
 * refusing an event: they read fan counts stored as strings and passion values stored as floats in
 * PlayerPrefs, scale them down and write them back. fan_drop and conffeti instantiate prefabs
 * under named scene objects, using Main_controll._child and _child2 as scratch references.
 * EventIdol_Name, GroupName, NumofIdols, EventType and the UI references are fields of the partial
 * Event class that these methods read but never assign.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;

public partial class Event : MonoBehaviour
{
    /// <summary>
    /// Refusal outcome for every idol in the office: each stored fan count is cut by 3%, then the
    /// group panel shows the result and SayNo is raised. NumofIdols must not exceed the length of
    /// setIdolsinOffice.Idol_Numbers, or the loop index goes out of range.
    /// </summary>
    public void event_20_No()
    {
        jogong.SetActive(false);
        for (
        int Que = 0;
        Que < NumofIdols;
        Que++)
        {
            // Idol_Numbers holds each idol's id as a string, and that id forms the middle of the
            // PlayerPrefs key "Char_N_<id>_fan".
            string PlayerPrefs_add = setIdolsinOffice.Idol_Numbers[Que];

            // Fan counts are stored as strings, so values beyond the int range survive. A missing
            // key yields an empty string, which float.Parse rejects with an exception, stopping
            // the loop partway with the earlier idols already reduced.
            string fan_num = PlayerPrefs.GetString("Char_N_" + PlayerPrefs_add + "_fan");
            long fan_plus_long;
            // The product is computed in float and then truncated toward zero by the cast, so "15"
            // gives 14.55 and stores 14, and "1000" stores 970. A float keeps only about seven
            // significant digits, so very large counts come back rounded.
            fan_plus_long = (long)(float.Parse(fan_num) * 0.97f);
            // Counts above 900000000000000000 are clamped to that value, which fits in a long with
            // room to spare.
            if (fan_plus_long > 900000000000000000L)
            {
                PlayerPrefs.SetString("Char_N_" + PlayerPrefs_add + "_fan", "900000000000000000");
            }
            else if (fan_plus_long < -10000L)
            {
                PlayerPrefs.SetString("Char_N_" + PlayerPrefs_add + "_fan", "900000000000000000");
            }
            else
            {
                // The reduced count is written back as a plain decimal string, the same form the
                // read above parses.
                PlayerPrefs.SetString("Char_N_" + PlayerPrefs_add + "_fan", fan_plus_long.ToString());

            }

        }
        // Group-wide events write Group_talk_t and Content_t_3, while single-idol events write
        // Idol_talk_t or Manager_talk_t and Content_t.
        Group_talk_t.text = string.Format("{0}", text_controll.data[973][setting_controll.lang_int]);
        // The result line puts GroupName in front of row 860 followed by the fixed "-3%", and row
        // 974 goes on the next line.
        Content_t_3.text = string.Format("{0}{1} : -3%\n{2}", GroupName, text_controll.data[860][setting_controll.lang_int], text_controll.data[974][setting_controll.lang_int]);
        // SayNo is a class field, so the flag stays set after this method returns.
        SayNo = true;


    }

    /// <summary>
    /// Offer screen for the current event idol, with row 946 on a second line; money_text refreshes
    /// the money display. event_21_No holds the refusal outcome.
    /// </summary>
    public void event_21()
    {
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[976][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();

    }

    /// <summary>
    /// Refusal outcome for one idol only: the idol whose id is EventNumber_st loses 3% of its fans
    /// through the same parse, truncate and clamp steps as event_20_No.
    /// </summary>
    public void event_21_No()
    {

        // tears is indexed by EventType, so EventType must be a valid index into tears whenever
        // this runs.
        tears[EventType].SetActive(true);

        string fan_num = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan_plus_long;
        // For example, a stored "200" becomes 194.
        fan_plus_long = (long)(float.Parse(fan_num) * 0.97f);
        if (fan_plus_long > 900000000000000000L)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan_plus_long < -10000L)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan_plus_long.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n{2}", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[977][setting_controll.lang_int]);
    }

    public void event_22()
    {
        // Resources.Load finds the sprite by its path under a Resources folder and returns null
        // when nothing matches, which clears the Image's sprite.
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
        Manager_talk_t.text = string.Format("{0}", text_controll.data[978][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}", text_controll.data[997][setting_controll.lang_int]);

    }
    public void event_23()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
        // Row 447 serves as the speech line for events 23, 24, 25, 28 and 31, so editing that row
        // changes all of them.
        Idol_talk_t.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[998][setting_controll.lang_int]);

    }

    public void event_24()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[999][setting_controll.lang_int]);

    }

    public void event_25()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1000][setting_controll.lang_int]);
    }

    public void event_26()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
        Manager_talk_t.text = string.Format("{0}", text_controll.data[979][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}", text_controll.data[1001][setting_controll.lang_int]);
    }

    public void event_27()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
        Group_talk_t.text = string.Format("{0}", text_controll.data[980][setting_controll.lang_int]);
        Content_t_3.text = string.Format("{0}{1}", GroupName, text_controll.data[1002][setting_controll.lang_int]);
    }
    public void event_28()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_9");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1003][setting_controll.lang_int]);
    }

    public void event_29()
    {
        mokbal.SetActive(true);
        // The manager portrait is replaced with a camera sprite for this event; the mokbal prop is
        // shown just before.
        manager_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/camera_man_4_1");
        Manager_talk_t.text = string.Format("{0}", text_controll.data[881][setting_controll.lang_int]);
        // Two table rows joined by a newline make up the narration.
        Content_t.text = string.Format("{0}\n{1}", text_controll.data[1004][setting_controll.lang_int], text_controll.data[1005][setting_controll.lang_int]);
    }

    public void event_30()
    {
        Group_talk_t.text = string.Format("{0}", text_controll.data[981][setting_controll.lang_int]);
        Content_t_3.text = string.Format("{0}", text_controll.data[1006][setting_controll.lang_int]);
    }
    public void event_31()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1007][setting_controll.lang_int]);

    }
    public void event_32()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[979][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1008][setting_controll.lang_int]);

    }
    public void event_33()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[980][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1009][setting_controll.lang_int]);
        // Background assignment order relative to the texts does not matter here; each line only
        // sets a property.
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
    }
    public void event_34()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[979][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1010][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
    }

    public void event_35()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[982][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1011][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_11");
    }
    public void event_36()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[983][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1012][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
        // Besides the text and background, this event shows the phone prop.
        phone.SetActive(true);
    }
    public void event_37()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[979][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1013][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
    }

    public void event_38()
    {
        // NowGroup_N is turned into a string to build the key "FanClubName_<n>". An unset key
        // gives an empty name, so the narration then starts directly with row 1014's text.
        string GrouponNumber = IdolGroup.NowGroup_N.ToString();
        string GroupFanName;
        GroupFanName = PlayerPrefs.GetString("FanClubName_" + GrouponNumber);
        Group_talk_t.text = string.Format("{0}", text_controll.data[984][setting_controll.lang_int]);
        Content_t_3.text = string.Format("{0}{1}", GroupFanName, text_controll.data[1014][setting_controll.lang_int]);
    }
    
    public void event_39()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[985][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1015][setting_controll.lang_int]);
        // Events 39 and 58 to 60 all reuse gift_box with different sprites, so each of them sets
        // the sprite explicitly rather than relying on an earlier event.
        gift_box.SetActive(true);
        gift_box.GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/ball_1_2");
    }

    public void event_40()
    {   
        Idol_talk_t.text = string.Format("{0}", text_controll.data[986][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1016][setting_controll.lang_int]);
        // Shows the letter prop alongside the idol's texts.
        letter.SetActive(true);
    }

    public void event_41()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[987][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[1017][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_12");
    }

    public void event_42()
    {
        Group_talk_t.text = string.Format("{0}", text_controll.data[988][setting_controll.lang_int]);
        Content_t_3.text = string.Format("{0}{1}", GroupName, text_controll.data[1019][setting_controll.lang_int]);
    }
    public void event_43()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[989][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}", text_controll.data[1018][setting_controll.lang_int]);
        // Narration here is row 1018 alone, with no name prefix, and the CD prop is shown.
        CD.SetActive(true);
    }

    public void event_44()
    {
        // Offer screen with row 946 appended, as in event_21.
        Content_t.text = string.Format("{0}\n{1}", text_controll.data[990][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        // The format n0 groups digits and drops decimals, so 1234567 prints as "1,234,567" under a
        // culture that groups with commas.
        Price_t.text = string.Format("{0:n0}", Price_alone);
    }

    /// <summary>
    /// Heavier refusal: every idol in the office loses 20% of its fans and 10 passion points.
    /// </summary>
    public void event_44_No()
    {
        for (int Que = 0; Que < NumofIdols; Que++)
        {
            string PlayerPrefs_add = setIdolsinOffice.Idol_Numbers[Que];
            string fan_num = PlayerPrefs.GetString("Char_N_" + PlayerPrefs_add + "_fan");
            long fan_plus_long;
            // Same float-then-truncate step with a 0.8 factor, so "1000" stores 800 and "7" gives
            // 5.6, which stores 5.
            fan_plus_long = (long)(float.Parse(fan_num) * 0.8f);

            if (fan_plus_long > 900000000000000000L)
            {
                PlayerPrefs.SetString("Char_N_" + PlayerPrefs_add + "_fan", "900000000000000000");
            }
            else if (fan_plus_long < -10000L)
            {
                PlayerPrefs.SetString("Char_N_" + PlayerPrefs_add + "_fan", "900000000000000000");
            }
            else
            {
                PlayerPrefs.SetString("Char_N_" + PlayerPrefs_add + "_fan", fan_plus_long.ToString());
            }

            // Passion is a float under "Me_Idol_Passion_<id>". GetFloat returns 0 for a missing
            // key, so an unset value simply ends at 0 below instead of throwing.
            float heart_add = PlayerPrefs.GetFloat("Me_Idol_Passion_" + PlayerPrefs_add);

            // Passion is floored at zero: 25 becomes 15, while 10 and 7 both become 0.
            if (heart_add - 10f <= 0f)
            {
                PlayerPrefs.SetFloat("Me_Idol_Passion_" + PlayerPrefs_add, 0f);
            }
            else
            {
                PlayerPrefs.SetFloat("Me_Idol_Passion_" + PlayerPrefs_add, (heart_add - 10f));
            }
        }
        // The summary shows the fan loss with row 860 and the passion loss with row 863, each
        // prefixed by GroupName, and row 910 follows on the last line.
        Content_t.text = string.Format("{0}{1} : -20%\n{2}{3} : -10\n{4}", GroupName, text_controll.data[860][setting_controll.lang_int], GroupName, text_controll.data[863][setting_controll.lang_int], text_controll.data[910][setting_controll.lang_int]);
    }

    /// <summary>
    /// event_45 and event_46 run identical steps with the same rows and sprites.
    /// </summary>
    public void event_45()
    {
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[991][setting_controll.lang_int]);
        // Gender is stored per group under "Group_Gender_<n>". Only "m" and "f" match; any other
        // value, including a missing key, leaves the outfit and leg sprites as they were.
        string gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        if (gender == "m")
        {
            clo_change.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_1_a");
            // Both leg images get the same "_d" sprite, and the outfit image gets the "_a" sprite.
            leg_change1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_1_d");
            leg_change2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_1_d");
        }
        if (gender == "f")
        {
            clo_change.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_11_a");
            leg_change1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_11_d");
            leg_change2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_11_d");
        }

        // cigarette is switched on whatever the gender value was.
        cigarette.SetActive(true);
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1089][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_5");
    }

    /// <summary>
    /// Step for step the same as event_45.
    /// </summary>
    public void event_46()
    {
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[991][setting_controll.lang_int]);
        string gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        if (gender == "m")
        {
            clo_change.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_1_a");
            leg_change1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_1_d");
            leg_change2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_1_d");
        }
        if (gender == "f")
        {
            clo_change.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_11_a");
            leg_change1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_11_d");
            leg_change2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_11_d");
        }
        cigarette.SetActive(true);
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1089][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_5");
    }

    public void event_47()
    {
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[992][setting_controll.lang_int]);
        // Narration row 992 goes to Content_t and speech row 1090 to Idol_talk_t.
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1090][setting_controll.lang_int]);
    }

    public void event_48()
    {
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[993][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[904][setting_controll.lang_int]);
    }

    public void event_49()
    {
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[994][setting_controll.lang_int]);
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1091][setting_controll.lang_int]);
    }
    /// <summary>
    /// Spawns five copies of sche_fan_1 under the scene object named "fan_drop", all at y = -201,
    /// with x between -147 and 147. GameObject.Find returns only active objects, so that object
    /// must be active; it is looked up again for every copy.
    /// </summary>
    public void fan_drop()
    {
        // _child2 holds the loaded prefab asset, not an instance, so its scale can be copied.
        // _child holds the new instance. Both are Main_controll fields and are overwritten on
        // every spawn.
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
        // SetParent keeps the world position by default, which changes the local position and
        // scale. The next two lines set them to known local values.
        Main_controll._child.transform.SetParent(GameObject.Find("fan_drop").transform);
        Main_controll._child.transform.localPosition = new Vector3(-147f, -201f, 0f);
        // Copying the prefab's own localScale removes the scaling that reparenting introduced.
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
        Main_controll._child.transform.SetParent(GameObject.Find("fan_drop").transform);
        Main_controll._child.transform.localPosition = new Vector3(-147f, -201f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
        Main_controll._child.transform.SetParent(GameObject.Find("fan_drop").transform);
        Main_controll._child.transform.localPosition = new Vector3(147f, -201f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
        Main_controll._child.transform.SetParent(GameObject.Find("fan_drop").transform);
        Main_controll._child.transform.localPosition = new Vector3(-57f, -201f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
        Main_controll._child.transform.SetParent(GameObject.Find("fan_drop").transform);
        Main_controll._child.transform.localPosition = new Vector3(57f, -201f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public void event_50()
    {
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[995][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_4");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1089][setting_controll.lang_int]);
        // The fan prefabs are spawned after the texts are set. Each call adds five more copies,
        // and this method does not remove earlier ones.
        fan_drop();
    }

    public void event_51()
    {
        // This event changes BG_panl2, a second background image, rather than BG_panl.
        BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_13");
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[996][setting_controll.lang_int]);
    }

    /// <summary>
    /// Builds the narration from two fixed characters with ids 17 and 15. A player-set stage name
    /// is used if present; otherwise the built-in stage name for the current language.
    /// </summary>
    public void event_52()
    {
        // The key is "Me_Idol_stagename17", with no separator before the id, unlike the
        // "BCD_N_17_..." keys below.
        string StageNameGue = PlayerPrefs.GetString("Me_Idol_stagename" + 17);
        
        // GetString returns an empty string for a missing key, so a length of 0 means no custom
        // name was saved.
        if (StageNameGue.Length > 0)
        {
            GueAeName = PlayerPrefs.GetString("Me_Idol_stagename" + 17);

        }
        else
        {
            // lang_int is a string compared against "1" to "9", and each value picks a key suffix.
            // If it matches none of them, GueAeName keeps whatever it held before this call.
            if (setting_controll.lang_int == "1")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                GueAeName = PlayerPrefs.GetString("BCD_N_" + 17 + "_stagename_esp");
            }
        }

        // The same lookup for id 15 fills SunsilName.
        string StageNameSunsil = PlayerPrefs.GetString("Me_Idol_stagename" + 15);

        if (StageNameSunsil.Length > 0)
        {
            SunsilName = PlayerPrefs.GetString("Me_Idol_stagename" + 15);

        }
        else
        {
            if (setting_controll.lang_int == "1")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                SunsilName = PlayerPrefs.GetString("BCD_N_" + 15 + "_stagename_esp");
            }
        }

        // Final text is "<name 17><row 1035> <name 15><row 1036>", with a single space between the
        // halves.
        Content_t.text = string.Format("{0}{1} {2}{3}", GueAeName, text_controll.data[1035][setting_controll.lang_int], SunsilName, text_controll.data[1036][setting_controll.lang_int]);
    }

    /// <summary>
    /// Events 53, 55, 56 and 57 share a layout: a speech line, and two narration lines that both
    /// start with EventIdol_Name, the second always being row 1038. Each also shows background
    /// _127_14, Blanket and tears[EventType]. They differ only in the speech row and the first
    /// narration row.
    /// </summary>
    public void event_53()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[892][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}{3}", EventIdol_Name, text_controll.data[1037][setting_controll.lang_int], EventIdol_Name, text_controll.data[1038][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_14");
        Blanket.SetActive(true);
        // As in event_21_No, EventType must be a valid index into tears.
        tears[EventType].SetActive(true);
    }

    /// <summary>
    /// Uses the same two-line narration pattern as event_53, but with a different background and
    /// the mokbal_2 prop instead of Blanket and tears.
    /// </summary>
    public void event_54()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_15");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1039][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}{3}", EventIdol_Name, text_controll.data[1046][setting_controll.lang_int], EventIdol_Name, text_controll.data[1038][setting_controll.lang_int]);
        mokbal_2.SetActive(true);
    }

    public void event_55()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1040][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}{3}", EventIdol_Name, text_controll.data[1047][setting_controll.lang_int], EventIdol_Name, text_controll.data[1038][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_14");
        Blanket.SetActive(true);
        tears[EventType].SetActive(true);

    }

    public void event_56()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1041][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}{3}", EventIdol_Name, text_controll.data[1048][setting_controll.lang_int], EventIdol_Name, text_controll.data[1038][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_14");
        Blanket.SetActive(true);
        tears[EventType].SetActive(true);

    }

    public void event_57()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1042][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}{3}", EventIdol_Name, text_controll.data[1037][setting_controll.lang_int], EventIdol_Name, text_controll.data[1038][setting_controll.lang_int]);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_14");
        Blanket.SetActive(true);
        tears[EventType].SetActive(true);

    }

    /// <summary>
    /// Events 58 to 60 pair speech rows 1043 to 1045 with narration rows 1050 to 1052, add row 1053
    /// as a closing line, and each gives gift_box its own sprite.
    /// </summary>
    public void event_58()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1043][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[1050][setting_controll.lang_int], text_controll.data[1053][setting_controll.lang_int]);
        gift_box.SetActive(true);
        gift_box.GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/ball_1_2_1");
    }

    public void event_59()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1044][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[1051][setting_controll.lang_int], text_controll.data[1053][setting_controll.lang_int]);
        gift_box.SetActive(true);
        gift_box.GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/ball_1_2_2");
    }

    public void event_60()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1045][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[1052][setting_controll.lang_int], text_controll.data[1053][setting_controll.lang_int]);
        gift_box.SetActive(true);
        gift_box.GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/ball_1_2_3");
    }
    /// <summary>
    /// Spawns the Confetti prefab under the object named "EVENT(Clone)", the default name Unity
    /// gives an instantiated copy of an object called EVENT. That object must exist and be active,
    /// or Find returns null and the next line throws.
    /// </summary>
    public void conffeti()
    {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/Confetti/Confetti");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/Confetti/Confetti"));
        Main_controll._child.transform.SetParent(GameObject.Find("EVENT(Clone)").transform);
        // After reparenting, local position and scale are reset to the prefab's own values so the
        // confetti lands where the prefab defines it.
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
}
