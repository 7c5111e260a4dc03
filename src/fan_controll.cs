/*
 * Drives one animated fan figure on a UI panel. Start picks the fan's body sprites and light stick
 * from the saved group gender, the saved stick ID and which scene objects exist, then schedules
 * love_get to repeat. Each love_get tick checks the scene for event, ending, concert, award or
 * schedule objects. Depending on what it finds, it does nothing, stops its own repeating call, or
 * rolls random numbers to spawn a reaction prefab 250 units above the fan and swap the fan's
 * animator controller. State is shared through static fields on Main_controll, schedule_controll,
 * concert_notifi, shop_controll and IdolGroup, and through PlayerPrefs keys suffixed with
 * IdolGroup.NowGroup_N.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


/// <summary>
/// Component on a fan prefab. The Image GameObjects below are its body parts, and their sprites are
/// replaced in Start.
/// </summary>
public class fan_controll : MonoBehaviour {

    /// <summary>
    /// Expected to be "m" or "f". It is loaded per group in Start and picked at random there when
    /// the saved value is empty. Any other value leaves the body sprites as they are in the prefab.
    /// </summary>
    public string gender;
    /// <summary>
    /// Animator whose runtimeAnimatorController is replaced by Start and love_get, and whose speed
    /// Start raises by the schedule speed buff.
    /// </summary>
    public Animator fan_motion;
    int random_n;

    public GameObject head_img;
    public GameObject clo_img;
    public GameObject leg_1_img;
    public GameObject leg_2_img;
    public GameObject arm_1_img;
    public GameObject arm_2_img;
    public GameObject stick_img;

    /// <summary>
    /// Stick sprite suffix read from the PlayerPrefs key "ResultStick_ID_" plus the group number.
    /// An empty value means no stick is saved, and the code then hides the stick or picks a random
    /// one.
    /// </summary>
    public string LightStick_ID;
    /// <summary>
    /// Re-read from PlayerPrefs at the start of every love_get call, so a changed idol count takes
    /// effect on the next tick.
    /// </summary>
    private int NumofIdols;
    /// <summary>
    /// Called by InvokeRepeating from Start, every 1.5 or 3 seconds. Comparing a GameObject.Find
    /// result with ready (true) goes through UnityEngine.Object's implicit bool conversion, so each
    /// test means "an active object with this name exists". The single | evaluates every Find in a
    /// condition, not just until the first match.
    /// </summary>
    public void love_get()
    {
        bool ready = true;
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // No reactions while an event object or the fan_box object is active. The method returns
        // before any roll is made.
        if (GameObject.Find("EVENT") == ready | GameObject.Find("EVENT(Clone)") == ready | GameObject.Find("fan_box") == ready)
        {
            return;
        }
        else if (GameObject.Find("ending_0(Clone)") == ready | GameObject.Find("ending_1(Clone)") == ready | GameObject.Find("ending_2(Clone)") == ready | GameObject.Find("ending_5(Clone)") == ready | GameObject.Find("ending_4(Clone)") == ready
            | GameObject.Find("ending_5(Clone)") == ready | GameObject.Find("ending_6(Clone)") == ready | GameObject.Find("ending_7(Clone)") == ready | GameObject.Find("ending_8(Clone)") == ready | GameObject.Find("ending_9(Clone)") == ready
            | GameObject.Find("ending_10(Clone)") == ready | GameObject.Find("ending_11(Clone)") == ready | GameObject.Find("ending_5(Clone)") == ready | GameObject.Find("ending_12(Clone)") == ready | GameObject.Find("ending_13(Clone)") == ready
            | GameObject.Find("ending_14(Clone)") == ready | GameObject.Find("ending_17(Clone)") == ready | GameObject.Find("ending_16(Clone)") == ready | GameObject.Find("ending_17(Clone)") == ready | GameObject.Find("ending_5(Clone)") == ready
            | GameObject.Find("ending_18(Clone)") == ready | GameObject.Find("ending_19(Clone)") == ready | GameObject.Find("ending_20(Clone)") == ready){
            return;
        }

        else if (concert_notifi.concert_chcek_int == 2 | concert_notifi.concert_chcek_int == 1)
        {
            // When concert_chcek_int_ending is 1, the concert tick does nothing.
            if (concert_notifi.concert_chcek_int_ending == 1)
            {
            }
            else
            {
                // Range(0, 100) yields 0 to 99. Values 0, 1 and 2 (3 in 100) spawn EXP_talk, 91 to
                // 99 (9 in 100) spawn love_gem_stone, and 3 to 90 spawn nothing.
                int love_ = Random.Range(0, 100);
                if (love_ < 3)
                {
                    // _child2 keeps the prefab asset so its localScale can be copied onto the new
                    // instance after reparenting. SetParent keeps world space by default, which
                    // would otherwise alter the instance's local scale.
                    Main_controll._child2 = (GameObject)Resources.Load("Prefab/EXP_talk");
                    Main_controll._child = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/EXP_talk"));
                    Main_controll._child.transform.SetParent(GameObject.Find("BG_panel").transform);
                    // Offset 250 units up from the fan's own localPosition. Main_controll._child
                    // is overwritten on every spawn, so it only refers to the most recent one.
                    Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 250, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                if (love_ > 90)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("Prefab/love_gem_stone");
                    Main_controll._child = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/love_gem_stone"));
                    Main_controll._child.transform.SetParent(GameObject.Find("BG_panel").transform);
                    Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 250, 0);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
            }
        }

        else if (schedule_controll.paper_destory_int == 1)
        {
            // Once schedule_controll.paper_destory_int is 1, the repeating love_get scheduled in
            // Start is cancelled for this fan. It stays stopped unless InvokeRepeating is called
            // again.
            CancelInvoke("love_get");
           
        }
        else
        {
            // No schedule reactions during the award or ending screens.
            if (GameObject.Find("pre_award(Clone)") == ready | GameObject.Find("ENDING(Clone)") == ready)
            {
                return;
            }

            else
            {
                // The two tests together accept any value, but the element is still read.
                // what_week_int - 1 must therefore be a valid index into
                // schedule_controll.choice_N, so what_week_int must be at least 1.
                if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20 | schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
                {
                    // One roll per idol per tick. For example, with NumofIdols = 4, up to four
                    // reactions can spawn in a single call. schedule_controll.Idol_HP must hold at
                    // least NumofIdols entries.
                    for (int i = 0; i < NumofIdols; i++)
                    {
                        // An idol with HP at or below zero can only produce the "bad" reaction.
                        if (schedule_controll.Idol_HP[i] <= 0)
                        {
                            // Range(0, 13) gives 0 to 12, so only 0 triggers, a 1 in 13 chance per
                            // exhausted idol per tick.
                            int love_ = UnityEngine.Random.Range(0, 13);
                            if (love_ == 0)
                            {
                                // Fan meeting, countdown and university schedules use the
                                // sche_fan_1_1 controller. Every other schedule uses sche_fan_1.
                                if (GameObject.Find("pre_fan_meeting(Clone)") == ready | GameObject.Find("pre_F_count_down(Clone)") == ready | GameObject.Find("pre_university(Clone)") == ready)
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1_1") as RuntimeAnimatorController;

                                }
                                else
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                                }
                                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/bad");
                                Main_controll._child = (GameObject)GameObject.Instantiate(Resources.Load("schedule/prefab/bad"));
                                // Schedule reactions are parented to sche_mask_panel, unlike the
                                // concert ones in BG_panel.
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                            }
                            else
                            {

                            }

                        }
                        else
                        {
                            // Range(0, 6000) gives 0 to 5999. Out of 6000: 0–49 spawns love (50),
                            // 50–99 music (50), 100–124 bad (25), 125 gem_stone (1), and 126 and
                            // above (5874) nothing. For example, a roll of 110 falls in the bad
                            // band.
                            int love_ = UnityEngine.Random.Range(0, 6000);
                            if (love_ >= 0 && love_ < 50)
                            {
                                // During an autograph session the animator controller is left
                                // unchanged, but the love prefab below is still spawned, because
                                // the spawn steps sit outside this if/else chain.
                                if (GameObject.Find("pre_Autograph_session(Clone)"))
                                {
                                }
                                else if (GameObject.Find("pre_fan_meeting(Clone)") == ready | GameObject.Find("pre_F_count_down(Clone)") == ready | GameObject.Find("pre_university(Clone)") == ready)
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1_1") as RuntimeAnimatorController;

                                }
                                else
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                                }
                                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/love");
                                Main_controll._child = (GameObject)GameObject.Instantiate(Resources.Load("schedule/prefab/love"));
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                            }
                            // The bands are tested with separate ifs, but they do not overlap, so
                            // at most one reaction spawns per roll.
                            if (love_ >= 50 && love_ < 100)
                            {
                                // Same controller rule as the love band, including leaving the
                                // animator alone during an autograph session.
                                if (GameObject.Find("pre_Autograph_session(Clone)"))
                                {
                                }
                                else if (GameObject.Find("pre_fan_meeting(Clone)") == ready | GameObject.Find("pre_F_count_down(Clone)") == ready | GameObject.Find("pre_university(Clone)") == ready)
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1_1") as RuntimeAnimatorController;

                                }
                                else
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                                }
                                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/music");
                                Main_controll._child = (GameObject)GameObject.Instantiate(Resources.Load("schedule/prefab/music"));
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                            }
                            // 25 of 6000 values (100 to 124) give a "bad" reaction even for an
                            // idol with HP above zero.
                            if (love_ >= 100 && love_ < 125)
                            {
                                if (GameObject.Find("pre_Autograph_session(Clone)"))
                                {
                                }
                                else if (GameObject.Find("pre_fan_meeting(Clone)") == ready | GameObject.Find("pre_F_count_down(Clone)") == ready | GameObject.Find("pre_university(Clone)") == ready)
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1_1") as RuntimeAnimatorController;

                                }
                                else
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                                }
                                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/bad");
                                Main_controll._child = (GameObject)GameObject.Instantiate(Resources.Load("schedule/prefab/bad"));
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                            }
                            // Only the single value 125 gives gem_stone, 1 chance in 6000 per
                            // healthy idol per tick.
                            if (love_ == 125)
                            {
                                if (GameObject.Find("pre_Autograph_session(Clone)"))
                                {
                                }
                                else if (GameObject.Find("pre_fan_meeting(Clone)") == ready | GameObject.Find("pre_F_count_down(Clone)") == ready | GameObject.Find("pre_university(Clone)") == ready)
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1_1") as RuntimeAnimatorController;

                                }
                                else
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1") as RuntimeAnimatorController;
                                }
                                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/gem_stone");
                                Main_controll._child = (GameObject)GameObject.Instantiate(Resources.Load("schedule/prefab/gem_stone"));
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                            }
                            // Values 126 to 5999 spawn nothing.
                            if (love_ > 125)
                            {
                                //no people
                            }

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs once when the fan is created. It applies the speed buff, schedules love_get, picks the
    /// body sprites, then chooses the animator and stick from the scene. The early return for
    /// endings 9 and 13 comes after the body sprites are already set.
    /// </summary>
    void Start()
    {
        bool ready = true;
        // Called before speed_buff_f is read on the next step.
        schedule_controll.buff_check(); //이벤트
        // The animator speed buff is not applied while the award screen or fan_box is active.
        if (GameObject.Find("pre_award(Clone)") == ready | GameObject.Find("fan_box") == ready)
        {
        }
        else
        {
            fan_motion.speed = fan_motion.speed + schedule_controll.speed_buff_f;

        }
        gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        // The saved BUFF_SPEED is copied into the static shop_controll field on every fan's Start.
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED"); //plz care about auto fan playing time if U change this
        // The first love_get runs after 1 second, then every 1.5 seconds with the speed buff
        // (value 1) or every 3 seconds otherwise.
        if (shop_controll.BUFF_SPEED == 1)
        {
            InvokeRepeating("love_get", 1, 1.5f);
        }
        else
        {
            InvokeRepeating("love_get", 1, 3);
        }

        //auto random setting
        if (gender == string.Empty)
        {
            // Range(0, 2) gives 0 or 1, an even split between "m" and "f".
            int fan_grp = Random.Range(0, 2);
            if (fan_grp == 0)
            {
                gender = "m";
            }
            if (fan_grp == 1)
            {
                gender = "f";
            }
        }

        if (gender == "m")
        {
            // Male fans pick one of three sprite sets, Range(0, 3) giving 0 to 2. Both legs always
            // share the same sprite.
            int fan_form = Random.Range(0, 3);
            if (fan_form == 0)
            {

                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_2");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_5");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
            }
            if (fan_form == 1)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_2");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_5");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
            }
            if (fan_form == 2)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_2");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_5");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
            }
        }
        if(gender == "f")
        {
            // Female fans pick one of five sprite sets, Range(0, 5) giving 0 to 4. Sets 1 to 3
            // reuse the same three sets as male forms 0 to 2.
            int fan_form = Random.Range(0, 5);
            if(fan_form == 0)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_2");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_5");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_6");
            }
            if (fan_form == 1)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_2");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_5");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
            }
            if (fan_form == 2)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_2");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_5");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
            }
            if (fan_form == 3)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_2");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_5");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
            }
            if (fan_form == 4)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_2");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_5");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_6");
            }
        }
        // On endings 9 and 13 the fan only switches to the sche_fan_3 controller and returns. The
        // stick keeps its prefab state and love_get stays scheduled.
        if(GameObject.Find("ending_9(Clone)") == ready | GameObject.Find("ending_13(Clone)") == ready)
        {
            fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_3") as RuntimeAnimatorController;
            return;

        }
        else if (concert_notifi.concert_chcek_int == 2 | concert_notifi.concert_chcek_int == 1 | GameObject.Find("fan_box") == ready)
        {
            
                {
                    fan_motion.runtimeAnimatorController = Resources.Load("schedule/Animation/sche_fan_1_1") as RuntimeAnimatorController;
                    LightStick_ID = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N);
                    stick_img.GetComponent<Image>().enabled = true;
                    // Only fan_box gives a random stick when none is saved. Elsewhere in this
                    // branch a missing stick hides the stick object.
                    if (GameObject.Find("fan_box"))
                    {
                        if (LightStick_ID == string.Empty)
                        {
                            stick_img.GetComponent<Image>().enabled = true;
                            stick_img.GetComponent<Image>().color = Color.white;
                            // Colour Range(0, 6) gives 0 to 5 and number Range(1, 11) gives 1 to
                            // 10. For example, colour 3 and number 7 load
                            // "Light_Stick/lightstick_3_7".
                            int random_color = Random.Range(0, 6);
                            int random_number = Random.Range(1, 11);
                            stick_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + random_color + "_" + random_number);
                        }
                        else
                        {
                            stick_img.GetComponent<Image>().color = Color.white;
                            // A saved ID is appended as-is to the sprite path.
                            stick_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + LightStick_ID);
                        }
                    }
                    else
                    {
                        if (LightStick_ID == string.Empty)
                        {
                            stick_img.SetActive(false);
                        }
                        else
                        {
                            stick_img.GetComponent<Image>().color = Color.white;
                            stick_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + LightStick_ID);
                        }
                    }
                }

            


        }
        else if(GameObject.Find("pre_fan_meeting(Clone)") == ready | GameObject.Find("pre_F_count_down(Clone)") == ready | GameObject.Find("pre_university(Clone)") == ready)
        {
            // Fan meeting, countdown and university schedules show the saved stick or hide the
            // stick object. The animator controller is left as in the prefab.
            LightStick_ID = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N);
            stick_img.GetComponent<Image>().enabled = true;
            if (LightStick_ID == string.Empty)
            {
                stick_img.SetActive(false);
            }
            else
            {
                stick_img.GetComponent<Image>().color = Color.white;
                stick_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + LightStick_ID);
            }
        }
        else
        {
            
            // Range(0, 5): 0 (1 in 5) shows the saved stick or hides it, 1 (1 in 5) shows the
            // icon_152_1 sprite, and 2 to 4 (3 in 5) leave the stick as in the prefab.
            int random_grp = Random.Range(0, 5);
            LightStick_ID = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N);
            if (random_grp == 0)
            {
                stick_img.GetComponent<Image>().enabled = true;
                if (LightStick_ID == string.Empty)
                {
                    stick_img.SetActive(false);
                }
                else
                {
                    stick_img.GetComponent<Image>().color = Color.white;
                    stick_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + LightStick_ID);
                }
            }
            if(random_grp == 1)
            {
                stick_img.GetComponent<Image>().enabled = true;
                stick_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_152_1");

            }

        }
    }
  }
