/*
 * Runs the home-screen activities for idols: callbacks for three TV seats, and handlers and
 * callbacks for a wash basin, a toilet, a bath and a two-seat living room. A button handler first
 * checks whether the click should instead start a roommate gift scene, then checks the idol's HP,
 * then takes a free slot. It saves the idol's position, parks the idol at fixed coordinates and
 * schedules callbacks by name. One second before the end they show a reward popup; at ActTime they
 * apply the stat gain and HP cost, free the slot and restore the idol. Per-idol stats and HP live
 * in PlayerPrefs, keyed by the third '/'-separated part of the idol object's name, while slot
 * flags and occupant fields link each click to its delayed callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class IDOLHOME : MonoBehaviour
{
    //거실(TV) - 쿨함//
    private void TV_Plus_COOL_0()
    {
        // Index 2 is the key used for every PlayerPrefs entry of this idol, so the object name
        // needs at least three '/'-separated parts or this line throws IndexOutOfRangeException.
        string[] NowIdol_T = Tv_Idol[0].name.Split('/'); //아이돌 정보 부분만 분리시킴
        // The cool stat is saved as text and parsed as long, so the stored value must be a whole
        // number or long.Parse throws before anything is written. Example: stored "120" with
        // living_lv 5 is saved back as "125".
        string NowCool = PlayerPrefs.GetString("Char_N_" + NowIdol_T[2] + "_cool");

        //스텟 쌓임//
        long NowCool_int = long.Parse(NowCool) + living_lv;
        PlayerPrefs.SetString("Char_N_" + NowIdol_T[2] + "_cool", NowCool_int.ToString());

        //HP 깎임//
        float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol_T[2]);
        float NowMaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NowIdol_T[2]);
        // HP falls by the same living_lv that the stat rose by, then is clamped to the range 0 to
        // HPmax. Example: HP 3 with living_lv 5 gives -2, stored as 0; HP 100 with HPmax 90 and
        // living_lv 5 gives 95, stored as 90.
        NowHP -= living_lv;
        if (NowHP <= 0)
            NowHP = 0;
        if (NowHP > NowMaxHP)
            NowHP = NowMaxHP;
        PlayerPrefs.SetFloat("Me_Idol_HP_" + NowIdol_T[2], NowHP);

        //퇴장//
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().NowUsingFun = false;
        // With NowUsingFun cleared just above, the idol's Select_IdolInOffice widgets go back to
        // their idle look: SettingHPrefs is called, the HP bar is shown again, the time bar is
        // emptied and the popup that TV_PlusPoint_0 opened is hidden.
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().SettingHPrefs();
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0;
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);
        // The shared Effect_sound AudioSource is looked up by object name on each call, and its
        // clip and pitch are reset to defaults. GameObject.Find returns null when no active object
        // has that name, and the GetComponent call would then throw.
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1;
    }

    /// <summary>
    /// Shows the seat 0 TV reward popup, with concept_img[0] as the stat icon, the HP cost and
    /// PlusPoint_TV_st as the gain. It then calls MinusHPFromIdolHome and hides the talk bubble.
    /// The popup stays up until TV_Plus_COOL_0 hides it.
    /// </summary>
    private void TV_PlusPoint_0()
    {
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().ConceptImg.sprite = concept_img[0];
        // Concatenation yields text such as "-5" when living_lv is 5.
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().MinusHP_T.text = "-" + living_lv;
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().PlusPoint_T.text = PlusPoint_TV_st;
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();
        Tv_Idol[0].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);
    }

    /// <summary>
    /// Seats 1 and 2 repeat seat 0's logic on Tv_Idol[1] and Tv_Idol[2]. Each seat has its own
    /// method so it can be scheduled by name on its own timer, and a change to one seat has to be
    /// made to all three.
    /// </summary>
    private void TV_Plus_COOL_1()
    {
        string[] NowIdol_T = Tv_Idol[1].name.Split('/'); //아이돌 정보 부분만 분리시킴
        string NowCool = PlayerPrefs.GetString("Char_N_" + NowIdol_T[2] + "_cool");

        //스텟 쌓임//
        long NowCool_int = long.Parse(NowCool) + living_lv;
        PlayerPrefs.SetString("Char_N_" + NowIdol_T[2] + "_cool", NowCool_int.ToString());

        //HP 깎임//
        float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol_T[2]);
        float NowMaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NowIdol_T[2]);
        NowHP -= living_lv;
        if (NowHP <= 0)
            NowHP = 0;
        if (NowHP > NowMaxHP)
            NowHP = NowMaxHP;
        PlayerPrefs.SetFloat("Me_Idol_HP_" + NowIdol_T[2], NowHP);

        //퇴장//
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().NowUsingFun = false;
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().SettingHPrefs();
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0;
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1;
    }

    /// <summary>
    /// Shares PlusPoint_TV_st and living_lv with the other seats, so every TV seat shows whatever
    /// those hold when its popup fires.
    /// </summary>
    private void TV_PlusPoint_1()
    {
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().ConceptImg.sprite = concept_img[0];
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().MinusHP_T.text = "-" + living_lv;
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().PlusPoint_T.text = PlusPoint_TV_st;
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();
        Tv_Idol[1].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);
    }

    private void TV_Plus_COOL_2()
    {
        string[] NowIdol_T = Tv_Idol[2].name.Split('/'); //아이돌 정보 부분만 분리시킴
        string NowCool = PlayerPrefs.GetString("Char_N_" + NowIdol_T[2] + "_cool");

        //스텟 쌓임//
        long NowCool_int = long.Parse(NowCool) + living_lv;
        PlayerPrefs.SetString("Char_N_" + NowIdol_T[2] + "_cool", NowCool_int.ToString());

        //HP 깎임//
        float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol_T[2]);
        float NowMaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NowIdol_T[2]);
        NowHP -= living_lv;
        if (NowHP <= 0)
            NowHP = 0;
        if (NowHP > NowMaxHP)
            NowHP = NowMaxHP;
        PlayerPrefs.SetFloat("Me_Idol_HP_" + NowIdol_T[2], NowHP);

        //퇴장//
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().NowUsingFun = false;
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().SettingHPrefs();
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0;
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1;
    }

    private void TV_PlusPoint_2()
    {
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().ConceptImg.sprite = concept_img[0];
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().MinusHP_T.text = "-" + living_lv;
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().PlusPoint_T.text = PlusPoint_TV_st;
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();
        Tv_Idol[2].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);
    }
    //거실(TV) - 쿨함//


    //욕조실(세면) - 청순함(세면은 미모짱)//
    //세면_생성//
    public void btn_Wash()
    {
        // Acts on SelectedIdol_Obj. FriendPoint is read with the idol key appended directly, so
        // key "7" reads "FriendPoint7".
        string[] NowIdol = SelectedIdol_Obj.name.Split('/');
        float SelectIdolFirendPoint = PlayerPrefs.GetFloat("FriendPoint" + NowIdol[2]);

        // Before using the basin, the other two bathroom fixtures are checked. If the toilet or
        // the bath is occupied and the selected idol's friend point is under 80, the click becomes
        // a gift scene with the occupant: BathroomUsingMember gets the occupant's key and
        // RoomMateType is 3 for the toilet or 4 for the bath. With friend point 80 or more, or
        // nobody else in the bathroom, flow goes on to the HP check.
        if (Toilet_Use[0] || Bath_Use[0])
        {
            if (SelectIdolFirendPoint < 80.0f)
            {
                if (Toilet_Use[0])
                {
                    ToiletUseIdol = Toilet_Idol.name.Split('/');
                    Play_gift_Idol.BathroomUsingMember = int.Parse(ToiletUseIdol[2]);
                    play_gift.RoomMateType = 3;
                }
                if (Bath_Use[0])
                {
                    BathUseIdol = Bath_Idol.name.Split('/');
                    Play_gift_Idol.BathroomUsingMember = int.Parse(BathUseIdol[2]);
                    play_gift.RoomMateType = 4;
                }
                // When both fixtures are occupied, the two blocks above have already filled
                // ToiletUseIdol and BathUseIdol, and the bath values written last are replaced by
                // a coin flip. Random.Range with int arguments excludes the upper bound, so
                // RandomIdol is 0 or 1.
                if (Toilet_Use[0] && Bath_Use[0])
                {
                    int RandomIdol = Random.Range(0, 2);
                    if (RandomIdol == 0)
                    {
                        Play_gift_Idol.BathroomUsingMember = int.Parse(ToiletUseIdol[2]);
                        play_gift.RoomMateType = 3;
                    }
                    if (RandomIdol == 1)
                    {
                        Play_gift_Idol.BathroomUsingMember = int.Parse(BathUseIdol[2]);
                        play_gift.RoomMateType = 4;
                    }
                }
                // InstantPlay_gift runs with the values just set. The return skips the HP check
                // and leaves the basin free.
                InstantPlay_gift();
                return;
            }
        }

        float NowIdolHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol[2]);
        // Only an idol with HP above 0 may use the basin. If the basin is already occupied, the
        // click does nothing and shows no warning.
        if (NowIdolHP > 0) //hp가 0이면 출근을 못한다.
        {
            // Wash_Use[0] guards Wash_Idol: while it is true, no second click can replace the
            // idol, so the delayed callbacks below all act on the idol seated now.
            if (!Wash_Use[0])
            {
                //사운드//
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();

                //욕조에 애들 세웠다가//
                Wash_Idol = SelectedIdol_Obj;
                // The idol's position before the activity goes on the end of PositionBeforeAct_x
                // and PositionBeforeAct_y, and its name goes on ActingNumber further down. Each
                // handler in this file adds one entry to all three lists for every activity it
                // starts.
                PositionBeforeAct_x.Add(Wash_Idol.transform.localPosition.x);
                PositionBeforeAct_y.Add(Wash_Idol.transform.localPosition.y);

                Wash_Idol.GetComponent<Me_Idol_controll>().SetWashAct();
                Wash_Idol.GetComponent<Me_Idol_controll>().IdolMove = false;
                Wash_Idol.GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
                // While parked, the idol stops moving, loses its Me_button and has its BoxCollider
                // disabled, so it cannot be clicked or collided with until it is restored.
                Wash_Idol.GetComponent<BoxCollider>().enabled = false;
                Wash_Idol.GetComponent<Me_Idol_controll>().CancelInvokeCollision();

                // The standing spot depends on Toilet_Fur_N: y is 551 when it is 0 and 597 for any
                // other value, with x -1158 either way.
                if (Toilet_Fur_N == 0)
                {
                    Wash_Idol.transform.localPosition = new Vector3(-1158, 551, 0);
                }
                else
                {
                    Wash_Idol.transform.localPosition = new Vector3(-1158, 597, 0);
                }

                // The HP bar is hidden and NowUsingFun is set for the length of the activity;
                // Wash_Plus_PRETTY reverses both.
                Wash_Idol.GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
                Wash_Idol.GetComponent<Select_IdolInOffice>().NowUsingFun = true;
                Wash_Idol.GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);
                Wash_Idol.GetComponent<Select_IdolInOffice>().SetFunTalk_WashT();

                // SetFalseIDOLHOMEBtns runs before the timers start, and SetBackNormal is due
                // after ActTime seconds.
                SetFalseIDOLHOMEBtns();
                ActingNumber.Add(Wash_Idol.name);
                // Invoke finds its target by the method name string. If SetBackNormal or any
                // callback below is renamed without changing these strings, the call does not
                // happen.
                Invoke("SetBackNormal", ActTime);

                //스텟 쌓임//
                Wash_Use[0] = true;
                // Three timers use ActTime: freeing the basin and applying the stat and HP change
                // at ActTime, and showing the popup one second earlier. Example: with ActTime 5,
                // the popup shows at 4 s, and the change is applied and the basin freed at 5 s.
                Invoke("Wash_Use_0", ActTime);
                Invoke("Wash_Plus_PRETTY", ActTime);
                // The gain text is built now from bathroom_lv, while Wash_Plus_PRETTY reads
                // bathroom_lv again when it fires.
                PlusPoint_Wash_st = "+" + bathroom_lv;
                Invoke("Wash_PlusPoint", ActTime - 1.0f);
            }
        }
        else //hp가 없으면 경고
        {
            // The warning branch only plays notifi and calls NotEnoughHP; no slot is taken and no
            // timer is set.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            _Main_controll.NotEnoughHP();
        }
    }

    /// <summary>
    /// Runs at ActTime and frees the basin; after that, btn_Wash may seat a new idol in Wash_Idol.
    /// </summary>
    private void Wash_Use_0()
    {
        Wash_Use[0] = false;
    }

    /// <summary>
    /// Reads Wash_Idol when it fires, adds bathroom_lv to the idol's pretty stat, removes the same
    /// amount of HP clamped to 0..HPmax, and returns the overlay to idle. Example: pretty "40" with
    /// bathroom_lv 3 becomes "43", and HP 10 becomes 7.
    /// </summary>
    private void Wash_Plus_PRETTY()
    {
        string[] NowIdol_T = Wash_Idol.name.Split('/'); //아이돌 정보 부분만 분리시킴
        string NowPretty = PlayerPrefs.GetString("Char_N_" + NowIdol_T[2] + "_pretty");

        //스텟 쌓임//
        long NowPretty_int = long.Parse(NowPretty) + bathroom_lv;
        PlayerPrefs.SetString("Char_N_" + NowIdol_T[2] + "_pretty", NowPretty_int.ToString());

        //HP 깎임//
        float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol_T[2]);
        float NowMaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NowIdol_T[2]);
        NowHP -= bathroom_lv;
        if (NowHP <= 0)
            NowHP = 0;
        if (NowHP > NowMaxHP)
            NowHP = NowMaxHP;
        PlayerPrefs.SetFloat("Me_Idol_HP_" + NowIdol_T[2], NowHP);

        Wash_Idol.GetComponent<Select_IdolInOffice>().NowUsingFun = false;
        Wash_Idol.GetComponent<Select_IdolInOffice>().SettingHPrefs();
        Wash_Idol.GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);
        Wash_Idol.GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0;
        Wash_Idol.GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1;
    }

    /// <summary>
    /// Basin popup, using concept_img[2] as its icon, as the toilet and bath do, and the
    /// PlusPoint_Wash_st text saved at click time.
    /// </summary>
    private void Wash_PlusPoint()
    {
        Wash_Idol.GetComponent<Select_IdolInOffice>().ConceptImg.sprite = concept_img[2];
        Wash_Idol.GetComponent<Select_IdolInOffice>().MinusHP_T.text = "-" + bathroom_lv;
        Wash_Idol.GetComponent<Select_IdolInOffice>().PlusPoint_T.text = PlusPoint_Wash_st;
        Wash_Idol.GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);
        Wash_Idol.GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();
        Wash_Idol.GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);
    }
    //세면_생성//

    //화장실 - 기관실?//
    public void btn_Toilet()
    {
        // Mirrors btn_Wash for the toilet; the fixtures checked here are the basin (RoomMateType
        // 2) and the bath (RoomMateType 4).
        string[] NowIdol = SelectedIdol_Obj.name.Split('/');
        float SelectIdolFirendPoint = PlayerPrefs.GetFloat("FriendPoint" + NowIdol[2]);

        if (Wash_Use[0] || Bath_Use[0])
        {
            if (SelectIdolFirendPoint < 80.0f)
            {
                if (Wash_Use[0])
                {
                    WashUseIdol = Wash_Idol.name.Split('/');
                    Play_gift_Idol.BathroomUsingMember = int.Parse(WashUseIdol[2]);
                    play_gift.RoomMateType = 2;
                }
                if (Bath_Use[0])
                {
                    BathUseIdol = Bath_Idol.name.Split('/');
                    Play_gift_Idol.BathroomUsingMember = int.Parse(BathUseIdol[2]);
                    play_gift.RoomMateType = 4;
                }
                if (Wash_Use[0] && Bath_Use[0])
                {
                    // Both other fixtures are busy: the coin flip picks between the basin occupant
                    // and the bath occupant, whose name arrays were filled just above.
                    int RandomIdol = Random.Range(0, 2);
                    if (RandomIdol == 0)
                    {
                        Play_gift_Idol.BathroomUsingMember = int.Parse(WashUseIdol[2]);
                        play_gift.RoomMateType = 2;
                    }
                    if (RandomIdol == 1)
                    {
                        Play_gift_Idol.BathroomUsingMember = int.Parse(BathUseIdol[2]);
                        play_gift.RoomMateType = 4;
                    }
                }
                InstantPlay_gift();
                return;
            }
        }

        float NowIdolHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol[2]);
        if (NowIdolHP > 0) //hp가 0이면 출근을 못한다.
        {
            // Toilet_Use[0] keeps Toilet_Idol fixed until Toilet_Use_0 fires at ActTime.
            if (!Toilet_Use[0])
            {
                //사운드//
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();

                //욕조에 애들 세웠다가//
                Toilet_Idol = SelectedIdol_Obj;
                PositionBeforeAct_x.Add(Toilet_Idol.transform.localPosition.x);
                PositionBeforeAct_y.Add(Toilet_Idol.transform.localPosition.y);

                Toilet_Idol.GetComponent<Me_Idol_controll>().SetToiletAct();
                Toilet_Idol.GetComponent<Me_Idol_controll>().IdolMove = false;
                Toilet_Idol.GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
                Toilet_Idol.GetComponent<BoxCollider>().enabled = false;
                Toilet_Idol.GetComponent<Me_Idol_controll>().CancelInvokeCollision();

                Toilet_Idol.GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
                Toilet_Idol.GetComponent<Select_IdolInOffice>().NowUsingFun = true;
                Toilet_Idol.GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);
                Toilet_Idol.GetComponent<Select_IdolInOffice>().SetFunTalk_ToiletT();
                // The toilet has a single fixed spot, and it is set after the talk setup rather
                // than before it.
                Toilet_Idol.transform.localPosition = new Vector3(-504, 589, 0);

                SetFalseIDOLHOMEBtns();
                ActingNumber.Add(Toilet_Idol.name);
                Invoke("SetBackNormal", ActTime);

                //스텟 쌓임//
                Toilet_Use[0] = true;
                Invoke("Toilet_Use_0", ActTime);
                // Toilet_Plus_PRETTY raises the same pretty stat as the basin and bath, by the
                // same bathroom_lv.
                Invoke("Toilet_Plus_PRETTY", ActTime);
                PlusPoint_Toilet_st = "+" + bathroom_lv;
                Invoke("Toilet_PlusPoint", ActTime - 1.0f);
                // SetPosition_Toilet is called last, after the fixed position above and all the
                // timers are set.
                Toilet_Idol.GetComponent<Select_IdolInOffice>().SetPosition_Toilet();
            }
        }
        else //hp가 없으면 경고
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            _Main_controll.NotEnoughHP();
        }
    }

    /// <summary>
    /// Runs at ActTime and frees the toilet for the next click.
    /// </summary>
    private void Toilet_Use_0()
    {
        Toilet_Use[0] = false;
    }

    /// <summary>
    /// Same stat-and-HP step as Wash_Plus_PRETTY, applied to Toilet_Idol.
    /// </summary>
    private void Toilet_Plus_PRETTY()
    {
        string[] NowIdol_T = Toilet_Idol.name.Split('/'); //아이돌 정보 부분만 분리시킴
        string NowPretty = PlayerPrefs.GetString("Char_N_" + NowIdol_T[2] + "_pretty");

        //스텟 쌓임//
        long NowPretty_int = long.Parse(NowPretty) + bathroom_lv;
        PlayerPrefs.SetString("Char_N_" + NowIdol_T[2] + "_pretty", NowPretty_int.ToString());

        //HP 깎임//
        float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol_T[2]);
        float NowMaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NowIdol_T[2]);
        NowHP -= bathroom_lv;
        if (NowHP <= 0)
            NowHP = 0;
        if (NowHP > NowMaxHP)
            NowHP = NowMaxHP;
        PlayerPrefs.SetFloat("Me_Idol_HP_" + NowIdol_T[2], NowHP);

        Toilet_Idol.GetComponent<Select_IdolInOffice>().NowUsingFun = false;
        Toilet_Idol.GetComponent<Select_IdolInOffice>().SettingHPrefs();
        Toilet_Idol.GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);
        Toilet_Idol.GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0;
        Toilet_Idol.GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1;
    }

    /// <summary>
    /// Toilet popup; it shows PlusPoint_Toilet_st and is hidden again by Toilet_Plus_PRETTY.
    /// </summary>
    private void Toilet_PlusPoint()
    {
        Toilet_Idol.GetComponent<Select_IdolInOffice>().ConceptImg.sprite = concept_img[2];
        Toilet_Idol.GetComponent<Select_IdolInOffice>().MinusHP_T.text = "-" + bathroom_lv;
        Toilet_Idol.GetComponent<Select_IdolInOffice>().PlusPoint_T.text = PlusPoint_Toilet_st;
        Toilet_Idol.GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);
        Toilet_Idol.GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();
        Toilet_Idol.GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);
    }
    //화장실 - 기관실?//

    //목욕탕//
    public void btn_Bath()
    {
        // Mirrors btn_Wash for the bath; the fixtures checked here are the basin (RoomMateType 2)
        // and the toilet (RoomMateType 3).
        string[] NowIdol = SelectedIdol_Obj.name.Split('/');
        float SelectIdolFirendPoint = PlayerPrefs.GetFloat("FriendPoint" + NowIdol[2]);

        if (Wash_Use[0] || Toilet_Use[0])
        {
            if (SelectIdolFirendPoint < 80.0f)
            {
                if (Wash_Use[0])
                {
                    WashUseIdol = Wash_Idol.name.Split('/');
                    Play_gift_Idol.BathroomUsingMember = int.Parse(WashUseIdol[2]);
                    play_gift.RoomMateType = 2;
                }
                if (Toilet_Use[0])
                {
                    ToiletUseIdol = Toilet_Idol.name.Split('/');
                    Play_gift_Idol.BathroomUsingMember = int.Parse(ToiletUseIdol[2]);
                    play_gift.RoomMateType = 3;
                }
                if (Wash_Use[0] && Toilet_Use[0])
                {
                    // Coin flip between the basin occupant and the toilet occupant, whose name
                    // arrays were refreshed just above.
                    int RandomIdol = Random.Range(0, 2);
                    if (RandomIdol == 0)
                    {
                        Play_gift_Idol.BathroomUsingMember = int.Parse(WashUseIdol[2]);
                        play_gift.RoomMateType = 2;
                    }
                    if (RandomIdol == 1)
                    {
                        Play_gift_Idol.BathroomUsingMember = int.Parse(ToiletUseIdol[2]);
                        play_gift.RoomMateType = 3;
                    }
                }
                InstantPlay_gift();
                return;
            }
        }

        float NowIdolHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol[2]);
        if (NowIdolHP > 0) //hp가 0이면 출근을 못한다.
        {
            // Bath_Use[0] keeps Bath_Idol fixed until Bath_Use_0 fires at ActTime.
            if (!Bath_Use[0])
            {
                //사운드//
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();

                //욕조에 애들 세웠다가//
                Bath_Idol = SelectedIdol_Obj;
                PositionBeforeAct_x.Add(Bath_Idol.transform.localPosition.x);
                PositionBeforeAct_y.Add(Bath_Idol.transform.localPosition.y);

                Bath_Idol.GetComponent<Me_Idol_controll>().SetBathAct();
                Bath_Idol.GetComponent<Me_Idol_controll>().IdolMove = false;
                Bath_Idol.GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
                Bath_Idol.GetComponent<BoxCollider>().enabled = false;
                Bath_Idol.GetComponent<Me_Idol_controll>().CancelInvokeCollision();
                // The bath has one fixed spot at (-1077, 282).
                Bath_Idol.transform.localPosition = new Vector3(-1077, 282, 0);

                Bath_Idol.GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
                Bath_Idol.GetComponent<Select_IdolInOffice>().NowUsingFun = true;
                Bath_Idol.GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);
                Bath_Idol.GetComponent<Select_IdolInOffice>().SetFunTalk_BathT();

                SetFalseIDOLHOMEBtns();
                ActingNumber.Add(Bath_Idol.name);
                Invoke("SetBackNormal", ActTime);

                //스텟 쌓임//
                Bath_Use[0] = true;
                Invoke("Bath_Use_0", ActTime);
                Invoke("Bath_Plus_PRETTY", ActTime);
                PlusPoint_Bath_st = "+" + bathroom_lv;
                Invoke("Bath_PlusPoint", ActTime - 1.0f);
            }
        }
        else //hp가 없으면 경고
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            _Main_controll.NotEnoughHP();
        }
    }

    /// <summary>
    /// Runs at ActTime and frees the bath.
    /// </summary>
    private void Bath_Use_0()
    {
        Bath_Use[0] = false;
    }

    /// <summary>
    /// Same stat-and-HP step as Wash_Plus_PRETTY, applied to Bath_Idol.
    /// </summary>
    private void Bath_Plus_PRETTY()
    {
        string[] NowIdol_T = Bath_Idol.name.Split('/'); //아이돌 정보 부분만 분리시킴
        string NowPretty = PlayerPrefs.GetString("Char_N_" + NowIdol_T[2] + "_pretty");

        //스텟 쌓임//
        long NowPretty_int = long.Parse(NowPretty) + bathroom_lv;
        PlayerPrefs.SetString("Char_N_" + NowIdol_T[2] + "_pretty", NowPretty_int.ToString());

        //HP 깎임//
        float NowHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol_T[2]);
        float NowMaxHP = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + NowIdol_T[2]);
        NowHP -= bathroom_lv;
        if (NowHP <= 0)
            NowHP = 0;
        if (NowHP > NowMaxHP)
            NowHP = NowMaxHP;
        PlayerPrefs.SetFloat("Me_Idol_HP_" + NowIdol_T[2], NowHP);

        Bath_Idol.GetComponent<Select_IdolInOffice>().NowUsingFun = false;
        Bath_Idol.GetComponent<Select_IdolInOffice>().SettingHPrefs();
        Bath_Idol.GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);
        Bath_Idol.GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0;
        Bath_Idol.GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1;
    }

    /// <summary>
    /// Bath popup; it shows PlusPoint_Bath_st and is hidden again by Bath_Plus_PRETTY.
    /// </summary>
    private void Bath_PlusPoint()
    {
        Bath_Idol.GetComponent<Select_IdolInOffice>().ConceptImg.sprite = concept_img[2];
        Bath_Idol.GetComponent<Select_IdolInOffice>().MinusHP_T.text = "-" + bathroom_lv;
        Bath_Idol.GetComponent<Select_IdolInOffice>().PlusPoint_T.text = PlusPoint_Bath_st;
        Bath_Idol.GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);
        Bath_Idol.GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();
        Bath_Idol.GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);
    }
    //목욕탕//


    //거실(Room0) - 열정//
    public void btn_Room0()
    {
        string[] NowIdol = SelectedIdol_Obj.name.Split('/');
        // SelectedRoomN is set to 2 on every click, before any check.
        Play_gift_Idol.SelectedRoomN = 2;
        // Roommate keys are built by string concatenation, so NowGroup_N and the literal 2 are
        // appended as text: group 1, slot 0 gives "RoomMate12_0". A missing key returns 1000,
        // which the check below treats as an empty place.
        int Member1N = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + 2 + "_" + 0, 1000);
        int Member2N = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + 2 + "_" + 1, 1000);
        float SelectIdolFirendPoint = PlayerPrefs.GetFloat("FriendPoint" + NowIdol[2]);

        // The gift scene starts when at least one roommate is stored, the selected idol is neither
        // of them (compared as text with its key), and its friend point is under 80. RoomMateType
        // 1 marks this case, and BathroomUsingMember is left as it was.
        if ((Member1N < 1000) || (Member2N < 1000))
        {
            if ((NowIdol[2] != Member1N.ToString()) && (NowIdol[2] != Member2N.ToString()) && (SelectIdolFirendPoint < 80.0f))
            {
                play_gift.RoomMateType = 1;
                InstantPlay_gift();
                return;
            }
        }

        float NowIdolHP = PlayerPrefs.GetFloat("Me_Idol_HP_" + NowIdol[2]);
        if (NowIdolHP > 0) //hp가 0이면 출근을 못한다.
        {
            // The room has two seats: a click fills seat 0 if it is free, otherwise seat 1, and
            // does nothing when both are taken.
            if (!Room0_Use[0] || !Room0_Use[1])
            {
                //사운드//
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();

                //욕조에 애들 세웠다가//
                if (!Room0_Use[0])
                {
                    // Seat 0 stands at (-1052, -57) and seat 1 at (-899, -57). Each seat has its
                    // own Room0_Plus_SEXY, Room0_PlusPoint and Room0_Use callbacks, so both seats
                    // can run at the same time.
                    Room0_Idol[0] = SelectedIdol_Obj;
                    PositionBeforeAct_x.Add(Room0_Idol[0].transform.localPosition.x);
                    PositionBeforeAct_y.Add(Room0_Idol[0].transform.localPosition.y);

                    Room0_Idol[0].GetComponent<Me_Idol_controll>().SetRoomAct();
                    Room0_Idol[0].GetComponent<Me_Idol_controll>().IdolMove = false;
                    Room0_Idol[0].GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
                    Room0_Idol[0].GetComponent<BoxCollider>().enabled = false;
                    Room0_Idol[0].GetComponent<Me_Idol_controll>().CancelInvokeCollision();

                    Room0_Idol[0].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
                    Room0_Idol[0].GetComponent<Select_IdolInOffice>().NowUsingFun = true;
                    Room0_Idol[0].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);
                    Room0_Idol[0].GetComponent<Select_IdolInOffice>().SetFunTalk_RoomT();

                    SetFalseIDOLHOMEBtns();
                    ActingNumber.Add(Room0_Idol[0].name);
                    Invoke("SetBackNormal", ActTime);

                    //스텟 쌓임//
                    Invoke("Room0_Plus_SEXY_0", ActTime);
                    // PlusPoint_Room0_st is shared by both seats, so a second click overwrites it;
                    // each time it becomes "+" followed by room1_lv at that moment.
                    PlusPoint_Room0_st = "+" + room1_lv;
                    Invoke("Room0_PlusPoint_0", ActTime - 1.0f);

                    // Here the seat flag is set after the timers. All of it runs in one call, so
                    // this order against Invoke changes nothing.
                    Room0_Use[0] = true;
                    Room0_Idol[0].transform.localPosition = new Vector3(-1052, -57, 0);
                    Invoke("Room0_Use_0", ActTime);
                }
                else if (!Room0_Use[1])
                {
                    Room0_Idol[1] = SelectedIdol_Obj;
                    PositionBeforeAct_x.Add(Room0_Idol[1].transform.localPosition.x);
                    PositionBeforeAct_y.Add(Room0_Idol[1].transform.localPosition.y);

                    Room0_Idol[1].GetComponent<Me_Idol_controll>().SetRoomAct();
                    Room0_Idol[1].GetComponent<Me_Idol_controll>().IdolMove = false;
                    Room0_Idol[1].GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
                    Room0_Idol[1].GetComponent<BoxCollider>().enabled = false;
                    Room0_Idol[1].GetComponent<Me_Idol_controll>().CancelInvokeCollision();

                    Room0_Idol[1].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
                    Room0_Idol[1].GetComponent<Select_IdolInOffice>().NowUsingFun = true;
                    Room0_Idol[1].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);
                    Room0_Idol[1].GetComponent<Select_IdolInOffice>().SetFunTalk_RoomT();

                    SetFalseIDOLHOMEBtns();
                    ActingNumber.Add(Room0_Idol[1].name);
                    Invoke("SetBackNormal", ActTime);

                    //스텟 쌓임//
                    Invoke("Room0_Plus_SEXY_1", ActTime);
                    PlusPoint_Room0_st = "+" + room1_lv;
                    Invoke("Room0_PlusPoint_1", ActTime - 1.0f);

                    Room0_Use[1] = true;
                    Room0_Idol[1].transform.localPosition = new Vector3(-899, -57, 0);
                    Invoke("Room0_Use_1", ActTime);
                }
            }
        }
        else //hp가 없으면 경고
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            _Main_controll.NotEnoughHP();
        }
    }

    /// <summary>
    /// Runs at ActTime and frees seat 0; Room0_Use_1 does the same for seat 1.
    /// </summary>
    private void Room0_Use_0()
    {
        Room0_Use[0] = false;
    }

    private void Room0_Use_1()
    {
        Room0_Use[1] = false;
    }
    //응접실//
}
