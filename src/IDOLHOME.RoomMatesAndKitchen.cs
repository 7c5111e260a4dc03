/*
 * Drives the idol home screen: it rebuilds the roommate bed thumbnails for the current group from
 * saved preferences, locks and unlocks the home's activity buttons, and runs timed activities such
 * as cooking and the table. SetRoomMateThumnails_1 walks rooms and beds through the shared fields
 * a_ and b_, and SetRoomMateThumnails_2 reads those same fields, so it only works when called from
 * inside that loop. An activity button copies the selected idol, moves it to a spot set by the
 * furniture level, marks its slot busy and schedules callbacks with Invoke that apply stat and HP
 * changes after ActTime. SetPlayStop cancels those pending callbacks by name and frees the busy
 * slots it checks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.Purchasing;

public partial class IDOLHOME : MonoBehaviour
{
    /// <summary>
    /// Resets every bed's hair and special-hair images to the transparent sprite, stops their
    /// animators and empties the five room lists, then reloads each room's occupants from
    /// PlayerPrefs. The loop counters are the fields a_ (rooms 2 to 6, matching Room0 to Room4) and
    /// b_ (beds 0 and 1), which SetRoomMateThumnails_2 reads to know which image to fill.
    /// </summary>
    public void SetRoomMateThumnails_1()
    {
        RM_0[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_0[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_1[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_1[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_2[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_2[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_3[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_3[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_4[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_4[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_Sp0[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp0[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp1[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp1[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp2[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp2[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp3[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp3[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp4[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp4[1].sprite = Resources.Load<Sprite>("Character/Transperant");
        // Animators are stopped so an animated special hair from the previous layout cannot keep
        // drawing over the cleared image.
        RM_Sp0[0].GetComponent<Animator>().enabled = false;
        RM_Sp0[1].GetComponent<Animator>().enabled = false;
        RM_Sp1[0].GetComponent<Animator>().enabled = false;
        RM_Sp1[1].GetComponent<Animator>().enabled = false;
        RM_Sp2[0].GetComponent<Animator>().enabled = false;
        RM_Sp2[1].GetComponent<Animator>().enabled = false;
        RM_Sp3[0].GetComponent<Animator>().enabled = false;
        RM_Sp3[1].GetComponent<Animator>().enabled = false;
        RM_Sp4[0].GetComponent<Animator>().enabled = false;
        RM_Sp4[1].GetComponent<Animator>().enabled = false;

        // The lists are emptied before the loop so a rebuild never keeps occupants of an earlier
        // group or layout.
        Interior.Room0_RM_N.Clear();
        Interior.Room1_RM_N.Clear();
        Interior.Room2_RM_N.Clear();
        Interior.Room3_RM_N.Clear();
        Interior.Room4_RM_N.Clear();

        for (a_ = 2; a_ < 7; a_++)
        {
            for (b_ = 0; b_ < 2; b_++)
            {
                // The key joins group number, room and bed with no separator before the room, e.g.
                // group 1, room 3, bed 0 gives "RoomMate13_0"; a missing key reads as 1000.
                int i = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + a_ + "_" + b_, 1000);
                // Values below 1000 are idol numbers; an empty bed skips both the list and the
                // thumbnail, so its images stay transparent from the reset above.
                if (i < 1000)
                {
                    if (a_ == 2)
                    {
                        Interior.Room0_RM_N.Add(i);
                        SetRoomMateThumnails_2();
                    }
                    if (a_ == 3)
                    {
                        Interior.Room1_RM_N.Add(i);
                        SetRoomMateThumnails_2();
                    }
                    if (a_ == 4)
                    {
                        Interior.Room2_RM_N.Add(i);
                        SetRoomMateThumnails_2();
                    }
                    if (a_ == 5)
                    {
                        Interior.Room3_RM_N.Add(i);
                        SetRoomMateThumnails_2();
                    }
                    if (a_ == 6)
                    {
                        Interior.Room4_RM_N.Add(i);
                        SetRoomMateThumnails_2();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws the hair and special-hair layers of the one bed selected by the current a_ and b_, for
    /// the idol just appended to that room's list, so it must run right after the Add in
    /// SetRoomMateThumnails_1.
    /// </summary>
    public void SetRoomMateThumnails_2()
    {
        if (a_ == 2)
        {
            // The idol of bed b_ is the one just added, the list's last entry (bed 0 may be empty).
            IDOL_N = Interior.Room0_RM_N[Interior.Room0_RM_N.Count - 1];
        }
        if (a_ == 3)
        {
            IDOL_N = Interior.Room1_RM_N[Interior.Room1_RM_N.Count - 1];
        }
        if (a_ == 4)
        {
            IDOL_N = Interior.Room2_RM_N[Interior.Room2_RM_N.Count - 1];
        }
        if (a_ == 5)
        {
            IDOL_N = Interior.Room3_RM_N[Interior.Room3_RM_N.Count - 1];
        }
        if (a_ == 6)
        {
            IDOL_N = Interior.Room4_RM_N[Interior.Room4_RM_N.Count - 1];
        }
        // IDOL_N indexes BCD_Basic_Hair directly, so every saved roommate number must be within
        // that array's range.
        string defaultHair = MainPlayerprefs.BCD_Basic_Hair[IDOL_N];
        string newHair = PlayerPrefs.GetString("NewHair" + IDOL_N); 
        string nowHair = PlayerPrefs.GetString("IdolHair" + IDOL_N); 
        string IdolSpHair = PlayerPrefs.GetString("IdolSpHair" + IDOL_N, null);

        // When the saved current hair equals the idol's basic hair, the sprite comes from the
        // Train_hair folder by that basic name; otherwise it comes from the Idol_Hair folder by
        // the NewHair value, not by IdolHair. Both paths add the "_b" suffix.
        if (defaultHair == nowHair)
        {
            if (a_ == 2)
            {
                RM_0[b_].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + defaultHair + "_b");
            }
            if (a_ == 3)
            {
                RM_1[b_].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + defaultHair + "_b");
            }
            if (a_ == 4)
            {
                RM_2[b_].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + defaultHair + "_b");
            }
            if (a_ == 5)
            {
                RM_3[b_].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + defaultHair + "_b");
            }
            if (a_ == 6)
            {
                RM_4[b_].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + defaultHair + "_b");
            }
        }
        else
        {
            if (a_ == 2)
            {
                RM_0[b_].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + newHair + "_b");
            }
            if (a_ == 3)
            {
                RM_1[b_].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + newHair + "_b");
            }
            if (a_ == 4)
            {
                RM_2[b_].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + newHair + "_b");
            }
            if (a_ == 5)
            {
                RM_3[b_].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + newHair + "_b");
            }
            if (a_ == 6)
            {
                RM_4[b_].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + newHair + "_b");
            }
        }

        // Three outcomes for the overlay: the two names checked below play as an animation, any
        // other non-empty name is a still sprite, and an empty name clears the overlay to
        // transparent.
        if (IdolSpHair.Length > 0)
        {
            // These two special hairs are loaded as animator controllers from Sp_Hair/Anim; the
            // sprite itself is not set here and is left to the animator.
            if (IdolSpHair == "Sh_co_3" || IdolSpHair == "Sh_p_3")
            {
                if (a_ == 2)
                {
                    RM_Sp0[b_].GetComponent<Animator>().enabled = true;
                    RM_Sp0[b_].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + IdolSpHair);
                }
                if (a_ == 3)
                {
                    RM_Sp1[b_].GetComponent<Animator>().enabled = true;
                    RM_Sp1[b_].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + IdolSpHair);
                }
                if (a_ == 4)
                {
                    RM_Sp2[b_].GetComponent<Animator>().enabled = true;
                    RM_Sp2[b_].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + IdolSpHair);
                }
                if (a_ == 5)
                {
                    RM_Sp3[b_].GetComponent<Animator>().enabled = true;
                    RM_Sp3[b_].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + IdolSpHair);
                }
                if (a_ == 6)
                {
                    RM_Sp4[b_].GetComponent<Animator>().enabled = true;
                    RM_Sp4[b_].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + IdolSpHair);
                }
            }
            // The animator is switched off before the still sprite is set, so a controller left
            // from an earlier animated hair on this bed cannot overwrite it.
            if (IdolSpHair != "Sh_co_3" && IdolSpHair != "Sh_p_3")
            {
                if (a_ == 2)
                {
                    RM_Sp0[b_].GetComponent<Animator>().enabled = false;
                    RM_Sp0[b_].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + IdolSpHair + "_b");
                }
                if (a_ == 3)
                {
                    RM_Sp1[b_].GetComponent<Animator>().enabled = false;
                    RM_Sp1[b_].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + IdolSpHair + "_b");
                }
                if (a_ == 4)
                {
                    RM_Sp2[b_].GetComponent<Animator>().enabled = false;
                    RM_Sp2[b_].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + IdolSpHair + "_b");
                }
                if (a_ == 5)
                {
                    RM_Sp3[b_].GetComponent<Animator>().enabled = false;
                    RM_Sp3[b_].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + IdolSpHair + "_b");
                }
                if (a_ == 6)
                {
                    RM_Sp4[b_].GetComponent<Animator>().enabled = false;
                    RM_Sp4[b_].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + IdolSpHair + "_b");
                }
            }
        }
        else
        {
            // No special hair: the overlay's animator is stopped and its image made transparent so
            // nothing from a previous occupant shows.
            if (a_ == 2)
            {
                RM_Sp0[b_].GetComponent<Animator>().enabled = false;
                RM_Sp0[b_].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            if (a_ == 3)
            {
                RM_Sp1[b_].GetComponent<Animator>().enabled = false;
                RM_Sp1[b_].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            if (a_ == 4)
            {
                RM_Sp2[b_].GetComponent<Animator>().enabled = false;
                RM_Sp2[b_].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            if (a_ == 5)
            {
                RM_Sp3[b_].GetComponent<Animator>().enabled = false;
                RM_Sp3[b_].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            if (a_ == 6)
            {
                RM_Sp4[b_].GetComponent<Animator>().enabled = false;
                RM_Sp4[b_].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
        }
    }

    /// <summary>
    /// Clears the current idol selection and its on-screen markers, but only when Tutorial_N is not
    /// 0; in that tutorial state it does nothing at all.
    /// </summary>
    public void MemberResetBtn()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Select_IdolInOffice.Me_Selected == true)
            {
                Select_IdolInOffice.Me_Selected = false;
            }
            _Main_controll.SetFalseHPBtn();
            // The group is looked up by name on each call; every child except the one named "PET"
            // must carry a Select_IdolInOffice component for its arrow and name to be hidden.
            foreach (Transform child in GameObject.Find("HOMEIdols_grp").transform)
            {
                if (child.name != "PET")
                {
                    child.GetComponent<Select_IdolInOffice>().Arrow.SetActive(false);
                    child.GetComponent<Select_IdolInOffice>().Name_t.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Locks all eleven home buttons and drops the selected idol; callers that still need the
    /// selection must copy it first, as btn_Kitchen does with Kitchen_Idol.
    /// </summary>
    public void SetFalseIDOLHOMEBtns()
    {
        SelectedIdol_Obj = null;
        Btn_Kitchen.interactable = false;
        Btn_Table.interactable = false;
        Btn_Tv.interactable = false;
        Btn_Wash.interactable = false;
        Btn_Toilet.interactable = false;
        Btn_Bath.interactable = false;
        Btn_Room0.interactable = false;
        Btn_Room1.interactable = false;
        Btn_Room2.interactable = false;
        Btn_Room3.interactable = false;
        Btn_Room4.interactable = false;
        MemberResetBtn();
    }

    /// <summary>
    /// Re-enables the same eleven buttons but does not restore SelectedIdol_Obj, so an idol must be
    /// selected again before an activity button can use it.
    /// </summary>
    public void SetTrueIDOLHOMEBtns()
    {
        Btn_Kitchen.interactable = true;
        Btn_Table.interactable = true;
        Btn_Tv.interactable = true;
        Btn_Wash.interactable = true;
        Btn_Toilet.interactable = true;
        Btn_Bath.interactable = true;
        Btn_Room0.interactable = true;
        Btn_Room1.interactable = true;
        Btn_Room2.interactable = true;
        Btn_Room3.interactable = true;
        Btn_Room4.interactable = true;
    }

    /// <summary>
    /// Stops every running activity at once: locks the buttons, then for each busy slot clears its
    /// flag and cancels that slot's pending callbacks.
    /// </summary>
    public void SetPlayStop()
    {
        SetFalseIDOLHOMEBtns();
        if (Kitchen_Use[0] == true)
        {
            Kitchen_Use[0] = false;
            // CancelInvoke by name removes all pending calls of that method on this component, so
            // SetBackNormal is cancelled for every idol the first time any busy slot is found;
            // repeating it for later slots has no further effect.
            CancelInvoke("SetBackNormal");
            CancelInvoke("Kitchen_Use_0");
            CancelInvoke("Kitchen_Plus_CUTE");
            CancelInvoke("Kitchen_PlusPoint");
        }
        if (Table_Use[0] == true)
        {
            Table_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Table_Use_0");
            CancelInvoke("Table_Plus_CUTE_0");
            CancelInvoke("Table_PlusPoint_0");
        }
        if (Table_Use[1] == true)
        {
            Table_Use[1] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Table_Use_1");
            CancelInvoke("Table_Plus_CUTE_1");
            CancelInvoke("Table_PlusPoint_1");
        }
        if (TV_Use[0] == true)
        {
            TV_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Tv_Use_0");
            CancelInvoke("TV_Plus_COOL_0");
            CancelInvoke("TV_PlusPoint_0");
        }
        if (TV_Use[1] == true)
        {
            TV_Use[1] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Tv_Use_1");
            CancelInvoke("TV_Plus_COOL_1");
            CancelInvoke("TV_PlusPoint_1");
        }
        if (TV_Use[2] == true)
        {
            TV_Use[2] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Tv_Use_2");
            CancelInvoke("TV_Plus_COOL_2");
            CancelInvoke("TV_PlusPoint_2");
        }
        if (Wash_Use[0] == true)
        {
            Wash_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Wash_Use_0");
            CancelInvoke("Wash_Plus_PRETTY");
            CancelInvoke("Wash_PlusPoint");
        }
        if (Bath_Use[0] == true)
        {
            Bath_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Bath_Use_0");
            CancelInvoke("Bath_Plus_PRETTY");
            CancelInvoke("Bath_PlusPoint");
        }
        if (Toilet_Use[0] == true)
        {
            Toilet_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Toilet_Use_0");
            CancelInvoke("Toilet_Plus_PRETTY");
            CancelInvoke("Toilet_PlusPoint");
        }
        if (Room0_Use[0] == true)
        {
            Room0_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room0_Use_0");
            CancelInvoke("Room0_Plus_SEXY_0");
            CancelInvoke("Room0_PlusPoint_0");
        }
        if (Room0_Use[1] == true)
        {
            Room0_Use[1] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room0_Use_1");
            CancelInvoke("Room0_Plus_SEXY_1");
            CancelInvoke("Room0_PlusPoint_1");
        }
        if (Room1_Use[0] == true)
        {
            Room1_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room1_Use_0");
            CancelInvoke("Room1_Plus_SEXY_0");
            CancelInvoke("Room1_PlusPoint_0");
        }
        if (Room1_Use[1] == true)
        {
            Room1_Use[1] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room1_Use_1");
            CancelInvoke("Room1_Plus_SEXY_1");
            CancelInvoke("Room1_PlusPoint_1");
        }
        if (Room2_Use[0] == true)
        {
            Room2_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room2_Use_0");
            CancelInvoke("Room2_Plus_SEXY_0");
            CancelInvoke("Room2_PlusPoint_0");
        }
        if (Room2_Use[1] == true)
        {
            Room2_Use[1] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room2_Use_1");
            CancelInvoke("Room2_Plus_SEXY_1");
            CancelInvoke("Room2_PlusPoint_1");
        }
        if (Room3_Use[0] == true)
        {
            Room3_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room3_Use_0");
            CancelInvoke("Room3_Plus_SEXY_0");
            CancelInvoke("Room3_PlusPoint_0");
        }
        if (Room3_Use[1] == true)
        {
            Room3_Use[1] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room3_Use_1");
            CancelInvoke("Room3_Plus_SEXY_1");
            CancelInvoke("Room3_PlusPoint_1");
        }
        if (Room4_Use[0] == true)
        {
            Room4_Use[0] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room4_Use_0");
            CancelInvoke("Room4_Plus_SEXY_0");
            CancelInvoke("Room4_PlusPoint_0");
        }
        if (Room4_Use[1] == true)
        {
            Room4_Use[1] = false;
            CancelInvoke("SetBackNormal");
            CancelInvoke("Room4_Use_1");
            CancelInvoke("Room4_Plus_SEXY_1");
            CancelInvoke("Room4_PlusPoint_1");
        }
    }

    //Kitchen
    public void btn_Kitchen()
    {
        // Selected idol names are split on '/', and the third part (index 2) is the key of every
        // per-idol PlayerPrefs entry, so the name must have at least three parts.
        string[] names = SelectedIdol_Obj.name.Split('/');
        float HP_f = PlayerPrefs.GetFloat("Me_Idol_HP_" + names[2]);
        // An idol with HP of 0 or less gets the warning sound and the not-enough-HP message
        // instead of the activity.
        if (HP_f > 0)
        {
            // Cooking is blocked while food from the previous cook is still on the table and while
            // another idol is cooking; in either case the tap does nothing.
            if (Table_Food_Img.gameObject.activeInHierarchy == false)
            {
                if (Kitchen_Use[0] == false)
                {
                    GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();
                    // The selection is copied here because SetFalseIDOLHOMEBtns further down sets
                    // SelectedIdol_Obj to null; every later step uses Kitchen_Idol.
                    Kitchen_Idol = SelectedIdol_Obj;
                    // The idol's position before the move is appended to two shared lists,
                    // alongside those of any other idols already acting.
                    PositionBeforeAct_x.Add(Kitchen_Idol.transform.localPosition.x);
                    PositionBeforeAct_y.Add(Kitchen_Idol.transform.localPosition.y);
                    Kitchen_Idol.GetComponent<Me_Idol_controll>().SetKitchenAct();
                    Kitchen_Idol.GetComponent<Me_Idol_controll>().IdolMove = false;
                    Kitchen_Idol.GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
                    Kitchen_Idol.GetComponent<BoxCollider>().enabled = false;
                    Kitchen_Idol.GetComponent<Me_Idol_controll>().CancelInvokeCollision();
                    // The cooking spot follows the kitchen furniture level, e.g. Kitchen_Fur_N 12
                    // falls in 10 to 17 and places the idol at (-308, 1080); levels 0 and 1 stand
                    // higher at y 1092. A negative level matches no band and leaves the idol where
                    // it stood.
                    if (Kitchen_Fur_N == 0 || Kitchen_Fur_N == 1)
                    {
                        Kitchen_Idol.transform.localPosition = new Vector3(-443, 1092, 0);
                    }
                    if (Kitchen_Fur_N >= 2 && Kitchen_Fur_N <= 9)
                    {
                        Kitchen_Idol.transform.localPosition = new Vector3(-443, 1080, 0);
                    }
                    if (Kitchen_Fur_N >= 10 && Kitchen_Fur_N <= 17)
                    {
                        Kitchen_Idol.transform.localPosition = new Vector3(-308, 1080, 0);
                    }
                    if (Kitchen_Fur_N == 18)
                    {
                        Kitchen_Idol.transform.localPosition = new Vector3(-245, 1080, 0);
                    }
                    if (Kitchen_Fur_N >= 19)
                    {
                        Kitchen_Idol.transform.localPosition = new Vector3(-277, 1080, 0);
                    }
                    Kitchen_Idol.GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
                    Kitchen_Idol.GetComponent<Select_IdolInOffice>().NowUsingFun = true;
                    Kitchen_Idol.GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);
                    Kitchen_Idol.GetComponent<Select_IdolInOffice>().SetFunTalk_KitchenT();
                    SetFalseIDOLHOMEBtns();
                    ActingNumber.Add(Kitchen_Idol.name);
                    // SetBackNormal, the slot release and the CUTE gain all fire after ActTime,
                    // while the score popup is scheduled one second earlier; with ActTime 5 the
                    // popup appears at 4 seconds and the rest at 5.
                    Invoke("SetBackNormal", ActTime);
                    Kitchen_Use[0] = true;
                    Invoke("Kitchen_Use_0", ActTime);
                    Invoke("Kitchen_Plus_CUTE", ActTime);
                    // The popup text is "+" and the kitchen level, e.g. "+3" at kitchen_lv 3; the
                    // same level is later added to cute and taken from HP.
                    PlusPoint_Kitchen_st = "+" + kitchen_lv;
                    Invoke("Kitchen_PlusPoint", ActTime - 1f);
                }
            }
        }
        else
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            _Main_controll.NotEnoughHP();
        }
    }

    /// <summary>
    /// Frees the kitchen slot and puts food on the table; the food image then keeps btn_Kitchen
    /// locked until FoodImg_Setfalse hides it.
    /// </summary>
    void Kitchen_Use_0()
    {
        Kitchen_Use[0] = false;
        SetFoodImg();
    }

    /// <summary>
    /// Applies the result of cooking: cute rises by kitchen_lv and HP falls by the same amount,
    /// clamped between 0 and the saved maximum.
    /// </summary>
    void Kitchen_Plus_CUTE()
    {
        string[] names = Kitchen_Idol.name.Split('/');
        // Cute is stored as a string and read with long.Parse, so the saved text must be a whole
        // number or the parse throws.
        var cute_s = PlayerPrefs.GetString("Char_N_" + names[2] + "_cute");
        var cute_ = long.Parse(cute_s) + kitchen_lv;
        PlayerPrefs.SetString("Char_N_" + names[2] + "_cute", cute_.ToString());
        float HP_f = PlayerPrefs.GetFloat("Me_Idol_HP_" + names[2]);
        float HPMax_f = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + names[2]);
        // e.g. HP 5 and kitchen_lv 8 give -3, which is raised to 0; the upper clamp only takes
        // effect when the saved HP already exceeded the maximum.
        HP_f = HP_f - kitchen_lv;
        if (HP_f <= 0)
        {
            HP_f = 0;
        }
        if (HP_f > HPMax_f)
        {
            HP_f = HPMax_f;
        }
        PlayerPrefs.SetFloat("Me_Idol_HP_" + names[2], HP_f);
        // Ends the idol's activity state and restores its HP bar with an empty timer; the popup
        // shown by Kitchen_PlusPoint is hidden again here.
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().NowUsingFun = false;
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().SettingHPrefs();
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount = 0;
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);
        // The shared effect audio source is found by name and has its clip cleared and pitch reset
        // to 1.
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1;
    }

    /// <summary>
    /// Runs one second before cooking ends: sets the concept icon to concept_img[1], fills in the
    /// HP loss and the gain text, shows the popup and hides the speech bubble.
    /// </summary>
    void Kitchen_PlusPoint()
    {
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().ConceptImg.sprite = concept_img[1];
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().MinusHP_T.text = "-" + kitchen_lv;
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().PlusPoint_T.text = PlusPoint_Kitchen_st;
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();
        Kitchen_Idol.GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);
    }

    /// <summary>
    /// Shows the food image on the table at a spot chosen by Kitchen_Fur_N and picks a random dish
    /// for it.
    /// </summary>
    public void SetFoodImg()
    {
        Table_Food_Img.gameObject.SetActive(true);
        // These bands differ from those in btn_Kitchen: here 8 and 9 sit lower than 2 to 7, and 17
        // falls in the last band rather than with 10 to 16, e.g. Kitchen_Fur_N 17 gives (393,
        // -82).
        if (Kitchen_Fur_N == 0)
        {
            Table_Food_Img.transform.localPosition = new Vector3(476, -58, 0);
        }
        if (Kitchen_Fur_N == 1)
        {
            Table_Food_Img.transform.localPosition = new Vector3(436, -70, 0);
        }
        if (Kitchen_Fur_N >= 2 && Kitchen_Fur_N <= 7)
        {
            Table_Food_Img.transform.localPosition = new Vector3(423, -82, 0);
        }
        if (Kitchen_Fur_N >= 8 && Kitchen_Fur_N <= 9)
        {
            Table_Food_Img.transform.localPosition = new Vector3(423, -93, 0);
        }
        if (Kitchen_Fur_N >= 10 && Kitchen_Fur_N <= 16)
        {
            Table_Food_Img.transform.localPosition = new Vector3(388, -93, 0);
        }
        if (Kitchen_Fur_N >= 17)
        {
            Table_Food_Img.transform.localPosition = new Vector3(393, -82, 0);
        }
        // The int overload of Random.Range excludes its maximum, so the index is 0 to 17 and
        // FoodRandomN needs at least 18 entries; the index stays in randomFoodN_i for the frame
        // methods below.
        randomFoodN_i = UnityEngine.Random.Range(0, 18);
        Table_Food_Img.sprite = Resources.Load<Sprite>("Food_" + FoodRandomN[randomFoodN_i]);
    }

    /// <summary>
    /// Starts a three-frame sequence: each step swaps the sprite and schedules the next after
    /// ActTime / 3, so the food disappears one full ActTime after this call.
    /// </summary>
    public void FoodImgAnim_0()
    {
        Table_Food_Img.sprite = Resources.Load<Sprite>("Food_" + FoodRandomN[randomFoodN_i]);
        Invoke("FoodImgAnim_1", ActTime / 3);
    }

    public void FoodImgAnim_1()
    {
        // The later frames are built from the chosen entry plus 1 and plus 2, so each dish needs
        // resources for all three names.
        Table_Food_Img.sprite = Resources.Load<Sprite>("Food_" + (FoodRandomN[randomFoodN_i] + 1));
        Invoke("FoodImgAnim_2", ActTime / 3);
    }

    public void FoodImgAnim_2()
    {
        Table_Food_Img.sprite = Resources.Load<Sprite>("Food_" + (FoodRandomN[randomFoodN_i] + 2));
        Invoke("FoodImg_Setfalse", ActTime / 3);
    }

    /// <summary>
    /// Hiding the image is what lets btn_Kitchen start a new cook.
    /// </summary>
    public void FoodImg_Setfalse()
    {
        Table_Food_Img.gameObject.SetActive(false);
    }

    //Table
    public void btn_Table()
    {
        // Same HP check as btn_Kitchen, keyed by the third '/'-separated part of the selected
        // idol's name.
        string[] names = SelectedIdol_Obj.name.Split('/');
        float HP_f = PlayerPrefs.GetFloat("Me_Idol_HP_" + names[2]);
        if (HP_f > 0)
        {
            // With Kitchen_Fur_N below 2 only table seat 0 is offered; from level 2 either seat
            // will do, e.g. level 5 with seat 0 busy and seat 1 free still goes on to
            // Real_btn_Table.
            if (Kitchen_Fur_N < 2)
            {
                if (Table_Use[0] == false)
                {
                    Real_btn_Table();
                }
            }
            else
            {
                if (Table_Use[0] == false || Table_Use[1] == false)
                {
                    Real_btn_Table();
                }
            }
        }
        else
        {
            // Out of HP: the same warning as the kitchen gives, and no seat is taken.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            _Main_controll.NotEnoughHP();
        }
    }
}
