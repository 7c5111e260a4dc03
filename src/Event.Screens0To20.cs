/*
 * Builds the screens for a run of scripted idol events, numbered 0 to 20, and applies what happens
 * when the player declines them. Each event_N method fills the shared UI text fields, backgrounds
 * and props for one offer. Each event_N_No method then writes the outcome of declining into the
 * same fields, with the penalty persisted to PlayerPrefs: a 3% fan cut stored as a string, a
 * passion cut stored as a float, or a call to Expulsion. All visible text comes from
 * text_controll.data in the language chosen by setting_controll.lang_int. EventIdol_Name,
 * EventNumber_st and EventType must be set before any of these methods runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Text;
using DG.Tweening;


public partial class Event : MonoBehaviour
{
    /// <summary>
    /// Fills the offer screen for event 0. The idol line, the two-part content text, the price and
    /// the "_127" background are each set separately, so every field this screen shows is
    /// overwritten.
    /// </summary>
    public void event_0()
    {
        // text_controll.data is indexed first by a row number and then by the language key, which
        // is a string. Every label in this file uses this lookup, so changing
        // setting_controll.lang_int switches all of them to the other language.
        Idol_talk_t.text = string.Format("{0}", text_controll.data[932][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[922][setting_controll.lang_int], text_controll.data[923][setting_controll.lang_int]);
        // The "n0" format adds group separators and drops decimals, so a Price_alone of 1234567
        // shows as "1,234,567" under a culture that uses commas.
        Price_t.text = string.Format("{0:n0}", Price_alone);
        // Resources.Load returns null when no sprite named "_127" sits in a Resources folder. The
        // Image then draws only its plain colour instead of failing.
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
    }
    /// <summary>
    /// Declines event 0. It calls Expulsion first, then replaces the idol line and the content
    /// text; the price and background set by event_0 stay as they were.
    /// </summary>
    public void event_0_No()
    {
        Expulsion();
        Idol_talk_t.text = string.Format("{0}", text_controll.data[933][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[924][setting_controll.lang_int]);
    }
    /// <summary>
    /// Same screen as event_0 except for the idol line, which comes from row 934.
    /// </summary>
    public void event_1()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[934][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[922][setting_controll.lang_int], text_controll.data[923][setting_controll.lang_int]);
        Price_t.text = string.Format("{0:n0}", Price_alone);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
    }
    /// <summary>
    /// Behaves exactly like event_0_No, with the same rows and the same call to Expulsion.
    /// </summary>
    public void event_1_No()
    {
        Expulsion();
        Idol_talk_t.text = string.Format("{0}", text_controll.data[933][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[924][setting_controll.lang_int]);
    }
    /// <summary>
    /// Same screen as event_0 except for the idol line, which comes from row 935.
    /// </summary>
    public void event_2()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[935][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[922][setting_controll.lang_int], text_controll.data[923][setting_controll.lang_int]);
        Price_t.text = string.Format("{0:n0}", Price_alone);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
    }
    public void event_2_No()
    {
        Expulsion();
        Idol_talk_t.text = string.Format("{0}", text_controll.data[933][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[924][setting_controll.lang_int]);
        // Unlike the handlers for events 0 and 1, this refusal also raises the shared SayNo flag.
        SayNo = true;
    }
    /// <summary>
    /// Same screen as event_0 except for the idol line, which comes from row 936.
    /// </summary>
    public void event_3()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[936][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[922][setting_controll.lang_int], text_controll.data[923][setting_controll.lang_int]);
        Price_t.text = string.Format("{0:n0}", Price_alone);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
    }
    public void event_3_No()
    {
        Expulsion();
        // The idol reply comes from row 937 here, not 933 as in the earlier refusals.
        Idol_talk_t.text = string.Format("{0}", text_controll.data[937][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[924][setting_controll.lang_int]);
        SayNo = true;
    }
    /// <summary>
    /// Uses its own content rows (925 and 946) and the "_127_1" background, but still shows
    /// Price_alone like events 0 to 3.
    /// </summary>
    public void event_4()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[938][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[925][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        Price_t.text = string.Format("{0:n0}", Price_alone);
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_1");
    }
    public void event_4_No()
    {
        Expulsion();
        Idol_talk_t.text = string.Format("{0}", text_controll.data[939][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}", EventIdol_Name, text_controll.data[924][setting_controll.lang_int]);
        SayNo = true;
        // Image colour multiplies the sprite, so this keeps red at full strength and scales green
        // and blue to 182/255, about 71%. The result is a reddish tint on the head.
        idol_head.GetComponent<Image>().color = new Color32(255, 182, 182, 255);
    }

    /// <summary>
    /// Creates one flash prefab instance at a random spot on BG_panel. event_5 calls it repeatedly.
    /// </summary>
    public void flash_effect_drop()
    {
        // The float overload of Random.Range includes both ends, so x falls within -200 to 241 and
        // y within -200 to -30 in BG_panel's local space.
        float x = UnityEngine.Random.Range(-200f, 241f);
        float y = UnityEngine.Random.Range(-200f, -30f);
        // _child2 keeps the prefab asset itself, not an instance. It is read only for its
        // localScale, a few lines below.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/flash_effect");
        // _child is a shared field that is overwritten on every call, so it only ever refers to
        // the newest flash.
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/flash_effect"));
        // GameObject.Find only finds an active object named "BG_panel"; if none exists, it returns
        // null and this line throws. SetParent with one argument keeps the world transform, which
        // changes the local scale.
        Main_controll._child.transform.SetParent(GameObject.Find("BG_panel").transform);
        // The position is set after parenting so that x and y count from BG_panel's origin and not
        // from world space.
        Main_controll._child.transform.localPosition = new Vector3(x, y, 0f);
        // Copying the prefab's scale undoes the change that SetParent made to preserve world
        // scale, so each flash appears at its authored size.
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// Starts the flash effect and shows event 5's offer. The price goes through money_text, not
    /// through Price_alone.
    /// </summary>
    public void event_5()
    {
        // Runs flash_effect_drop right away and then every 0.2 seconds, about five new flashes a
        // second, each a separate child of BG_panel.
        InvokeRepeating("flash_effect_drop", 0.0f, 0.2f);
        Idol_talk_t.text = string.Format("{0}", text_controll.data[940][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[926][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_2");
    }
    /// <summary>
    /// Declines event 5. It cuts this idol's stored fan count by 3%, shows the drop, and turns on
    /// the tears object for the current event type.
    /// </summary>
    public void event_5_No()
    {
        // The fan count is stored as a string under "Char_N_<number>_fan". float.Parse throws on
        // an empty or non-numeric string, so the key must already hold a number.
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        // The result is truncated toward zero, not rounded. For example, 333 fans become 333 ×
        // 0.97 = 323.01, which is stored as 323. Above about 16.7 million, float cannot hold every
        // integer, so large counts lose their last digits before the cut.
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        // Any result above 900000000000000000 is written back as that exact figure, which keeps
        // the stored value under that ceiling.
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            // In the normal case, the truncated count is stored in its plain integer form.
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Idol_talk_t.text = string.Format("{0}", text_controll.data[921][setting_controll.lang_int]);
        // The text shows a fixed "-3%", which matches the 0.97 factor used above.
        Content_t.text = string.Format("{0}{1} : -3%\n\n{2} ", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[947][setting_controll.lang_int]);
        // EventType must be a valid index into tears, or this line throws.
        tears[EventType].SetActive(true);
    }
    /// <summary>
    /// Unlike the other offers, there is no line break between the name-led row 927 and row 946.
    /// </summary>
    public void event_6()
    {
        Content_t.text = string.Format("{0}{1}{2}", EventIdol_Name, text_controll.data[927][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();
    }
    /// <summary>
    /// Applies the same 3% fan cut as event_5_No to the event's idol, and also raises SayNo before
    /// showing the tears.
    /// </summary>
    public void event_6_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n\n{2} ", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[942][setting_controll.lang_int]);
        SayNo = true;
        tears[EventType].SetActive(true);
    }
    /// <summary>
    /// A group event. It writes to Content_t_3 and Group_talk_t instead of the single-idol fields,
    /// and does not use EventIdol_Name.
    /// </summary>
    public void event_7()
    {
        Content_t_3.text = string.Format("{0}{1}", text_controll.data[928][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();
        Group_talk_t.text = string.Format("{0}", text_controll.data[1087][setting_controll.lang_int]);
    }
    /// <summary>
    /// Declines event 7 by cutting the fan count of each idol in the office by 3%, one PlayerPrefs
    /// key at a time.
    /// </summary>
    public void event_7_No()
    {
        for (int i = 0; i < NumofIdols; i++)
        {
            // NumofIdols must not exceed the length of setIdolsinOffice.Idol_Numbers. Every entry
            // read must also have a numeric fan string, or float.Parse throws partway through and
            // leaves the earlier idols already cut.
            string Numberint = setIdolsinOffice.Idol_Numbers[i];

            string get_fan = PlayerPrefs.GetString("Char_N_" + Numberint + "_fan");
            long fan = (Int64)(float.Parse(get_fan) * 0.97f);
            if (fan > 900000000000000000)
            {
                PlayerPrefs.SetString("Char_N_" + Numberint + "_fan", "900000000000000000");
            }
            else if (fan < -10000)
            {
                PlayerPrefs.SetString("Char_N_" + Numberint + "_fan", "900000000000000000");
            }
            else
            {
                PlayerPrefs.SetString("Char_N_" + Numberint + "_fan", fan.ToString());
            }
        }
        // The group-level text names GroupName instead of one idol, but uses the same row 860 and
        // "-3%" label as the single-idol refusals.
        Content_t_3.text = string.Format("{0}{1} : -3%\n\n{2} ", GroupName, text_controll.data[860][setting_controll.lang_int], text_controll.data[943][setting_controll.lang_int]);
        Group_talk_t.text = string.Format("{0}", text_controll.data[1088][setting_controll.lang_int]);
    }
    /// <summary>
    /// Dresses the event idol in a different outfit, shows a cigarette, and switches to the
    /// "_127_5" background before showing the offer.
    /// </summary>
    public void event_8()
    {
        SpClo.gameObject.SetActive(false);
        // The gender is read per group, keyed by IdolGroup.NowGroup_N, not per idol.
        string gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        // The "m" and "f" checks are separate. Any other stored value, including an empty string
        // for a missing key, leaves all three clothing sprites unchanged.
        if (gender == "m")
        {
            // Both leg images get the same "_d" sprite, and the body gets the matching "_a" sprite
            // of the same set.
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
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_5");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1089][setting_controll.lang_int]);
        // An alpha of 0 in an Image colour makes SpHair fully transparent, so the RGB part has no
        // visible effect.
        SpHair.GetComponent<Image>().color = new Color32(0, 0, 255, 0);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[929][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();
    }
    /// <summary>
    /// Same 3% fan cut as the other single-idol refusals. Only the content text changes here; the
    /// cigarette, outfit and background from event_8 remain.
    /// </summary>
    public void event_8_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n\n{2} ", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[864][setting_controll.lang_int]);
    }
    /// <summary>
    /// Uses the "_127_1" background and the same reddish head tint as event_4_No, but here it is
    /// applied on the offer screen.
    /// </summary>
    public void event_9()
    {
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_1");
        Idol_talk_t.text = string.Format("{0}", text_controll.data[859][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[930][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();
        idol_head.GetComponent<Image>().color = new Color32(255, 182, 182, 255);
    }
    /// <summary>
    /// Same 3% fan cut. The idol line is reset to row 1089, the same row that event_8 shows.
    /// </summary>
    public void event_9_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n\n{2} ", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[944][setting_controll.lang_int]);
        Idol_talk_t.text = string.Format("{0}", text_controll.data[1089][setting_controll.lang_int]);
    }
    /// <summary>
    /// A plain offer: the name-led content from row 931 plus row 946, and the price from
    /// money_text.
    /// </summary>
    public void event_10()
    {
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[931][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();
    }
    /// <summary>
    /// Same 3% fan cut, followed by setting SayNo. Row 945 is the closing text, also used by
    /// event_14_No.
    /// </summary>
    public void event_10_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n\n{2} ", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[945][setting_controll.lang_int]);
        SayNo = true;
    }
    /// <summary>
    /// A plain offer built from rows 948 and 946.
    /// </summary>
    public void event_11()
    {
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[948][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();
    }
    /// <summary>
    /// Same 3% fan cut, with row 891 as the closing text.
    /// </summary>
    public void event_11_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n\n{2} ", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[891][setting_controll.lang_int]);
    }
    /// <summary>
    /// A plain offer built from rows 949 and 946.
    /// </summary>
    public void event_12()
    {
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[949][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        money_text();
    }
    /// <summary>
    /// Same 3% fan cut, with row 950 as the closing text.
    /// </summary>
    public void event_12_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n\n{2} ", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[950][setting_controll.lang_int]);
    }
    /// <summary>
    /// Sets the content, price and idol line. Unlike most offers, it uses row 952 in place of 946
    /// for the second line.
    /// </summary>
    public void event_13()
    {
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[951][setting_controll.lang_int], text_controll.data[952][setting_controll.lang_int]);
        money_text();
        Idol_talk_t.text = string.Format("{0}", text_controll.data[986][setting_controll.lang_int]);
    }
    /// <summary>
    /// Declines event 13 by lowering the passion of each idol in the office, not their fans.
    /// Passion is stored with SetFloat, not as a string.
    /// </summary>
    public void event_13_No()
    {
        // Each Idol_Numbers entry up to NumofIdols is read. A missing passion key reads as 0 and
        // is written back as 0.
        for (int i = 0; i < NumofIdols; i++)
        {
            string Numberint = setIdolsinOffice.Idol_Numbers[i];

            float pass = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Numberint);
            // The passion loses a fifth of its old value, for example 50 becomes 40. Any
            // result at or below zero is stored as exactly 0, so negative passion is never written
            // here.
            if (pass * 0.8f <= 0)
            {
                PlayerPrefs.SetFloat("Me_Idol_Passion_" + Numberint, 0f);
            }
            else
            {
                PlayerPrefs.SetFloat("Me_Idol_Passion_" + Numberint, pass * 0.8f);
            }
        }
        // The display text shows "-20%" beside the group name, matching the stored value of pass *
        // 0.8.
        Content_t.text = string.Format("{0}{1} : -20%\n\n{2} ", GroupName, text_controll.data[863][setting_controll.lang_int], text_controll.data[953][setting_controll.lang_int]);
    }
    /// <summary>
    /// Speaks through Manager_talk_t, not the idol line, and turns on BBADDA alongside the offer.
    /// </summary>
    public void event_14()
    {
        Manager_talk_t.text = string.Format("{0}", text_controll.data[954][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[955][setting_controll.lang_int], text_controll.data[956][setting_controll.lang_int]);
        money_text();
        BBADDA.SetActive(true);
    }
    /// <summary>
    /// Same 3% fan cut. Unlike most refusals, only one line break separates the result from the
    /// closing row 945.
    /// </summary>
    public void event_14_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Manager_talk_t.text = string.Format("{0}", text_controll.data[957][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1} : -3%\n{2} ", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[945][setting_controll.lang_int]);
    }
    /// <summary>
    /// The tears object is already activated on the offer screen here, before any choice is made.
    /// </summary>
    public void event_15()
    {
        Idol_talk_t.text = string.Format("{0}", text_controll.data[958][setting_controll.lang_int]);
        Content_t.text = string.Format("{0}{1}\n{2}", EventIdol_Name, text_controll.data[959][setting_controll.lang_int], text_controll.data[960][setting_controll.lang_int]);
        money_text();
        BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127");
        tears[EventType].SetActive(true);
    }
    /// <summary>
    /// Declines event 15 by taking a flat 10 from this idol's passion, with a floor of 0. For
    /// example, 25 becomes 15, and 7 becomes 0 instead of -3.
    /// </summary>
    public void event_15_No()
    {
        float pass = PlayerPrefs.GetFloat("Me_Idol_Passion_" + EventNumber_st);
        if (pass - 10 <= 0)
        {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, 0f);
        }
        else
        {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, pass - 10);
        }
        Idol_talk_t.text = string.Format("{0}", text_controll.data[961][setting_controll.lang_int]);
        // The "-10" in the text matches the flat subtraction above, not a percentage.
        Content_t.text = string.Format("{0}{1} : -10\n{2} ", EventIdol_Name, text_controll.data[863][setting_controll.lang_int], text_controll.data[962][setting_controll.lang_int]);
        tears[EventType].SetActive(true);
        SayNo = true;
    }
    /// <summary>
    /// Picks one of three social-media backgrounds from SNS_i, then builds the content text around
    /// SNSname.
    /// </summary>
    public void event_16()
    {
        // Only the values 0, 1 and 2 change BG_panl2. Any other SNS_i leaves whatever sprite it
        // already had.
        if (SNS_i == 0)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_6");
        }
        if (SNS_i == 1)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_7");
        }
        if (SNS_i == 2)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_8");
        }
        // The default order is idol name, row 963, a space, SNSname, row 964, then row 946 on a
        // new line.
        Content_t.text = string.Format("{0}{1} {2}{3}\n{4}", EventIdol_Name, text_controll.data[963][setting_controll.lang_int], SNSname, text_controll.data[964][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        // For language key "3", the text is built again with row 963 placed before the idol name
        // and a joining word inserted before SNSname. This assignment replaces the default text.
        if (setting_controll.lang_int == "3")
        {
            Content_t.text = string.Format("{0}{1} no {2}{3}\n{4}", text_controll.data[963][setting_controll.lang_int], EventIdol_Name, SNSname, text_controll.data[964][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        }
        money_text();
    }
    /// <summary>
    /// Same 3% fan cut, with row 970 as the closing text, shared with event_17_No.
    /// </summary>
    public void event_16_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n{2}", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[970][setting_controll.lang_int]);
    }
    /// <summary>
    /// Same structure as event_16, with rows 965 and 966 and a different joining word for language
    /// key "3".
    /// </summary>
    public void event_17()
    {
        if (SNS_i == 0)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_6");
        }
        if (SNS_i == 1)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_7");
        }
        if (SNS_i == 2)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_8");
        }
        Content_t.text = string.Format("{0}{1} {2}{3}\n{4}", EventIdol_Name, text_controll.data[965][setting_controll.lang_int], SNSname, text_controll.data[966][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        if (setting_controll.lang_int == "3")
        {
            Content_t.text = string.Format("{0}{1} na {2}{3}\n{4}", text_controll.data[965][setting_controll.lang_int], EventIdol_Name, SNSname, text_controll.data[966][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        }
        money_text();
    }
    /// <summary>
    /// Same 3% fan cut, with closing row 970.
    /// </summary>
    public void event_17_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n{2}", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[970][setting_controll.lang_int]);
    }
    /// <summary>
    /// Same structure as event_16, with rows 967 and 968.
    /// </summary>
    public void event_18()
    {
        if (SNS_i == 0)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_6");
        }
        if (SNS_i == 1)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_7");
        }
        if (SNS_i == 2)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_8");
        }
        Content_t.text = string.Format("{0}{1} {2}{3}\n{4}", EventIdol_Name, text_controll.data[967][setting_controll.lang_int], SNSname, text_controll.data[968][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        if (setting_controll.lang_int == "3")
        {
            Content_t.text = string.Format("{0}{1} no {2}{3}\n{4}", text_controll.data[967][setting_controll.lang_int], EventIdol_Name, SNSname, text_controll.data[968][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        }
        money_text();
    }
    /// <summary>
    /// Same 3% fan cut, with closing row 971, shared with event_19_No.
    /// </summary>
    public void event_18_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n{2}", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[971][setting_controll.lang_int]);
    }
    /// <summary>
    /// Same structure as event_18, except that the opening row is 969. Row 968 is reused for the
    /// text after SNSname.
    /// </summary>
    public void event_19()
    {
        if (SNS_i == 0)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_6");
        }
        if (SNS_i == 1)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_7");
        }
        if (SNS_i == 2)
        {
            BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_8");
        }
        Content_t.text = string.Format("{0}{1} {2}{3}\n{4}", EventIdol_Name, text_controll.data[969][setting_controll.lang_int], SNSname, text_controll.data[968][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        if (setting_controll.lang_int == "3")
        {
            Content_t.text = string.Format("{0}{1} no {2}{3}\n{4}", text_controll.data[969][setting_controll.lang_int], EventIdol_Name, SNSname, text_controll.data[968][setting_controll.lang_int], text_controll.data[946][setting_controll.lang_int]);
        }
        money_text();
    }
    /// <summary>
    /// Same 3% fan cut, with closing row 971.
    /// </summary>
    public void event_19_No()
    {
        string get_fan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
        long fan = (Int64)(float.Parse(get_fan) * 0.97f);
        if (fan > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else if (fan < -10000)
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", fan.ToString());
        }
        Content_t.text = string.Format("{0}{1} : -3%\n{2}", EventIdol_Name, text_controll.data[860][setting_controll.lang_int], text_controll.data[971][setting_controll.lang_int]);
    }
    /// <summary>
    /// A group offer. It activates jogong, sets the group line from row 972, puts row 975 into
    /// Content_t_3, and sets the price through money_text.
    /// </summary>
    public void event_20()
    {
        jogong.SetActive(true);
        Group_talk_t.text = string.Format("{0}", text_controll.data[972][setting_controll.lang_int]);
        Content_t_3.text = string.Format("{0}", text_controll.data[975][setting_controll.lang_int]);
        money_text();
    }
}
