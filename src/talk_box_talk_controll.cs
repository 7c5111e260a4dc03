/*
 * Fills a speech bubble with one line of game dialogue and a speaker portrait. Start looks for
 * schedule-event prefab clones in the scene, picks a speaker with RandomIdol, RandomIdol_concert
 * or RandomIdol_2, and calls the builder for that event. The builder takes its text from
 * text_controll.data, at a row chosen by the event and by random draws and at the column given by
 * setting_controll.lang_int. Sequences that span several bubbles keep their state in static
 * fields: award_int steps award_controll through the award ceremony one bubble at a time, and
 * candidate, award_select, prize_get_int and rooky_prize_check carry nominees and results between
 * award steps. visible_talk_N pairs a host prompt with the next bubble's reply, and MC_N advances
 * the countdown lines. Bubbles named talk_parent_2(Clone) or talk_box_text_2 show a manager result
 * line instead, and every bubble destroys itself after four or five seconds.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public class talk_box_talk_controll : MonoBehaviour
{
    /// <summary>
    /// Portrait slot of the bubble. Every line builder replaces its sprite, either with an idol
    /// hair sprite chosen by comparing BasicHairID with HairID, or with a fixed MC, DJ, fan,
    /// teacher or manager sprite.
    /// </summary>
    public Image talk_box_head;
    /// <summary>
    /// Receives the finished line: a speaker label, a colon, then text looked up in
    /// text_controll.data[row][setting_controll.lang_int].
    /// </summary>
    public Text talk_text;

    /// <summary>
    /// Idol count of the current group, read in Start under NumofIdols_ plus IdolGroup.NowGroup_N.
    /// It is the exclusive upper bound of every Random.Range draw into
    /// setIdolsinOffice.Idol_Numbers, so a value of 4 draws indices 0 to 3. It also switches
    /// RandomIdol_2 and the radio and autograph prompt pools between their one-idol and many-idol
    /// forms.
    /// </summary>
    int NumofIdols;
    /// <summary>
    /// Image number read by random_prize when award_select is 4 or 5, where it is spliced into the
    /// trophy sprite path under Light_Stick.
    /// </summary>
    public static int main_prize_img_int;
    /// <summary>
    /// Step counter of the award ceremony, kept static so it carries from one bubble to the next.
    /// Whole steps advance by ++, which stays exact for small integral floats. The win sub-steps
    /// are set and compared with the same float literals (10.1f and so on), so the == tests in
    /// award_controll match exactly.
    /// </summary>
    public static float award_int;
    /// <summary>
    /// Category of the current award. It is 0 in the first year and a random 1 to 3 in later years
    /// (chosen at step 2), then 4 and 5 for the second and third rounds, and back to 0 at step 29.
    /// It picks the category lines in award_controll, the win condition in get_prize and the trophy
    /// sprite in random_prize.
    /// </summary>
    public static int award_select;
    /// <summary>
    /// Set to 1 by get_prize when the player's group wins the current round; award_controll then
    /// enters the fractional celebration sub-steps instead of the next whole step. It is cleared
    /// only at steps 11, 20 and 29, so after a round-3 win it is still 1 when step 29 reads it.
    /// </summary>
    public static int prize_get_int;
    /// <summary>
    /// Counts the rookie, round-2 and round-3 wins as get_prize awards them; it is incremented here
    /// but not read in this class.
    /// </summary>
    public static int trophy_get_int;
    /// <summary>
    /// Prize code written by get_prize into the PrizeInfo record: 0 for the rookie prize, 1 to 3
    /// for the later-year categories matching award_select, 4 for round 2 and 5 for round 3.
    /// </summary>
    public static int Prize_N;
    /// <summary>
    /// Nominee slots for the current round. Index 0 holds the dummy idol number from
    /// idol_spwan_upstair (1 to 5). Index 1 holds either 100 when the player's group is nominated,
    /// or 6 or 7 from random_idol_spwan. Index 2 holds a number from 8 to 13. random_prize reads
    /// one slot to spawn the winner when the player's group loses.
    /// </summary>
    public static int[] candidate = new int[3];
    /// <summary>
    /// Set true when the first-year rookie prize is won at step 10. From then on, rounds 2 and 3
    /// nominate a random rival in slot 1 and get_prize goes straight to random_prize. It is static
    /// and is not cleared in this class.
    /// </summary>
    public static bool rooky_prize_check = false;
    /// <summary>
    /// Group name copied into the prize record built by get_prize.
    /// </summary>
    string GroupName;

    /// <summary>
    /// Hair the idol wears now, read from PlayerPrefs IdolHair plus the idol number. Portraits
    /// compare it with BasicHairID: if they are equal, Train_hair/&lt;BasicHairID&gt;_b is loaded,
    /// otherwise Idol_Hair/&lt;NewHairID&gt;_b.
    /// </summary>
    string HairID;
    /// <summary>
    /// Default hair of the idol, looked up in MainPlayerprefs.BCD_Basic_Hair by the parsed idol
    /// number.
    /// </summary>
    string BasicHairID;
    /// <summary>
    /// Hair ID used for the portrait when HairID differs from BasicHairID.
    /// </summary>
    string NewHairID;
    /// <summary>
    /// Number of the speaking idol. It is kept as a string because it is concatenated into
    /// PlayerPrefs keys, and it is parsed back to int to index BCD_Basic_Hair.
    /// </summary>
    string TalkingIdol_Number;
    /// <summary>
    /// Exit flag of the retry loop in RandomIdol_2.
    /// </summary>
    bool differentNumber;

    /// <summary>
    /// Name of the second idol. It is filled only by RandomIdol_2 and shown only in the replies of
    /// pre_visible_radio_2 that address another member.
    /// </summary>
    string name_2;
    string TalkingIdol_Number_2;
    /// <summary>
    /// Pairs the two halves of a talk-show exchange across bubbles. At 0, the next bubble shows a
    /// host prompt from pre_visible_radio, which sets a value from 1 to 15. The bubble after that
    /// calls pre_visible_radio_2, which shows the idol's reply for that value and sets it back to
    /// 0.
    /// </summary>
    public static int visible_talk_N;

    /// <summary>
    /// Group gender read from PlayerPrefs Group_Gender_ plus the group number. Only "m" and "f"
    /// change portraits or speaker roles; any other value leaves those branches unrun.
    /// </summary>
    public string gender;
    /// <summary>
    /// Index of the next countdown line. It advances by one per countdown bubble, and from 7 on the
    /// same last line repeats.
    /// </summary>
    public static int MC_N;

    /// <summary>
    /// Unity calls this once per bubble before its first frame. Which builder runs depends on which
    /// event prefab clones are present in the scene and on the bubble's own name; for award
    /// bubbles, each new bubble runs one award step.
    /// </summary>
    void Start()
    {
        // check is true, and comparing a Find result with it goes through Unity's implicit
        // GameObject-to-bool conversion, so each term is true when that clone exists. The single |
        // evaluates every Find in the chain rather than stopping at the first hit.
        bool check = true;
        // Rank is reloaded from PlayerPrefs here, and again in idol_spwan_upstair_2 and get_prize,
        // because the award decisions compare it against thresholds.
        produ_result_controll.rank_award_int = PlayerPrefs.GetInt("rank_award_int");


  // The language code is a string ("1" to "9" in the name lookups). It serves both as the column
  // of text_controll.data and as the key for the per-language branches, so it must be set before
  // any lookup below.
  setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Called on the Text_cont object before any text_controll.data lookup in this bubble.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        // Only bubbles of the first kind run the event dispatch. The event tests below are
        // separate ifs, so if clones of several events exist at once, each matching block runs in
        // order and the last one writes the final text and portrait.
        if (gameObject.name == "talk_parent(Clone)" || gameObject.name == "talk_box_text")
        {
            if (GameObject.Find("pre_WApp(Clone)"))
            {
                // RandomIdol must run before pre_WApp, which reads the name and hair IDs it sets.
                RandomIdol();
                pre_WApp();
            }

            // Shoot and commercial events share pre_Cinematography, which checks for the norveno
            // clone again itself to pick that event's own lines.
            if (GameObject.Find("pre_Cinematography(Clone)") == check | GameObject.Find("pre_photo_shoot (Clone)") == check | GameObject.Find("pre_drama_shooting(Clone)") == check |GameObject.Find("pre_norveno_CF(Clone)") == check | GameObject.Find("pre_bever_CF(Clone)") == check)
            {
                RandomIdol();
                pre_Cinematography();
            }



            if (GameObject.Find("pre_F_count_down_MC_s(Clone)"))
            {
 // Each countdown bubble shows the next MC_N line, spoken by an idol chosen here.
 RandomIdol();
                pre_F_count_down_MC_s();
            }

            // These six events share the host-prompt and reply exchange driven by visible_talk_N.
            if (GameObject.Find("pre_visible_radio(Clone)") == check | GameObject.Find("pre_radio(Clone)") == check | GameObject.Find("pre_Autograph_session(Clone)") == check | GameObject.Find("pre_knowing_sis(Clone)") == check | GameObject.Find("pre_audio_star(Clone)") == check | GameObject.Find("pre_runinng_w(Clone)") == check)
            {
                // At 0 the bubble shows the host prompt. pre_visible_radio uses fixed portraits
                // and labels, so no idol is drawn here.
                if (visible_talk_N == 0)
                {
                    pre_visible_radio();

                }
                else
                {
                    // A reply needs a speaker and, for some replies, a second member. RandomIdol
                    // sets TalkingIdol_Number, which RandomIdol_2 compares against, so the two
                    // calls must keep this order.
                    RandomIdol();
                    RandomIdol_2();
                    pre_visible_radio_2();
                }
            }

            if (GameObject.Find("pre_festival_s(Clone)") == check | GameObject.Find("pre_festival_m(Clone)") == check | GameObject.Find("pre_festival_l(Clone)") == check | GameObject.Find("pre_F_count_down(Clone)") == check | GameObject.Find("pre_first_pitch(Clone)") == check | GameObject.Find("pre_first_pitch_s(Clone)") == check | GameObject.Find("pre_fan_meeting(Clone)") == check | GameObject.Find("pre_university(Clone)") == check)
            {
                // Festival, fan meeting, first-pitch and similar events show a fan shout, which
                // can name the idol chosen here.
                RandomIdol();
pre_festival();

            }

            if (GameObject.Find("CONCERT(Clone)"))
            {
                // Concert bubbles draw the speaker from the concert line-up instead of the office
                // list; pre_festival uses that name in its cheer lines.
                RandomIdol_concert();
                pre_festival();

            }


            if (GameObject.Find("pre_award(Clone)"))
            {
                // Each bubble spawned during the award show advances the ceremony by one step.
                award_controll();

            }
        }


        // The first block may already have renamed this GameObject through name before this test
        // reads it. Second-kind bubbles show the manager's result line picked by
        // talk_box_controll.result_talk_N; values other than 1 to 3 leave the text as it was.
        if (gameObject.name == "talk_parent_2(Clone)" || gameObject.name == "talk_box_text_2")
        {
            if (talk_box_controll.result_talk_N == 1)
            {
                result_talk_N_1();
            }
            if (talk_box_controll.result_talk_N == 2)
            {
                result_talk_N_2();
            }
            if (talk_box_controll.result_talk_N == 3)
            {
                result_talk_N_3();
            }

            // Second-kind bubbles stay five seconds, all others four.
            Destroy(gameObject, 5.0f);
        }
        else
        {
            Destroy(gameObject, 4.0f);
        }
    }

    /// <summary>
    /// Runs one step of the award ceremony per call, then moves award_int on. The three rounds
    /// share one pattern: opening line, category line, curtain, three nominees spawned into slots 0
    /// to 2, drum roll, suspense line, and the reveal through get_prize. Round 1 covers steps 0 to
    /// 10, round 2 steps 11 to 19, round 3 steps 20 to 28, and steps 29 to 31 close the show. After
    /// a win the reveal step jumps to x.1, and eight celebration sub-steps up to x.8 lead into the
    /// next round; after a loss it moves straight to the next whole step.
    /// </summary>
    public void award_controll()
    {
        // Read on every step because the solo branches split speaker roles by gender.
        gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);


        // In solo mode (schedule_controll_2.solo_check == 1) the solo idol takes over one MC role.
        // For a male group the idol speaks the lines the other modes give to the mcf_1 portrait
        // (steps 0, 2, 11, 20, 29). For a female group the idol speaks those given to mcf_2 (steps
        // 1, 3, 12, 21, 30). Outside solo mode the MCs speak every line.
        if (award_int == 0)
        {
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (gender == "m")
                {
                    // name is the idol stage name just set by RandomIdol. In a MonoBehaviour it is
                    // the inherited Object.name, so writing it also renames this GameObject.
                    talk_text.text = string.Format("{0} : {1}", name, text_controll.data[794][setting_controll.lang_int]);
                    // Portrait rule used throughout: if the current hair is still the default, the
                    // training hair sprite for BasicHairID is loaded; otherwise the idol hair
                    // sprite for NewHairID is loaded.
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
                if (gender == "f")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[794][setting_controll.lang_int]);
                }
            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                talk_text.text = string.Format("MC : {0}", text_controll.data[794][setting_controll.lang_int]);
            }
            award_int++;
        }

        else if (award_int == 1)
        {
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (gender == "m")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[795][setting_controll.lang_int]);
                }
                if (gender == "f")
                {
                    talk_text.text = string.Format("{0} : {1}", name, text_controll.data[795][setting_controll.lang_int]);
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                talk_text.text = string.Format("MC : {0}", text_controll.data[795][setting_controll.lang_int]);
            }
            award_int++;
        }

        else if (award_int == 2)
        {
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (gender == "m")
                {
                    // In the first year, award_select is 0 and row 796 is shown. In later years,
                    // Random.Range(1, 4) gives 1, 2 or 3 because the int maximum is exclusive, and
                    // the row is 796 + award_select. For example, a draw of 2 shows row 798 and
                    // makes get_prize test the year condition at step 10.
                    if (date_controll.year == 1)
                    {
                        award_select = 0;
                        talk_text.text = string.Format("{0} : {1}", name, text_controll.data[796][setting_controll.lang_int]);
                    }

                    else
                    {
                        award_select = UnityEngine.Random.Range(1, 4);
                        talk_text.text = string.Format("{0} : {1}", name, text_controll.data[796 + award_select][setting_controll.lang_int]);
                    }
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
                if (gender == "f")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                    if (date_controll.year == 1)
                    {
                        award_select = 0;
                        talk_text.text = string.Format("MC : {0}", text_controll.data[796][setting_controll.lang_int]);
                    }

                    else
                    {
                        award_select = UnityEngine.Random.Range(1, 4);
                        talk_text.text = string.Format("MC : {0}", text_controll.data[796 + award_select][setting_controll.lang_int]);
                    }
                }
            }

            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                if (date_controll.year == 1)
                {
                    award_select = 0;
                    talk_text.text = string.Format("MC : {0}", text_controll.data[796][setting_controll.lang_int]);
                }

                else
                {
                    award_select = UnityEngine.Random.Range(1, 4);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[796 + award_select][setting_controll.lang_int]);
                }
            }
            award_int++;
        }

        else if (award_int == 3)
        {
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (gender == "m")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                    // Step 3 names the category: row 839 in the first year, otherwise row 840, 841
                    // or 842 for award_select 1, 2 or 3.
                    if (date_controll.year == 1)
                    {
                        talk_text.text = string.Format("MC : {0}", text_controll.data[839][setting_controll.lang_int]);
                    }
                    else
                    {
                        if (award_select == 1)
                        {
                            talk_text.text = string.Format("MC : {0}", text_controll.data[840][setting_controll.lang_int]);
                        }

                        if (award_select == 2)
                        {
                            talk_text.text = string.Format("MC : {0}", text_controll.data[841][setting_controll.lang_int]);
                        }

                        if (award_select == 3)
                        {
                            talk_text.text = string.Format("MC : {0}", text_controll.data[842][setting_controll.lang_int]);
                        }
                    }
                }
                if (gender == "f")
                {
                    if (date_controll.year == 1)
                    {
                        talk_text.text = string.Format("{0} : {1}", name, text_controll.data[839][setting_controll.lang_int]);
                    }
                    else
                    {
                        if (award_select == 1)
                        {
                            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[840][setting_controll.lang_int]);
                        }

                        if (award_select == 2)
                        {
                            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[841][setting_controll.lang_int]);
                        }

                        if (award_select == 3)
                        {
                            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[842][setting_controll.lang_int]);
                        }
                    }
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                if (date_controll.year == 1)
                {
                    talk_text.text = string.Format("MC : {0}", text_controll.data[839][setting_controll.lang_int]);
                }
                else
                {
                    if (award_select == 1)
                    {
                        talk_text.text = string.Format("MC : {0}", text_controll.data[840][setting_controll.lang_int]);
                    }

                    if (award_select == 2)
                    {
                        talk_text.text = string.Format("MC : {0}", text_controll.data[841][setting_controll.lang_int]);
                    }

                    if (award_select == 3)
                    {
                        talk_text.text = string.Format("MC : {0}", text_controll.data[842][setting_controll.lang_int]);
                    }
                }
            }
            // trophy_setting on pre_award runs after the category text is set and before the
            // nominees appear at step 5.
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().trophy_setting();
            award_int++;
        }

        else if (award_int == 4)
        {
            // Steps 4 to 10 use only the mcf_3 portrait. Step 4 shows row 802 and toggles the
            // curtain through curtain_check.
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();

            talk_text.text = string.Format("MC : {0}", text_controll.data[802][setting_controll.lang_int]);
            award_int++;
        }

        else if (award_int == 5)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            // Steps 5, 6 and 7 fill nominee slots 0, 1 and 2; each spawn method writes its own MC
            // line with the nominee's name.
            idol_spwan_upstair();
            award_int++;
        }

        else if (award_int == 6)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            // Slot 1 is where the player's group can be nominated; idol_spwan_upstair_2 decides
            // from award_int and the rank.
            idol_spwan_upstair_2();
            award_int++;
        }

        else if (award_int == 7)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            // Filling slot 2 also stops the fan_talk repetition started when the player's group
            // was nominated.
            idol_spwan_upstair_3();
            award_int++;
        }

        else if (award_int == 8)
        {
            // Drum sound, row 803 and another curtain_check come before the reveal.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().award_drum();
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            talk_text.text = string.Format("MC : {0}", text_controll.data[803][setting_controll.lang_int]);

            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();
            award_int++;
        }

        else if (award_int == 9)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            // Suspense line. Row 650 is the same row the countdown repeats once MC_N reaches 7.
            talk_text.text = string.Format("MC : {0}", text_controll.data[650][setting_controll.lang_int]);
            award_int++;
        }

        else if (award_int == 10)
        {
            // Reveal of round 1. get_prize either marks a win (prize_get_int set to 1, group
            // shown, record appended) or calls random_prize to show another nominee. The two log
            // calls print prize_get_int before and after that decision.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().bbangbba();
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();

            Debug.LogFormat("prize_get_int == {0}", prize_get_int);
            get_prize();
            Debug.LogFormat("prize_get_int == {0}", prize_get_int);
            // Win example: prize_get_int becomes 1, award_int is set to 10.1f, and the next eight
            // bubbles run 10.1 to 10.8 before 10.8 sets 11. On a loss, ++ gives 11 and round 2
            // starts with the next bubble.
            if (prize_get_int == 1)
            {
                award_int = 10.1f;
            }
            else
            {
                award_int++;
            }


        }
        else if (award_int == 10.1f)
        {
            // In the celebration sub-steps award_int lies strictly between 10 and 11, so in solo
            // mode RandomIdol draws any office idol rather than the week's idol, and different
            // members speak.
            RandomIdol();
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().award_3();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            // Random.Range(0, 7) gives 0 to 6, so rows 811 to 817; a draw of 3 shows row 814. The
            // first three sub-steps of every round's celebration use this pool.
            int num4 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num4][setting_controll.lang_int]);
            award_int = 10.2f;
        }
        else if (award_int == 10.2f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            int num5 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num5][setting_controll.lang_int]);
            award_int = 10.3f;
        }
        else if (award_int == 10.3f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            int num6 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num6][setting_controll.lang_int]);
            award_int = 10.4f;
        }
        else if (award_int == 10.4f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            // Fixed rows 818 and 819 follow the three random lines.
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[818][setting_controll.lang_int]);
            award_int = 10.5f;
        }
        else if (award_int == 10.5f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[819][setting_controll.lang_int]);
            award_int = 10.6f;
        }
        else if (award_int == 10.6f)
        {
            RandomIdol();
            // The fan club name is read from PlayerPrefs FanClubName_ plus the group number and
            // placed between the speaker and row 820, as in "name : club!! text".
            manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            talk_text.text = string.Format("{0} : {1}!! {2}", name, manage_company.FanClubName, text_controll.data[820][setting_controll.lang_int]);
            award_int = 10.7f;
        }
        else if (award_int == 10.7f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            // The last two sub-steps draw from rows 821 to 824 (Range(0, 4)).
            int num7 = UnityEngine.Random.Range(0, 4);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[821 + num7][setting_controll.lang_int]);
            award_int = 10.8f;
        }
        else if (award_int == 10.8f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            int num8 = UnityEngine.Random.Range(0, 4);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[821 + num8][setting_controll.lang_int]);
            // Sub-step 10.8 ends the celebration by setting the whole step 11 directly.
            award_int = 11;
        }


        else if (award_int == 11)
        {
            // Step 11 opens round 2. fan_talk stops, prize_get_int is cleared so that a later
            // value of 1 means a win in this round, and award_select becomes 4 for the trophy
            // sprite in random_prize. pre_award then resets its MC setup and curtain before the
            // opening line (row 800).
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().award();
            CancelInvoke("fan_talk");
            prize_get_int = 0;
            award_select = 4;
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_my_idol_setting();
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_2_setting();
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();

            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {

                if (gender == "m")
                {
                    talk_text.text = string.Format("{0} : {1}", name, text_controll.data[800][setting_controll.lang_int]);
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
                if (gender == "f")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[800][setting_controll.lang_int]);
                }

            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                talk_text.text = string.Format("MC : {0}", text_controll.data[800][setting_controll.lang_int]);
            }

            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().trophy_setting();
            award_int++;
        }



        else if (award_int == 12)
        {
            // Round-2 category line, row 843.
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (gender == "m")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[843][setting_controll.lang_int]);
                }
                if (gender == "f")
                {
                    talk_text.text = string.Format("{0} : {1}", name, text_controll.data[843][setting_controll.lang_int]);
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                talk_text.text = string.Format("MC : {0}", text_controll.data[843][setting_controll.lang_int]);
            }
            award_int++;
        }

        else if (award_int == 13)
        {
            // Steps 13 to 19 repeat steps 4 to 10 for round 2; idol_spwan_upstair_2 and get_prize
            // tell the rounds apart by award_int (15 and 19).
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();

            talk_text.text = string.Format("MC : {0}", text_controll.data[802][setting_controll.lang_int]);
            award_int++;
        }


        else if (award_int == 14)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            idol_spwan_upstair();
            award_int++;
        }

        else if (award_int == 15)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            idol_spwan_upstair_2();
            award_int++;
        }

        else if (award_int == 16)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            idol_spwan_upstair_3();
            award_int++;
        }

        else if (award_int == 17)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().award_drum();
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            talk_text.text = string.Format("MC : {0}", text_controll.data[803][setting_controll.lang_int]);

            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();
            award_int++;
        }

        else if (award_int == 18)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            talk_text.text = string.Format("MC : {0}", text_controll.data[650][setting_controll.lang_int]);
            award_int++;
        }

        else if (award_int == 19)
        {
            // Reveal of round 2; a win leads to 19.1 to 19.8, a loss to step 20.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().bbangbba();
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();

            get_prize();
            if (prize_get_int == 1)
            {
                award_int = 19.1f;
            }
            else
            {
                award_int++;
            }
        }
        else if (award_int == 19.1f)
        {
            // Same eight celebration lines as after the round-1 win; sub-step 19.8 ends them by
            // setting 20.
            RandomIdol();
            RandomIdol();
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().award_3();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            int num12 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num12][setting_controll.lang_int]);
            award_int = 19.2f;
        }
        else if (award_int == 19.2f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            int num13 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num13][setting_controll.lang_int]);
            award_int = 19.3f;
        }
        else if (award_int == 19.3f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            int num14 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num14][setting_controll.lang_int]);
            award_int = 19.4f;
        }
        else if (award_int == 19.4f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[818][setting_controll.lang_int]);
            award_int = 19.5f;
        }
        else if (award_int == 19.5f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[819][setting_controll.lang_int]);
            award_int = 19.6f;

        }
        else if (award_int == 19.6f)
        {
            RandomIdol();
            manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            talk_text.text = string.Format("{0} : {1}!! {2}", name, manage_company.FanClubName, text_controll.data[820][setting_controll.lang_int]);
            award_int = 19.7f;
        }
        else if (award_int == 19.7f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            int num15 = UnityEngine.Random.Range(0, 4);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[821 + num15][setting_controll.lang_int]);
            award_int = 19.8f;
        }
        else if (award_int == 19.8f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            int num16 = UnityEngine.Random.Range(0, 4);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[821 + num16][setting_controll.lang_int]);
            award_int = 20;
        }

        else if (award_int == 20)
        {
            // Step 20 opens round 3 in the same way, with award_select 5 and row 801.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().award();
            CancelInvoke("fan_talk");
            prize_get_int = 0;
            award_select = 5;
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_my_idol_setting();
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_2_setting();
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (gender == "m")
                {
                    talk_text.text = string.Format("{0} : {1}", name, text_controll.data[801][setting_controll.lang_int]);
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
                if (gender == "f")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[801][setting_controll.lang_int]);
                }
            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                talk_text.text = string.Format("MC : {0}", text_controll.data[801][setting_controll.lang_int]);
            }


            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().trophy_setting();
            award_int++;
        }



        else if (award_int == 21)
        {
            // Round-3 category line, row 844.
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (gender == "m")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[844][setting_controll.lang_int]);
                }
                if (gender == "f")
                {
                    talk_text.text = string.Format("{0} : {1}", name, text_controll.data[844][setting_controll.lang_int]);
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                talk_text.text = string.Format("MC : {0}", text_controll.data[844][setting_controll.lang_int]);
            }
            award_int++;
        }

        else if (award_int == 22)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();

            talk_text.text = string.Format("MC : {0}", text_controll.data[802][setting_controll.lang_int]);
            award_int++;
        }

        else if (award_int == 23)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            idol_spwan_upstair();
            award_int++;
        }

        else if (award_int == 24)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            idol_spwan_upstair_2();
            award_int++;
        }

        else if (award_int == 25)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            idol_spwan_upstair_3();
            award_int++;
        }

        else if (award_int == 26)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().award_drum();
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            talk_text.text = string.Format("MC : {0}", text_controll.data[803][setting_controll.lang_int]);

            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();
            award_int++;
        }

        else if (award_int == 27)
        {
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            talk_text.text = string.Format("MC : {0}", text_controll.data[650][setting_controll.lang_int]);
            award_int++;
        }

        else if (award_int == 28)
        {
            // The round-3 reveal also switches every child under Down_fan to the sche_fan_1
            // animator controller before get_prize decides.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().bbangbba();

            foreach (Transform child in GameObject.Find("Down_fan").transform)
            {
                child.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_fan_1");
            }
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_3);
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();
            get_prize();
            if (prize_get_int == 1)
            {
                award_int = 28.1f;
            }
            else
            {
                award_int++;
            }
        }
        else if (award_int == 28.1f)
        {
            // Round-3 celebration; sub-step 28.8 ends it by setting 29.
            RandomIdol();
            RandomIdol();
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().award_3();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            int num20 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num20][setting_controll.lang_int]);
            award_int = 28.2f;
        }
        else if (award_int == 28.2f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            int num21 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num21][setting_controll.lang_int]);
            award_int = 28.3f;
        }
        else if (award_int == 28.3f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            int num22 = UnityEngine.Random.Range(0, 7);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[811 + num22][setting_controll.lang_int]);
            award_int = 28.4f;
        }
        else if (award_int == 28.4f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[818][setting_controll.lang_int]);
            award_int = 28.5f;
        }
        else if (award_int == 28.5f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[819][setting_controll.lang_int]);
            award_int = 28.6f;
        }
        else if (award_int == 28.6f)
        {
            RandomIdol();
            manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }

            talk_text.text = string.Format("{0} : {1}!! {2}", name, manage_company.FanClubName, text_controll.data[820][setting_controll.lang_int]);
            award_int = 28.7f;
        }
        else if (award_int == 28.7f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            int num23 = UnityEngine.Random.Range(0, 4);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[821 + num23][setting_controll.lang_int]);
            award_int = 28.8f;
        }
        else if (award_int == 28.8f)
        {
            RandomIdol();
            if (BasicHairID == HairID)
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
            int num24 = UnityEngine.Random.Range(0, 4);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[821 + num24][setting_controll.lang_int]);
            award_int = 29;
        }

        else if (award_int == 29)
        {
            // Closing line, row 804. prize_get_int was last cleared at step 20, so it is still 1
            // here when round 3 was won; in solo mode MC_my_idol_setting therefore runs only after
            // a round-3 loss.
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (prize_get_int != 1)
                {
                    GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_my_idol_setting();
                }

                if (gender == "m")
                {
                    talk_text.text = string.Format("{0} : {1}", name, text_controll.data[804][setting_controll.lang_int]);
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
                if (gender == "f")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[804][setting_controll.lang_int]);
                }
            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_1);
                talk_text.text = string.Format("MC : {0}", text_controll.data[804][setting_controll.lang_int]);
            }

            // Clears the round state for the next show; award_int itself keeps counting.
            prize_get_int = 0;
            award_select = 0;
            award_int++;
        }



        else if (award_int == 30)
        {
            // Row 805, with the same gender split as the category lines.
            RandomIdol();
            if (schedule_controll_2.solo_check == 1)
            {
                if (gender == "m")
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                    talk_text.text = string.Format("MC : {0}", text_controll.data[805][setting_controll.lang_int]);
                }
                if (gender == "f")
                {
                    talk_text.text = string.Format("{0} : {1}", name, text_controll.data[805][setting_controll.lang_int]);
                    if (BasicHairID == HairID)
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
                    }
                    else
                    {
                        talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
                    }
                }
            }
            else
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>(pre_award.mcf_2);
                talk_text.text = string.Format("MC : {0}", text_controll.data[805][setting_controll.lang_int]);
            }
            award_int++;
        }

        else if (award_int == 31)
        {
            // Final curtain. award_int becomes 32, which no branch above matches, so any further
            // call changes nothing.
            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().curtain_check();
            award_int++;
        }
    }

    /// <summary>
    /// Fills nominee slot 0 with a random dummy idol; Random.Range(1, 6) yields 1 to 5. The prefab
    /// is loaded once for its scale and once more to instantiate under the candidate object.
    /// SetParent keeps the world transform by default, which changes the local scale, so the
    /// prefab's localScale is copied back afterwards. The spawn methods below follow the same
    /// pattern.
    /// </summary>
    public void idol_spwan_upstair()
    {
        int num = UnityEngine.Random.Range(1, 6);
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + num);
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + num));
        Main_controll._child.transform.SetParent(GameObject.Find("candidate").transform);
        Main_controll._child.transform.localPosition = new Vector3(-13f, 91f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        // The line row is 748 + num, so dummy idol 3 shows row 751. The number goes into
        // candidate[0] for random_prize, and the matching trophy_<num> object is destroyed.
        talk_text.text = string.Format("MC : {0}!!", text_controll.data[748 + num][setting_controll.lang_int]);
        candidate[0] = num;
        Destroy(GameObject.Find("trophy_" + num));
    }

    /// <summary>
    /// Fills nominee slot 1, the only slot that can hold the player's group; award_int tells the
    /// round: 6 for round 1, 15 for round 2, 24 for round 3. When the group qualifies, its name is
    /// shown, pre_award spawns its idols, fan_talk starts every half second and candidate[1] gets
    /// the marker 100. Otherwise random_idol_spwan puts a rival there.
    /// </summary>
    public void idol_spwan_upstair_2()
    {
        produ_result_controll.rank_award_int = PlayerPrefs.GetInt("rank_award_int");

        // Round 1: in the first year the group qualifies with a rank of 999 or lower; in later
        // years it is nominated without a rank check.
        if (award_int == 6f)
        {
            if (date_controll.year == 1)
            {

                if (produ_result_controll.rank_award_int <= 999)
                {
                    // Writing name also renames this GameObject, since name is the inherited
                    // Object property.
                    name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                    talk_text.text = string.Format("MC : {0}!!", name);
                    GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().idol_spwan();
                    if (schedule_controll_2.solo_check == 1)
                    {
                        // MC_my_idol_setting is called once for every child of Idol_folder; the
                        // loop variable itself is not used.
                        foreach (Transform child in GameObject.Find("Idol_folder").transform)
                        {
                            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_my_idol_setting();
                        }
                    }

                    // Starts at once and repeats every 0.5 s until CancelInvoke runs in
                    // idol_spwan_upstair_3 or at step 11 or 20.
                    InvokeRepeating("fan_talk", 0, 0.5f);
                    // 100 lies outside the dummy idol numbers 1 to 13 and tells random_prize that
                    // slot 1 holds the player's group.
                    candidate[1] = 100;
                }

                else
                {
                    random_idol_spwan();
                }

            }
            else
            {
                name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                talk_text.text = string.Format("MC : {0}!!", name);
                GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().idol_spwan();

                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child in GameObject.Find("Idol_folder").transform)
                    {
                        GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_my_idol_setting();
                    }
                }

                InvokeRepeating("fan_talk", 0, 0.5f);
                candidate[1] = 100;
            }
        }



        // Round 2 nominates the group with a rank from 11 to 100. Rank 50 qualifies; rank 5 or 150
        // gets a random rival instead.
        if (award_int == 15f)
        {
            if (produ_result_controll.rank_award_int <= 100 && produ_result_controll.rank_award_int > 10)
            {
                name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                talk_text.text = string.Format("MC : {0}!!", name);
                GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().idol_spwan();

                if (schedule_controll_2.solo_check == 1)
                {
                    foreach (Transform child in GameObject.Find("Idol_folder").transform)
                    {
                        GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_my_idol_setting();
                    }
                }

                InvokeRepeating("fan_talk", 0, 0.5f);
                candidate[1] = 100;
            }

            else
            {
                random_idol_spwan();
            }
        }
        // Round 3: after a rookie win a rival is nominated; otherwise the group needs a rank from
        // 1 to 10.
        if (award_int == 24f)
        {
            if (rooky_prize_check == true)
            {
                random_idol_spwan();
            }
            else
            {
                if (produ_result_controll.rank_award_int <= 10 && produ_result_controll.rank_award_int >= 1)
                {
                    name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                    talk_text.text = string.Format("MC : {0}!!", name);
                    GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().idol_spwan();

                    if (schedule_controll_2.solo_check == 1)
                    {
                        foreach (Transform child in GameObject.Find("Idol_folder").transform)
                        {
                            GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().MC_my_idol_setting();
                        }
                    }

                    InvokeRepeating("fan_talk", 0, 0.5f);
                    candidate[1] = 100;
                }

                else
                {
                    random_idol_spwan();
                }
            }
        }
    }

    /// <summary>
    /// Fills nominee slot 2 with a dummy idol from 8 to 13 (Random.Range(8, 14)), placed at the
    /// right. It first stops the fan_talk repetition.
    /// </summary>
    public void idol_spwan_upstair_3()
    {
        CancelInvoke("fan_talk");
        int num = UnityEngine.Random.Range(8, 14);
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + num);
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + num));
        Main_controll._child.transform.SetParent(GameObject.Find("candidate").transform);
        Main_controll._child.transform.localPosition = new Vector3(1094f, 79f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        candidate[2] = num;
        Destroy(GameObject.Find("trophy_" + num));

        // Number 8 uses row 748 + 8 = 756. Numbers 9 to 13 are shifted to 0 to 4 and use rows 830
        // to 834, so 11 shows row 832. candidate[2] keeps the unshifted number.
        if (num < 9)
        {
            talk_text.text = string.Format("MC : {0}!!", text_controll.data[748 + num][setting_controll.lang_int]);
        }

        else
        {
            num = num - 9;
            talk_text.text = string.Format("MC : {0}!!", text_controll.data[830 + num][setting_controll.lang_int]);
        }
    }

    /// <summary>
    /// Invoked by name through InvokeRepeating. Each call adds one sell_talk prefab under
    /// sche_panel at a random x in [-535, 535] (the float overload includes both ends) and y -491,
    /// keeping the prefab's scale.
    /// </summary>
    public void fan_talk()
    {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/sell_talk");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/sell_talk"));
        Main_controll._child.transform.SetParent(GameObject.Find("sche_panel").transform);
        float num = UnityEngine.Random.Range(-535f, 535f);
        Main_controll._child.transform.localPosition = new Vector3(num, -491f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Decides the reveal at steps 10, 19 and 28. On a win it sets prize_get_int to 1, has
    /// pre_award run pize_idol_spwan, empties idol_folder_0_0 and idol_folder_0_1, shows the group
    /// name, sets Prize_N and appends a slash-separated record to sche_result_controll.PrizeInfo.
    /// On a loss it hands over to random_prize, which shows a rival winner. Rank and group name are
    /// reloaded from PlayerPrefs first.
    /// </summary>
    public void get_prize()
    {
        produ_result_controll.rank_award_int = PlayerPrefs.GetInt("rank_award_int");
        GroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        // Year and month for the record come from per-group PlayerPrefs with a default of 1, while
        // the first-year tests use date_controll.year.
        int year = PlayerPrefs.GetInt("year_" + IdolGroup.NowGroup_N, 1);
        int month = PlayerPrefs.GetInt("month_" + IdolGroup.NowGroup_N, 1);

        if (award_int == 10f)
        {

            // Round 1, first year: the rookie prize goes to a group ranked 1 to 100 and sets
            // rooky_prize_check, which keeps the group out of the wins in rounds 2 and 3.
            if (date_controll.year == 1)
            {

                if (produ_result_controll.rank_award_int <= 100 && produ_result_controll.rank_award_int >= 1)
                {
                    rooky_prize_check = true;
                    prize_get_int = 1;
                    trophy_get_int++;
                    GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().pize_idol_spwan();
                    name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                    foreach (Transform child in GameObject.Find("idol_folder_0_0").transform)
                    {
                        Destroy(child.gameObject);
                    }
                    foreach (Transform child in GameObject.Find("idol_folder_0_1").transform)
                    {
                        Destroy(child.gameObject);
                    }
                    talk_text.text = string.Format("MC : {0}!!", name);
                    // Started again for the celebration; step 11 cancels it.
                    InvokeRepeating("fan_talk", 0, 0.5f);
                    Prize_N = 0;
                    // The record is "1/", Prize_N, the prize icon name, year, month and group
                    // name, joined by slashes. With year 1 and month 3 it reads
                    // "1/0/<icon>/1/3/<group>".
                    sche_result_controll.PrizeInfo.Add(string.Concat(new object[]
                        {
                                "1/",
                                Prize_N,
                                "/",
                                pre_award.PrizeIconName,
                                "/",
                                year,
                                "/",
                                month,
                                "/",
                                GroupName
                        }));
                }

                else
                {
                    random_prize();
                }
            }

            else
            {
                // In later years the condition depends on the category drawn at step 2.
                // award_select 1 needs a rank above 200, 2 needs date_controll.year of 10 or more,
                // and 3 needs a rank from 1 to 5. Each of these wins adds 30 to
                // Money_controll.alone, calls G_controll and records Prize_N 1, 2 or 3.
                if (award_select == 1)
                {
                    if (produ_result_controll.rank_award_int > 200)
                    {
                        prize_get_int = 1;
                        GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().pize_idol_spwan();
                        name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                        Money_controll.alone = Money_controll.alone + 30;
                        Money_controll.G_controll();


                        foreach (Transform child in GameObject.Find("idol_folder_0_0").transform)
                        {
                            Destroy(child.gameObject);
                        }
                        foreach (Transform child in GameObject.Find("idol_folder_0_1").transform)
                        {
                            Destroy(child.gameObject);
                        }
                        talk_text.text = string.Format("MC : {0}!!", name);
                        Prize_N = 1;
                        sche_result_controll.PrizeInfo.Add(string.Concat(new object[]
                        {
                                "1/",
                                Prize_N,
                                "/",
                                pre_award.PrizeIconName,
                                "/",
                                year,
                                "/",
                                month,
                                "/",
                                GroupName
                        }));
                    }

                    else
                    {
                        random_prize();
                    }
                }

                if (award_select == 2)
                {
                    if (date_controll.year >= 10)
                    {
                        prize_get_int = 1;
                        GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().pize_idol_spwan();
                        name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                        Money_controll.alone = Money_controll.alone + 30;
                        Money_controll.G_controll();
                        foreach (Transform child in GameObject.Find("idol_folder_0_0").transform)
                        {
                            Destroy(child.gameObject);
                        }
                        foreach (Transform child in GameObject.Find("idol_folder_0_1").transform)
                        {
                            Destroy(child.gameObject);
                        }
                        talk_text.text = string.Format("MC : {0}!!", name);
                        InvokeRepeating("fan_talk", 0, 0.5f);
                        Prize_N = 2;
                        sche_result_controll.PrizeInfo.Add(string.Concat(new object[]
                        {
                                "1/",
                                Prize_N,
                                "/",
                                pre_award.PrizeIconName,
                                "/",
                                year,
                                "/",
                                month,
                                "/",
                                GroupName
                        }));
                    }

                    else
                    {
                        random_prize();
                    }
                }
                if (award_select == 3)
                {
                    if (produ_result_controll.rank_award_int <= 5 && produ_result_controll.rank_award_int >= 1)
                    {
                        prize_get_int = 1;
                        GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().pize_idol_spwan();
                        name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                        Money_controll.alone = Money_controll.alone + 30;
                        Money_controll.G_controll();

                        foreach (Transform child in GameObject.Find("idol_folder_0_0").transform)
                        {
                            Destroy(child.gameObject);
                        }
                        foreach (Transform child in GameObject.Find("idol_folder_0_1").transform)
                        {
                            Destroy(child.gameObject);
                        }
                        talk_text.text = string.Format("MC : {0}!!", name);
                        InvokeRepeating("fan_talk", 0, 0.5f);
                        Prize_N = 3;
                        sche_result_controll.PrizeInfo.Add(string.Concat(new object[]
                        {
                                "1/",
                                Prize_N,
                                "/",
                                pre_award.PrizeIconName,
                                "/",
                                year,
                                "/",
                                month,
                                "/",
                                GroupName
                        }));
                    }

                    else
                    {
                        random_prize();
                    }
                }
            }
        }

        // A round-2 win needs a rank from 11 to 20, while nomination accepted 11 to 100, so ranks
        // 21 to 100 are nominated but lose. A win adds 50 and records Prize_N 4; after a rookie
        // win this step goes straight to random_prize.
        if (award_int == 19f)
        {
            if (rooky_prize_check == true)
            {
                random_prize();
            }
            else
            {
                if (produ_result_controll.rank_award_int <= 20 && produ_result_controll.rank_award_int > 10)
                {
                    prize_get_int = 1;
                    trophy_get_int++;
                    GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().pize_idol_spwan();
                    name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                    Money_controll.alone = Money_controll.alone + 50;
                    Money_controll.G_controll();
                    foreach (Transform child in GameObject.Find("idol_folder_0_0").transform)
                    {
                        Destroy(child.gameObject);
                    }
                    foreach (Transform child in GameObject.Find("idol_folder_0_1").transform)
                    {
                        Destroy(child.gameObject);
                    }
                    talk_text.text = string.Format("MC : {0}!!", name);
                    InvokeRepeating("fan_talk", 0, 0.5f);
                    Prize_N = 4;
                    sche_result_controll.PrizeInfo.Add(string.Concat(new object[]
                        {
                                "1/",
                                Prize_N,
                                "/",
                                pre_award.PrizeIconName,
                                "/",
                                year,
                                "/",
                                month,
                                "/",
                                GroupName
                        }));
                }

                else
                {
                    random_prize();
                }
            }
        }

        // A round-3 win needs rank 1 exactly; it adds 100 and records Prize_N 5. rooky_prize_check
        // again routes to random_prize.
        if (award_int == 28f)
        {
            if (rooky_prize_check == true)
            {
                random_prize();
            }
            else
            {
                if (produ_result_controll.rank_award_int == 1)
                {
                    prize_get_int = 1;
                    trophy_get_int++;
                    GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().pize_idol_spwan();
                    name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                    Money_controll.alone = Money_controll.alone + 100;
                    Money_controll.G_controll();
                    foreach (Transform child in GameObject.Find("idol_folder_0_0").transform)
                    {
                        Destroy(child.gameObject);
                    }
                    foreach (Transform child in GameObject.Find("idol_folder_0_1").transform)
                    {
                        Destroy(child.gameObject);
                    }
                    talk_text.text = string.Format("MC : {0}!!", name);
                    InvokeRepeating("fan_talk", 0, 0.5f);
                    Prize_N = 5;
                    sche_result_controll.PrizeInfo.Add(string.Concat(new object[]
                        {
                                "1/",
                                Prize_N,
                                "/",
                                pre_award.PrizeIconName,
                                "/",
                                year,
                                "/",
                                month,
                                "/",
                                GroupName
                        }));
                }

                else
                {
                    random_prize();
                }
            }
        }
    }

    /// <summary>
    /// Rival for slot 1: Random.Range(6, 8) gives 6 or 7, placed in the middle position. Row 748 +
    /// num (754 or 755) names it, candidate[1] records it and its trophy object is destroyed.
    /// </summary>
    public void random_idol_spwan()
    {
        int num = UnityEngine.Random.Range(6, 8);
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + num);
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + num));
        Main_controll._child.transform.SetParent(GameObject.Find("candidate").transform);
        Main_controll._child.transform.localPosition = new Vector3(563f, 88f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        talk_text.text = string.Format("MC : {0}!!", text_controll.data[748 + num][setting_controll.lang_int]);
        candidate[1] = num;
        Destroy(GameObject.Find("trophy_" + num));
    }

    /// <summary>
    /// Shows a rival as the winner after trophy_setting_blank resets the trophy display. A slot
    /// from 0 to 2 is drawn; if it is slot 1 and that slot holds the player's group (100), a second
    /// draw moves the pick to slot 2 or slot 0 with equal chance. Example: with candidate {3, 100,
    /// 11}, a first draw of 1 and a second draw of 0 pick slot 2, so dummy idol 11 wins.
    /// </summary>
    public void random_prize()
    {
        GameObject.Find("pre_award(Clone)").GetComponent<pre_award>().trophy_setting_blank();
        int num = UnityEngine.Random.Range(0, 3);
        if (num == 1 && candidate[1] == 100)
        {
            int num2 = UnityEngine.Random.Range(0, 2);
            if (num2 == 0)
            {
                num = 2;
            }
            if (num2 == 1)
            {
                num = 0;
            }
        }
        // The winner's on-stage clone, named dummy_idol_<n>(Clone), is destroyed and a new copy is
        // spawned under candidate_2 at the winner position.
        Destroy(GameObject.Find("dummy_idol_" + candidate[num] + "(Clone)"));
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/dummy_idol_" + candidate[num]);
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/dummy_idol_" + candidate[num]));
        Main_controll._child.transform.SetParent(GameObject.Find("candidate_2").transform);
        Main_controll._child.transform.localPosition = new Vector3(558f, -236f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        // When a trophy_<n> object is still found, its sprite is chosen by award_select: 0, 1, 2
        // and 3 map to trophy_12, trophy_11, trophy_10 and trophy_13; 4 and 5 use
        // main_prize_img_int, with and without the _1 suffix.
        if (GameObject.Find("trophy_" + candidate[num]))
        {
            if (award_select == 0)
            {
                (GameObject.Find("trophy_" + candidate[num])).GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/trophy_12");
            }
            if (award_select == 1)
            {
                (GameObject.Find("trophy_" + candidate[num])).GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/trophy_11");
            }
            if (award_select == 2)
            {
                (GameObject.Find("trophy_" + candidate[num])).GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/trophy_10");
            }
            if (award_select == 3)
            {
                (GameObject.Find("trophy_" + candidate[num])).GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/trophy_13");
            }
            if (award_select == 4)
            {
                (GameObject.Find("trophy_" + candidate[num])).GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/trophy_" + talk_box_talk_controll.main_prize_img_int + "_1");
            }

            if (award_select == 5)
            {
                (GameObject.Find("trophy_" + candidate[num])).GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/trophy_" + talk_box_talk_controll.main_prize_img_int);
            }
        }
        // Winner numbers below 9 use row 748 + n and larger ones row 821 + n, so 11 gives row 832,
        // the same row idol_spwan_upstair_3 used for it. Row 757 follows the name.
        if (candidate[num] < 9)
        {
            talk_text.text = string.Format("MC : {0}!! {1}!!", text_controll.data[748 + candidate[num]][setting_controll.lang_int], text_controll.data[757][setting_controll.lang_int]);
        }
        else
        {
            talk_text.text = string.Format("MC : {0}!! {1}!!", text_controll.data[821 + candidate[num]][setting_controll.lang_int], text_controll.data[757][setting_controll.lang_int]);
        }
    }

    /// <summary>
    /// Picks the speaker for the idol line builders and loads the speaker's hair IDs and name. In
    /// solo mode the speaker is the idol scheduled for the current week,
    /// choice_N_Idol_N[what_week_int - 1] (week 1 reads index 0), except during the celebration
    /// sub-steps. Otherwise a random entry of setIdolsinOffice.Idol_Numbers is drawn.
    /// </summary>
    public void RandomIdol()
    {
        if (schedule_controll_2.solo_check == 1)
        {
            // The bounds are strict, so 10.1 to 10.8 match while the whole steps 10 and 11 do not;
            // the same holds for 19 and 28.
            if ((award_int > 10f && award_int < 11f)|(award_int > 19f && award_int < 20f) |(award_int > 28f && award_int < 29f))
            {
                // Random.Range(0, NumofIdols) excludes the top value; with NumofIdols at 0 it
                // returns 0.
                int randomnum = UnityEngine.Random.Range(0, NumofIdols);
                TalkingIdol_Number = setIdolsinOffice.Idol_Numbers[randomnum];
            }
            else
            {
                TalkingIdol_Number = schedule_controll.choice_N_Idol_N[(schedule_controll.what_week_int - 1)] + "";
            }
        }
        else
        {
            int randomnum = UnityEngine.Random.Range(0, NumofIdols);
            TalkingIdol_Number = setIdolsinOffice.Idol_Numbers[randomnum];
        }

        HairID = PlayerPrefs.GetString("IdolHair" + TalkingIdol_Number);
        // int.Parse throws on a value that is not a whole number, so TalkingIdol_Number must be
        // numeric.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[(int.Parse(TalkingIdol_Number))];
        NewHairID = PlayerPrefs.GetString("NewHair" + TalkingIdol_Number);

        // A stage name set by the player takes priority; otherwise the built-in stage name for the
        // current language is read. A language code outside 1 to 9 leaves name unchanged.
        string MystageName = PlayerPrefs.GetString("Me_Idol_stagename" + TalkingIdol_Number);
        if (MystageName.Length > 0)
        {
            name = PlayerPrefs.GetString("Me_Idol_stagename" + TalkingIdol_Number);
        }
        else
        {
            if (setting_controll.lang_int == "1")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_esp");
            }
        }
    }
    /// <summary>
    /// Same lookup as RandomIdol, but the speaker comes from the first concert_controll.member_N
    /// entries of Concert.ConcertMember, converted to a string.
    /// </summary>
    public void RandomIdol_concert()
    {

        int randomnum = UnityEngine.Random.Range(0, concert_controll.member_N);
        TalkingIdol_Number = Concert.ConcertMember[randomnum] + "";


        HairID = PlayerPrefs.GetString("IdolHair" + TalkingIdol_Number);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[(int.Parse(TalkingIdol_Number))];
        NewHairID = PlayerPrefs.GetString("NewHair" + TalkingIdol_Number);

        string MystageName = PlayerPrefs.GetString("Me_Idol_stagename" + TalkingIdol_Number);
        if (MystageName.Length > 0)
        {
            name = PlayerPrefs.GetString("Me_Idol_stagename" + TalkingIdol_Number);
        }
        else
        {
            if (setting_controll.lang_int == "1")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                name = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number + "_stagename_esp");
            }
        }
    }

    /// <summary>
    /// Picks a second member for replies that address someone else. It reads TalkingIdol_Number, so
    /// RandomIdol must run first. With one idol both speakers are the same. With more, draws repeat
    /// until the number differs, which requires at least one differing entry among the first
    /// NumofIdols. Only the name is loaded, not the hair.
    /// </summary>
    public void RandomIdol_2()
    {
        if (NumofIdols == 1)
        {
            TalkingIdol_Number_2 = TalkingIdol_Number;
        }
        if (NumofIdols > 1)
        {
            differentNumber = false;
            while (differentNumber == false)
            {
                int randomnum = UnityEngine.Random.Range(0, NumofIdols);
                TalkingIdol_Number_2 = setIdolsinOffice.Idol_Numbers[randomnum];
                if (TalkingIdol_Number != TalkingIdol_Number_2)
                {
                    differentNumber = true;
                }
            }
        }

        // Same name rule as RandomIdol, writing name_2.
        string MystageName = PlayerPrefs.GetString("Me_Idol_stagename" + TalkingIdol_Number_2);
        if (MystageName.Length > 0)
        {
            name_2 = PlayerPrefs.GetString("Me_Idol_stagename" + TalkingIdol_Number_2);
        }
        else
        {
            if (setting_controll.lang_int == "1")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                name_2 = PlayerPrefs.GetString("BCD_N_" + TalkingIdol_Number_2 + "_stagename_esp");
            }
        }
    }

    /// <summary>
    /// Manager line for result 1: row 330 is the speaker label; shoot and commercial events use row
    /// 710, other events row 711. The portrait is manager_hair_ plus the manager number from
    /// PlayerPrefs.
    /// </summary>
    public void result_talk_N_1()
    {
        bool check = true;
        int num = UnityEngine.Random.Range(0, 2);
        talk_text.text = string.Format("{0} : {1}", text_controll.data[330][setting_controll.lang_int], text_controll.data[705][setting_controll.lang_int]);
        if (GameObject.Find("pre_norveno_CF(Clone)") == check | GameObject.Find("pre_Cinematography(Clone)") == check | GameObject.Find("pre_photo_shoot (Clone)") == check | GameObject.Find("pre_drama_shooting(Clone)") == check | GameObject.Find("pre_bever_CF(Clone)") == check)
        {
            talk_text.text = string.Format("{0} : {1}", text_controll.data[330][setting_controll.lang_int], text_controll.data[710][setting_controll.lang_int]);
        }
        else
        {
            talk_text.text = string.Format("{0} : {1}", text_controll.data[330][setting_controll.lang_int], text_controll.data[711][setting_controll.lang_int]);
        }
        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");
        talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
    }

    /// <summary>
    /// Result 2 draws row 708 or 709, with the manager label and portrait.
    /// </summary>
    public void result_talk_N_2()
    {
        int num = UnityEngine.Random.Range(0, 2);
        talk_text.text = string.Format("{0} : {1}", text_controll.data[330][setting_controll.lang_int], text_controll.data[708 + num][setting_controll.lang_int]);
        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");
        talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
    }

    /// <summary>
    /// Result 3 draws row 705 or 706, with the manager label and portrait.
    /// </summary>
    public void result_talk_N_3()
    {
        int num = UnityEngine.Random.Range(0, 2);
        talk_text.text = string.Format("{0} : {1}", text_controll.data[330][setting_controll.lang_int], text_controll.data[705 + num][setting_controll.lang_int]);
        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");
        talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
    }

    /// <summary>
    /// Idol message line: Random.Range(0, 7) picks rows 597 to 603. For the first four rows a
    /// non-empty fan club name is inserted, so a draw of 2 with a club name gives "name : club!
    /// &lt;row 599&gt;"; the other three rows do not include it.
    /// </summary>
    public void pre_WApp()
    {
        manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
        int num = UnityEngine.Random.Range(0, 7);
        if (num < 4)
        {
            if (manage_company.FanClubName == string.Empty)
            {
                talk_text.text = string.Format("{0} : {1}", name, text_controll.data[597 + num][setting_controll.lang_int]);
            }
            if (manage_company.FanClubName != string.Empty)
            {
                talk_text.text = string.Format("{0} : {1}! {2}", name, manage_company.FanClubName, text_controll.data[597 + num][setting_controll.lang_int]);
            }
        }
        else
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[597 + num][setting_controll.lang_int]);
        }
        if (BasicHairID == HairID)
        {
            talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
    }

    /// <summary>
    /// Idol reply to the prompt stored in visible_talk_N, spoken by name. Values map to rows: 1 →
    /// 608–610, 2 → 611–613, 4 → 663–665, 5 → 666–673, 6 → 674–676, 7 → 677–679, 10 → 680–682, 12 →
    /// 683–685, 13 → 686–688, 15 → 599–601. Values 3, 8, 9 and 11 call out name_2, and 14 joins
    /// name_2 with a row from 690 to 693. Each branch resets visible_talk_N to 0, so no later if in
    /// the chain matches and the next bubble shows a new prompt.
    /// </summary>
    public void pre_visible_radio_2()
    {
        if (visible_talk_N == 1)
        {
            int num = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[608 + num][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 2)
        {
            int num2 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[611 + num2][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 3)
        {
            int num3 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}!", name, name_2);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 4)
        {
            int num4 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[663 + num4][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 5)
        {
            // The only eight-row pool: Range(0, 8) gives rows 666 to 673.
            int num5 = UnityEngine.Random.Range(0, 8);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[666 + num5][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 6)
        {
            int num6 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[674 + num6][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 7)
        {
            int num7 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[677 + num7][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 8)
        {
            int num8 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}!", name, name_2);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 9)
        {
            int num9 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}!", name, name_2);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 10)
        {
            int num10 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[680 + num10][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 11)
        {
            int num11 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}!", name, name_2);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 12)
        {
            int num12 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[683 + num12][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 13)
        {
            int num13 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[686 + num13][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 14)
        {
            int num14 = UnityEngine.Random.Range(0, 4);
            // name_2 is followed directly by the row text, with no separator.
            talk_text.text = string.Format("{0} : {1}{2}", name, name_2, text_controll.data[690 + num14][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (visible_talk_N == 15)
        {
            int num15 = UnityEngine.Random.Range(0, 3);
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[599 + num15][setting_controll.lang_int]);
            visible_talk_N = 0;
        }
        if (BasicHairID == HairID)
        {
            talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
    }

    /// <summary>
    /// Host prompt for talk-show style events. It sets visible_talk_N so the next bubble answers
    /// the same prompt. Each event group has its own portrait and label: knowing_sis, audio_star
    /// and runinng_w use an MC label, the radio events a DJ label and portrait, and the autograph
    /// session the row 131 label with a fan icon.
    /// </summary>
    public void pre_visible_radio()
    {
        bool check = true;
        if (GameObject.Find("pre_knowing_sis(Clone)") == check | GameObject.Find("pre_audio_star(Clone)") == check | GameObject.Find("pre_runinng_w(Clone)") == check)
        {
            // knowing_sis and audio_star show one of four fixed idol hair portraits; runinng_w
            // shows one of four teacher portraits.
            if (GameObject.Find("pre_knowing_sis(Clone)") == check | GameObject.Find("pre_audio_star(Clone)") == check)
            {
                int num = UnityEngine.Random.Range(0, 4);
                if (num == 0)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_co_7_b");
                }
                if (num == 1)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_ct_16_b");
                }
                if (num == 2)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_co_21_b");
                }
                if (num == 3)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_p_14_b");
                }
            }

            if (GameObject.Find("pre_runinng_w(Clone)"))
            {
                int num2 = UnityEngine.Random.Range(0, 4);
                if (num2 == 0)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/comp_th_4");
                }
                if (num2 == 1)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/vera_th_4");
                }
                if (num2 == 2)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/comp_th_6");
                }
                if (num2 == 3)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/vera_th_8");
                }
            }
            // Draws 0 to 14. Each value shows one prompt row and records its reply code; for
            // example, 9 shows row 657 and sets 10, so the reply comes from rows 680 to 682.
            int num3 = UnityEngine.Random.Range(0, 15);
            if (num3 == 0)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[605][setting_controll.lang_int]);
                visible_talk_N = 1;
            }
            if (num3 == 1)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[605][setting_controll.lang_int]);
                visible_talk_N = 1;
            }
            if (num3 == 2)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[607][setting_controll.lang_int]);
                visible_talk_N = 3;
            }
            if (num3 == 3)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[651][setting_controll.lang_int]);
                visible_talk_N = 4;
            }
            if (num3 == 4)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[652][setting_controll.lang_int]);
                visible_talk_N = 5;
            }
            if (num3 == 5)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[653][setting_controll.lang_int]);
                visible_talk_N = 6;
            }
            if (num3 == 6)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[654][setting_controll.lang_int]);
                visible_talk_N = 7;
            }
            if (num3 == 7)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[655][setting_controll.lang_int]);
                visible_talk_N = 8;
            }
            if (num3 == 8)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[656][setting_controll.lang_int]);
                visible_talk_N = 9;
            }
            if (num3 == 9)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[657][setting_controll.lang_int]);
                visible_talk_N = 10;
            }
            if (num3 == 10)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[658][setting_controll.lang_int]);
                visible_talk_N = 11;
            }
            if (num3 == 11)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[659][setting_controll.lang_int]);
                visible_talk_N = 12;
            }
            if (num3 == 12)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[660][setting_controll.lang_int]);
                visible_talk_N = 13;
            }
            if (num3 == 13)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[661][setting_controll.lang_int]);
                visible_talk_N = 14;
            }
            if (num3 == 14)
            {
                talk_text.text = string.Format("MC : {0}", text_controll.data[662][setting_controll.lang_int]);
                visible_talk_N = 15;
            }
        }
        if (GameObject.Find("pre_visible_radio(Clone)") == check | GameObject.Find("pre_radio(Clone)") == check)
        {
            int num4;
            // With one idol the draw is limited to 0 to 9. This excludes the prompts at 11 to 14,
            // whose replies (4, 8, 9, 11) mostly call out a second member.
            if (NumofIdols == 1)
            {
                num4 = UnityEngine.Random.Range(0, 10);
            }
            else
            {
                num4 = UnityEngine.Random.Range(0, 15);
            }
            talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("DJ_3");
            // Language code 1 selects a Korean DJ label and every other code a Latin-script one;
            // the prompt-to-reply mapping is the same in both.
            if (setting_controll.lang_int == "1")
            {
                if (num4 == 0)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[605][setting_controll.lang_int]);
                    visible_talk_N = 1;
                }
                if (num4 == 1)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[606][setting_controll.lang_int]);
                    visible_talk_N = 2;
                }
                if (num4 == 2)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[652][setting_controll.lang_int]);
                    visible_talk_N = 5;
                }
                if (num4 == 3)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[653][setting_controll.lang_int]);
                    visible_talk_N = 6;
                }
                if (num4 == 4)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[654][setting_controll.lang_int]);
                    visible_talk_N = 7;
                }
                if (num4 == 5)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[657][setting_controll.lang_int]);
                    visible_talk_N = 10;
                }
                if (num4 == 6)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[659][setting_controll.lang_int]);
                    visible_talk_N = 12;
                }
                if (num4 == 7)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[660][setting_controll.lang_int]);
                    visible_talk_N = 13;
                }
                if (num4 == 8)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[661][setting_controll.lang_int]);
                    visible_talk_N = 14;
                }
                if (num4 == 9)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[662][setting_controll.lang_int]);
                    visible_talk_N = 15;
                }
                if (num4 == 11)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[651][setting_controll.lang_int]);
                    visible_talk_N = 4;
                }
                if (num4 == 12)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[655][setting_controll.lang_int]);
                    visible_talk_N = 8;
                }
                if (num4 == 13)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[656][setting_controll.lang_int]);
                    visible_talk_N = 9;
                }
                if (num4 == 14)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[658][setting_controll.lang_int]);
                    visible_talk_N = 11;
                }
                if (num4 == 15)
                {
                    talk_text.text = string.Format("DJ 룽디 : {0}", text_controll.data[607][setting_controll.lang_int]);
                    visible_talk_N = 3;
                }
            }

            else
            {
                if (num4 == 0)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[605][setting_controll.lang_int]);
                    visible_talk_N = 1;
                }
                if (num4 == 1)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[606][setting_controll.lang_int]);
                    visible_talk_N = 2;
                }
                if (num4 == 2)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[652][setting_controll.lang_int]);
                    visible_talk_N = 5;
                }
                if (num4 == 3)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[653][setting_controll.lang_int]);
                    visible_talk_N = 6;
                }
                if (num4 == 4)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[654][setting_controll.lang_int]);
                    visible_talk_N = 7;
                }
                if (num4 == 5)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[657][setting_controll.lang_int]);
                    visible_talk_N = 10;
                }
                if (num4 == 6)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[659][setting_controll.lang_int]);
                    visible_talk_N = 12;
                }
                if (num4 == 7)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[660][setting_controll.lang_int]);
                    visible_talk_N = 13;
                }
                if (num4 == 8)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[661][setting_controll.lang_int]);
                    visible_talk_N = 14;
                }
                if (num4 == 9)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[662][setting_controll.lang_int]);
                    visible_talk_N = 15;
                }
                if (num4 == 11)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[651][setting_controll.lang_int]);
                    visible_talk_N = 4;
                }
                if (num4 == 12)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[655][setting_controll.lang_int]);
                    visible_talk_N = 8;
                }
                if (num4 == 13)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[656][setting_controll.lang_int]);
                    visible_talk_N = 9;
                }
                if (num4 == 14)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[658][setting_controll.lang_int]);
                    visible_talk_N = 11;
                }
                if (num4 == 15)
                {
                    talk_text.text = string.Format("DJ RoongD : {0}", text_controll.data[607][setting_controll.lang_int]);
                    visible_talk_N = 3;
                }
            }
        }
        if (GameObject.Find("pre_Autograph_session(Clone)"))
        {
            int num5;
            if (NumofIdols == 1)
            {
                num5 = UnityEngine.Random.Range(0, 10);
            }
            else
            {
                num5 = UnityEngine.Random.Range(0, 15);
            }
            // The fan icon pool depends on gender: male groups draw icon_137 to icon_139, female
            // groups icon_136 to icon_140.
            gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
            if (gender == "m")
            {
                int num6 = UnityEngine.Random.Range(0, 3);
                if (num6 == 0)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137");
                }
                if (num6 == 1)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138");
                }
                if (num6 == 2)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139");
                }
            }
            if (gender == "f")
            {
                int num7 = UnityEngine.Random.Range(0, 5);
                if (num7 == 0)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136");
                }
                if (num7 == 1)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137");
                }
                if (num7 == 2)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138");
                }
                if (num7 == 3)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139");
                }
                if (num7 == 4)
                {
                    talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140");
                }
            }
            // Same prompt-to-reply mapping as the radio branch, with the row 131 label.
            if (num5 == 0)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[605][setting_controll.lang_int]);
                visible_talk_N = 1;
            }
            if (num5 == 1)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[605][setting_controll.lang_int]);
                visible_talk_N = 1;
            }
            if (num5 == 2)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[652][setting_controll.lang_int]);
                visible_talk_N = 5;
            }
            if (num5 == 3)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[653][setting_controll.lang_int]);
                visible_talk_N = 6;
            }
            if (num5 == 4)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[654][setting_controll.lang_int]);
                visible_talk_N = 7;
            }
            if (num5 == 5)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[657][setting_controll.lang_int]);
                visible_talk_N = 10;
            }
            if (num5 == 6)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[659][setting_controll.lang_int]);
                visible_talk_N = 12;
            }
            if (num5 == 7)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[660][setting_controll.lang_int]);
                visible_talk_N = 13;
            }
            if (num5 == 8)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[661][setting_controll.lang_int]);
                visible_talk_N = 14;
            }
            if (num5 == 9)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[662][setting_controll.lang_int]);
                visible_talk_N = 15;
            }
            if (num5 == 11)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[651][setting_controll.lang_int]);
                visible_talk_N = 4;
            }
            if (num5 == 12)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[655][setting_controll.lang_int]);
                visible_talk_N = 8;
            }
            if (num5 == 13)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[656][setting_controll.lang_int]);
                visible_talk_N = 9;
            }
            if (num5 == 14)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[658][setting_controll.lang_int]);
                visible_talk_N = 11;
            }
            if (num5 == 15)
            {
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[607][setting_controll.lang_int]);
                visible_talk_N = 3;

            }
        }
    }

    /// <summary>
    /// Fan shout line. The portrait comes from the gender-dependent fan icon pool and the label
    /// from row 131.
    /// </summary>
    public void pre_festival()
    {
        gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        if (gender == "m")
        {
            int num = UnityEngine.Random.Range(0, 3);
            if (num == 0)
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137");
            }
            if (num == 1)
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138");
            }
            if (num == 2)
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139");
            }
        }
        if (gender == "f")
        {
            int num2 = UnityEngine.Random.Range(0, 5);
            if (num2 == 0)
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136");
            }
            if (num2 == 1)
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137");
            }
            if (num2 == 2)
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138");
            }
            if (num2 == 3)
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139");
            }
            if (num2 == 4)
            {
                talk_box_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140");
            }
        }
        // During a concert with concert_controll.con_time at 0, the shout is one of rows 845 to
        // 848.
        if (GameObject.Find("CONCERT(Clone)") && concert_controll.con_time == 0)
        {
            int num3 = UnityEngine.Random.Range(0, 4);
            talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[845 + num3][setting_controll.lang_int]);
        }
        else
        {
            // Otherwise a draw from 0 to 20 sends 18 of 21 cases to a generic row from 614 to 638.
            // The other three (18, 19, 20) give a cheer that names the speaker: row 640 or 641
            // after "!!", or row 642 after "..".
            int num4 = UnityEngine.Random.Range(0, 21);
            if (num4 < 18)
            {
                int num5 = UnityEngine.Random.Range(0, 25);
                talk_text.text = string.Format("{0} : {1}", text_controll.data[131][setting_controll.lang_int], text_controll.data[614 + num5][setting_controll.lang_int]);
            }
            else
            {
                int num6 = UnityEngine.Random.Range(0, 3);
                if (num6 == 0)
                {
                    talk_text.text = string.Format("{0} : {1}!! {2}", text_controll.data[131][setting_controll.lang_int], name, text_controll.data[640][setting_controll.lang_int]);
                }
                if (num6 == 1)
                {
                    talk_text.text = string.Format("{0} : {1}!! {2}", text_controll.data[131][setting_controll.lang_int], name, text_controll.data[641][setting_controll.lang_int]);
                }
                if (num6 == 2)
                {
                    talk_text.text = string.Format("{0} : {1}.. {2}", text_controll.data[131][setting_controll.lang_int], name, text_controll.data[642][setting_controll.lang_int]);
                }
            }
        }
    }

    /// <summary>
    /// Countdown MC line spoken by the idol chosen in Start. MC_N 0 to 6 shows rows 643 to 649 in
    /// order. The return after each increment keeps the next if from matching the new value in the
    /// same call, so each bubble advances by exactly one line. From 7 on, row 650 repeats while
    /// MC_N keeps counting.
    /// </summary>
    public void pre_F_count_down_MC_s()
    {
        if (BasicHairID == HairID)
        {
            talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }

        if (MC_N == 0)
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[643][setting_controll.lang_int]);
            MC_N++;
            return;
        }
        if (MC_N == 1)
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[644][setting_controll.lang_int]);
            MC_N++;
            return;
        }
        if (MC_N == 2)
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[645][setting_controll.lang_int]);
            MC_N++;
            return;
        }
        if (MC_N == 3)
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[646][setting_controll.lang_int]);
            MC_N++;
            return;
        }
        if (MC_N == 4)
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[647][setting_controll.lang_int]);
            MC_N++;
            return;
        }
        if (MC_N == 5)
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[648][setting_controll.lang_int]);
            MC_N++;
            return;
        }
        if (MC_N == 6)
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[649][setting_controll.lang_int]);
            MC_N++;
            return;
        }


        if (MC_N >= 7)
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[650][setting_controll.lang_int]);
            MC_N++;
        }
    }

    /// <summary>
    /// Shoot and commercial lines. The norveno event has its own hardcoded lines for Korean,
    /// Simplified Chinese, Traditional Chinese and all other languages. Other shoots use rows 694
    /// to 702.
    /// </summary>
    public void pre_Cinematography()
    {
        // One draw from 0 to 8 serves both branches. It picks one of nine hardcoded lines for the
        // norveno event, or row 694 + num otherwise, so 4 gives row 698.
        int num = UnityEngine.Random.Range(0, 9);
        if (GameObject.Find("pre_norveno_CF(Clone)"))
        {
            // The final else covers every code other than 1, 5 and 6, including unknown ones.
            if (setting_controll.lang_int == "1")
            {
                if (num == 0)
                {
                    talk_text.text = string.Format("{0} : 프리미엄 가정식 반상 썬볼! 드디어 우리가 정식 모델이 됐다고!", name);
                }
                if (num == 1)
                {
                    talk_text.text = string.Format("{0} : 꼭 기억해줘! 그냥 밥이 아니고 썬볼이야! 다시 말할게! 썬볼이야!!", name);
                }
                if (num == 2)
                {
                    talk_text.text = string.Format("{0} : 매콤달콤 탱탱한 낙지와 아삭한 콩나물의 환.상.조.합! 낙지콩나물비빔밥!", name);
                }
                if (num == 3)
                {
                    talk_text.text = string.Format("{0} : 고소한 마요 소스와 짭짤한 스팸 부드러운 계란! 취.향.적.중 스팸마요덮밥!", name);
                }
                if (num == 4)
                {
                    talk_text.text = string.Format("{0} : 곤드레 나물과 고소한 들기름이 만났다! 거기다 간장 양념장까지? 버섯곤드레비빔밥!", name);
                }
                if (num == 5)
                {
                    talk_text.text = string.Format("{0} : 국내산 돼지고기를 사용한 짭조름한 장조림과 버터의 만남! 버터장조림비빔밥!", name);
                }
                if (num == 6)
                {
                    talk_text.text = string.Format("{0} : 인쇼로 한 박스 구매해야겠다! 당장 컴퓨터 켜자!", name);
                }
                if (num == 7)
                {
                    talk_text.text = string.Format("{0} : 자취생이라면 한 끼 걱정은 썬볼로 문제없이 해결! ", name);
                }
                if (num == 8)
                {
                    talk_text.text = string.Format("{0} : 탑연예인들만 찍는다는 <썬볼> CF 우리도 찍었다! ", name);
                }
            }

            else if (setting_controll.lang_int == "5")
            {
                if (num == 0)
                {
                    talk_text.text = string.Format("{0} : 感谢[晴天拉面]独家赞助! 我们成为特约青春艺人偶像.", name);
                }
                if (num == 1)
                {
                    talk_text.text = string.Format("{0} : 请你们记得! [晴天拉面]好吃!", name);
                }
                if (num == 2)
                {
                    talk_text.text = string.Format("{0} : 拉面之魂的觉醒!我们喜欢[晴天拉面]!", name);
                }
                if (num == 3)
                {
                    talk_text.text = string.Format("{0} : 想点外卖?别!家里有[晴天拉面]就够了!", name);
                }
                if (num == 4)
                {
                    talk_text.text = string.Format("{0} : 老坛酸菜算什么? [晴天拉面]才够味儿!", name);
                }
                if (num == 5)
                {
                    talk_text.text = string.Format("{0} : [晴天拉面]里面有猪肉!货真价实! 童叟无欺! 玩游戏的时候就吃[晴天拉面].", name);
                }
                if (num == 6)
                {
                    talk_text.text = string.Format("{0} : 教练!我现在就想要[晴天拉面], 立马上TAPTAP.", name);
                }
                if (num == 7)
                {
                    talk_text.text = string.Format("{0} : 如果你担心今晚吃什么? 选择[晴天拉面]就够了.", name);
                }
                if (num == 8)
                {
                    talk_text.text = string.Format("{0} : 我们是[晴天拉面]独家签约艺人!", name);
                }
            }

            else if (setting_controll.lang_int == "6")
            {
                if (num == 0)
                {
                    talk_text.text = string.Format("{0} : 感謝[晴天拉麵]獨家贊助！我們成為特約青春藝人偶像.", name);
                }
                if (num == 1)
                {
                    talk_text.text = string.Format("{0} : 請你們記得！[晴天拉麵]好吃！", name);
                }
                if (num == 2)
                {
                    talk_text.text = string.Format("{0} : 拉麵之魂的覺醒！我們喜歡[晴天拉麵]！", name);
                }
                if (num == 3)
                {
                    talk_text.text = string.Format("{0} : 想點外賣？別！家裡有[晴天拉麵]就夠了！", name);
                }
                if (num == 4)
                {
                    talk_text.text = string.Format("{0} : 老壇酸菜算什麼？[晴天拉麵]才够味兒！", name);
                }
                if (num == 5)
                {
                    talk_text.text = string.Format("{0} : [晴天拉麵]裡面有猪肉！貨真價實！童叟無欺！玩遊戲的時候就吃[晴天拉麵].", name);
                }
                if (num == 6)
                {
                    talk_text.text = string.Format("{0} : 教練！我現在就想要[晴天拉麵]，馬上上TAPTAP.", name);
                }
                if (num == 7)
                {
                    talk_text.text = string.Format("{0} : 如果你擔心今晚吃什麼？選擇[晴天拉麵]就夠了.", name);
                }
                if (num == 8)
                {
                    talk_text.text = string.Format("{0} : 我們是[晴天拉麵]獨家簽約藝人！", name);
                }
            }

            else
            {
                if (num == 0)
                {
                    talk_text.text = string.Format("{0} : Premium home-meal Sunbowl! Finally, we became models!", name);
                }
                if (num == 1)
                {
                    talk_text.text = string.Format("{0} : Please remember! Just rice? NOOO! Sunbowl YESSS!", name);
                }
                if (num == 2)
                {
                    talk_text.text = string.Format("{0} : A perfect combination of chewy octopus and fresh bean sprout with sweet and spciy red pepper paste! Cooked Brown Rice with Octopus and Bean Sprout Bibimbap!", name);
                }
                if (num == 3)
                {
                    talk_text.text = string.Format("{0} : Enjoy a bowl of a little salty Spam and eggs with wonderfully flavorful mayonnaise sauce! Cooked White Rice with Spam and Mayonnaise Sauce!", name);
                }
                if (num == 4)
                {
                    talk_text.text = string.Format("{0} : A fantastic combination of aromatic mushroom and thistle, savory perilla oil, and soy sauce! Cooked White Rice with Mushroom and Thistle Bibimbap!", name);
                }
                if (num == 5)
                {
                    talk_text.text = string.Format("{0} : Enjoy a bowl of amazingly savory taste of butter, soy sauce brasied pork, and eggs within 2-mins! Cooked White Rice with Soy Sauce Braised pork!", name);
                }
                if (num == 6)
                {
                    talk_text.text = string.Format("{0} : I should buy a box with internet shopping right now! Let's turn on the computer right now!", name);
                }
                if (num == 7)
                {
                    talk_text.text = string.Format("{0} : If you're worried about your meal, you can solve it with sunbowl!!", name);
                }
                if (num == 8)
                {
                    talk_text.text = string.Format("{0} : We've become the model for Sunbowl that top Celebrity only use as models!", name);
                }
            }

        }

        else
        {
            talk_text.text = string.Format("{0} : {1}", name, text_controll.data[694 + num][setting_controll.lang_int]);
        }

        // Portrait of the speaking idol, by the usual hair rule.
        if (BasicHairID == HairID)
        {
            talk_box_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            talk_box_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
    }
}
