/*
 * Runs the room-mate picker and the tab and furniture buttons of the interior screen, storing
 * choices in PlayerPrefs under keys that end in or include the current group number
 * IdolGroup.NowGroup_N. InstantSelectIdols_RoomMate builds one member card per idol and sets its
 * background from the idol's fan count through SetRankImg. Btn_OpenSelectIdol loads each room's
 * saved room mates into the five Room*_RM_N lists before showing the picker. btn_SelectIdol writes
 * the chosen room's list back and clears the same idols from every other room. Values 2 to 6 of
 * NowSelectRoom map to Room0_RM_N through Room4_RM_N and to the Room0 through Room4 furniture
 * keys, while 0 and 1 use the living-room and toilet keys; the tab buttons switch panels and lock
 * or unlock room buttons, and the btn_Fur_ buttons save a furniture number for the selected room
 * before calling btn_ApplyInterior.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Interior : MonoBehaviour
{

    /// <summary>
    /// Creates one RoomMate_member card per idol of the current group, in the order of
    /// setIdolsinOffice.Idol_Numbers, so that array must hold at least NumofIdols entries or the
    /// index throws.
    /// </summary>
    public void InstantSelectIdols_RoomMate()
    {
        // Clear only empties the list; it does not destroy cards already parented under
        // SelectIdol_panel_parent.
        Idols.Clear();

        // A missing key gives 0, in which case the loop builds no cards.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        for (int i = 0; i < NumofIdols; i++)
        {
            // The loaded prefab itself is only the source of the scale copied onto the instance
            // below; SetParent keeps world scale by default, so the local scale is reset to the
            // prefab's after parenting.
            Idol_obj_r = (GameObject)Resources.Load("Prefab/IDOLHOME/RoomMate_member");
            Idol_obj = (GameObject)Instantiate(Resources.Load("Prefab/IDOLHOME/RoomMate_member"));

            // The name carries the slot index and the idol number separated by slashes, for
            // example "RoomMate/2/15" for the third card when Idol_Numbers[2] is 15.
            Idol_obj.name = "RoomMate/" + i + "/" + setIdolsinOffice.Idol_Numbers[i];
            Idol_obj.transform.SetParent(SelectIdol_panel_parent.transform);
            Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
            // Cards sit 321 units apart starting at x = -1476, so card 0 is at -1476, card 1 at
            // -1155 and card 4 at -192.
            Idol_obj.transform.localPosition = new Vector3(-1476 + 321 * i, 0, 0);

            Idols.Add(Idol_obj);

            // The fan count is kept as text; float.Parse throws a FormatException when the stored
            // text is not a number, which stops the loop for the remaining idols. Values above
            // 16,777,216 can round to a nearby float, and the cast to long drops any fraction, so
            // "45000.9" becomes 45000.
            string a = PlayerPrefs.GetString("Char_N_" + setIdolsinOffice.Idol_Numbers[i] + "_fan");
            float value = float.Parse(a);
            Fan_rate = (long)value;


            // SetRankImg reads the Fan_rate and Idol_obj fields assigned in this pass, so both
            // must be set before the call.
            SetRankImg();
        }

    }

    /// <summary>
    /// Refills the five Room*_RM_N lists from PlayerPrefs so the picker starts from the saved
    /// assignments, then refreshes every card and shows the panel.
    /// </summary>
    public void Btn_OpenSelectIdol()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Resets the static selection counter on RoomMate_member each time the picker opens.
        RoomMate_member.SelectedTimes = 0;
        // Clearing first keeps entries from an earlier opening from piling up with the reloaded
        // ones.
        Room0_RM_N.Clear();
        Room1_RM_N.Clear();
        Room2_RM_N.Clear();
        Room3_RM_N.Clear();
        Room4_RM_N.Clear();

        for (int i = 2; i < 7; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                // Keys are "RoomMate" + group + room + "_" + slot; for example group 1, room 3,
                // slot 0 gives "RoomMate13_0". Each of rooms 2 to 6 has two slots, and 1000, which
                // is also the default for a missing key, marks an empty slot.
                int NowRoomMateN = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                // Only occupied slots are added, so each list ends up with zero to two idol
                // numbers; room i goes to Room(i-2)_RM_N.
                if (NowRoomMateN < 1000)
                {
                    if (i == 2)
                    {
                        Room0_RM_N.Add(NowRoomMateN);
                    }
                    if (i == 3)
                    {
                        Room1_RM_N.Add(NowRoomMateN);
                    }
                    if (i == 4)
                    {
                        Room2_RM_N.Add(NowRoomMateN);
                    }
                    if (i == 5)
                    {
                        Room3_RM_N.Add(NowRoomMateN);
                    }
                    if (i == 6)
                    {
                        Room4_RM_N.Add(NowRoomMateN);
                    }
                }
            }
        }

        // Each child of SelectIdol_panel_parent must carry a RoomMate_member component; otherwise
        // GetComponent returns null and the call throws.
        foreach (Transform Member_obj in SelectIdol_panel_parent.transform)
        {
            Member_obj.GetComponent<RoomMate_member>().SetIdolImg();
        }

        // The panel is shown only after every card has been refreshed against the reloaded lists.
        SelectIdol_panel.SetActive(true);
    }

    /// <summary>
    /// Saves the list for the room in NowSelectRoom (2 to 6) and clears those idols from all other
    /// rooms, so an idol holds a slot in one room at a time. Any other value saves nothing and only
    /// closes the picker.
    /// </summary>
    public void btn_SelectIdol()
    {

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Each room branch first sets both of its slots to 1000 and then writes its list into
        // slots 0 upward, so an idol dropped from the list loses its old slot instead of keeping
        // it.
        if (NowSelectRoom == 2)
        {
            for (int j = 0; j < 2; j++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + j, 1000);//다꺼줌.
            }
            //선택된아에있는 아이돌넘버 바꿔줌
            for (int i = 0; i < Room0_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room0_RM_N[i]);
            }

            //room 1 부터 4까지 확인 후 창에서 선택된사람들중에 있으면 지워줌.
            for (int i = 2; i < 7; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    // Rereads every slot of rooms 2 to 6 after the write above; a match with an
                    // entry of the chosen list is cleared in any other room, both in PlayerPrefs
                    // and in that room's list. The chosen room matches its own fresh slots too,
                    // but it has no branch here, so they stay. Example: choosing [5, 7] for room 2
                    // while room 4 slot 1 holds 7 sets "RoomMate" + group + "4_1" to 1000 and
                    // removes 7 from Room2_RM_N.
                    int CheckOtherRoomRoomMateN = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                    for (int k = 0; k < Room0_RM_N.Count; k++)
                    {
                        if (Room0_RM_N[k] == CheckOtherRoomRoomMateN)
                        {
                            if (i == 3)
                            {
                                // List.Remove drops only the first equal entry and does nothing if
                                // the number is already gone.
                                Room1_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 4)
                            {
                                Room2_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 5)
                            {
                                Room3_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 6)
                            {
                                Room4_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            // Logs the room, slot and idol number on every match, including
                            // matches in the chosen room itself.
                            DebugExtension.DebugLog("a=" + i + "b" + j + "OtherRoomMateN=" + CheckOtherRoomRoomMateN);
                        }
                    }
                }
            }

        }
        // Room 3 follows the same steps with Room1_RM_N; the scan has no branch for i == 3, so
        // room 3's own slots are kept.
        if (NowSelectRoom == 3)
        {
            for (int j = 0; j < 2; j++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + j, 1000);//다꺼줌.
            }
            //선택된아에있는 아이돌넘버 바꿔줌
            for (int i = 0; i < Room1_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room1_RM_N[i]);
            }
            //room 1 부터 4까지 확인 후 창에서 선택된사람들중에 있으면 지워줌.
            for (int i = 2; i < 7; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    int CheckOtherRoomRoomMateN = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                    for (int k = 0; k < Room1_RM_N.Count; k++)
                    {
                        if (Room1_RM_N[k] == CheckOtherRoomRoomMateN)
                        {
                            if (i == 2)
                            {
                                Room0_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 4)
                            {
                                Room2_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 5)
                            {
                                Room3_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 6)
                            {
                                Room4_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            DebugExtension.DebugLog("a=" + i + "b" + j + "OtherRoomMateN=" + CheckOtherRoomRoomMateN);
                        }
                    }
                }
            }
        }
        // Room 4 uses Room2_RM_N, and here the scan sits inside the write loop, so it runs once
        // after each slot is written and not at all when the list is empty. Since the scan
        // compares against the whole list and only clears other rooms, the result matches the
        // other branches.
        if (NowSelectRoom == 4)
        {
            for (int j = 0; j < 2; j++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + j, 1000);//다꺼줌.
            }
            //선택된아에있는 아이돌넘버 바꿔줌
            for (int i = 0; i < Room2_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room2_RM_N[i]);

                //room 1 부터 4까지 확인 후 창에서 선택된사람들중에 있으면 지워줌.
                for (int a = 2; a < 7; a++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        int CheckOtherRoomRoomMateN = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + a + "_" + j, 1000);
                        for (int k = 0; k < Room2_RM_N.Count; k++)
                        {
                            if (Room2_RM_N[k] == CheckOtherRoomRoomMateN)
                            {
                                if (a == 2)
                                {
                                    Room0_RM_N.Remove(CheckOtherRoomRoomMateN);
                                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + a + "_" + j, 1000);
                                }
                                if (a == 3)
                                {
                                    Room1_RM_N.Remove(CheckOtherRoomRoomMateN);
                                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + a + "_" + j, 1000);
                                }
                                if (a == 5)
                                {
                                    Room3_RM_N.Remove(CheckOtherRoomRoomMateN);
                                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + a + "_" + j, 1000);
                                }
                                if (a == 6)
                                {
                                    Room4_RM_N.Remove(CheckOtherRoomRoomMateN);
                                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + a + "_" + j, 1000);
                                }
                                DebugExtension.DebugLog("a=" + a + "b" + j + "OtherRoomMateN=" + CheckOtherRoomRoomMateN);
                            }
                        }
                    }
                }
            }
        }
        // Room 5 follows the same steps with Room3_RM_N and no branch for i == 5.
        if (NowSelectRoom == 5)
        {
            for (int j = 0; j < 2; j++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + j, 1000);//다꺼줌.
            }
            //선택된아에있는 아이돌넘버 바꿔줌
            for (int i = 0; i < Room3_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room3_RM_N[i]);
            }
            //room 1 부터 4까지 확인 후 창에서 선택된사람들중에 있으면 지워줌.
            for (int i = 2; i < 7; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    int CheckOtherRoomRoomMateN = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                    for (int k = 0; k < Room3_RM_N.Count; k++)
                    {
                        if (Room3_RM_N[k] == CheckOtherRoomRoomMateN)
                        {
                            if (i == 2)
                            {
                                Room0_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 3)
                            {
                                Room1_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 4)
                            {
                                Room2_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 6)
                            {
                                Room4_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            DebugExtension.DebugLog("a=" + i + "b" + j + "OtherRoomMateN=" + CheckOtherRoomRoomMateN);
                        }
                    }
                }
            }
        }
        // Room 6 follows the same steps with Room4_RM_N and no branch for i == 6.
        if (NowSelectRoom == 6)
        {
            for (int j = 0; j < 2; j++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + j, 1000);//다꺼줌.
            }
            //선택된아에있는 아이돌넘버 바꿔줌
            for (int i = 0; i < Room4_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room4_RM_N[i]);
            }
            //room 1 부터 4까지 확인 후 창에서 선택된사람들중에 있으면 지워줌.
            for (int i = 2; i < 7; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    int CheckOtherRoomRoomMateN = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                    for (int k = 0; k < Room4_RM_N.Count; k++)
                    {
                        if (Room4_RM_N[k] == CheckOtherRoomRoomMateN)
                        {
                            if (i == 2)
                            {
                                Room0_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 3)
                            {
                                Room1_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 4)
                            {
                                Room2_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            if (i == 5)
                            {
                                Room3_RM_N.Remove(CheckOtherRoomRoomMateN);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + i + "_" + j, 1000);
                            }
                            DebugExtension.DebugLog("a=" + i + "b" + j + "OtherRoomMateN=" + CheckOtherRoomRoomMateN);
                        }
                    }
                }
            }
        }

        // The home screen thumbnails are refreshed only when an object named IDOLHOME(Clone) is
        // found; GameObject.Find does not return inactive objects.
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetRoomMateThumnails_1();
        }

        // Closing goes through btn_exit_SelectIdol_panel, which hides the picker and refreshes
        // this screen's thumbnails after the saves above.
        btn_exit_SelectIdol_panel();
    }

    /// <summary>
    /// Hides the picker without saving; the Room*_RM_N lists keep what they hold until
    /// Btn_OpenSelectIdol clears and reloads them.
    /// </summary>
    public void btn_exit_SelectIdol_panel()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SelectIdol_panel.SetActive(false);
        SetRoomMateThumnail();
    }

    /// <summary>
    /// Destroys the GameObject this Interior component is on, together with its children.
    /// </summary>
    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        Destroy(this.gameObject);
    }


    /// <summary>
    /// Picks the background for the current Idol_obj from Fan_rate. The eight ranges do not overlap
    /// and cover every long value, negatives included in the first, so exactly one branch runs.
    /// Below 20,000,000 a fixed sprite is set with the Animator off; from 20,000,000 up the
    /// Animator is switched on with a controller and the sprite is not changed here. Example:
    /// 45,000 falls in 30,000 to 199,999 and gets "_70_c", while 250,000,000 gets the SS
    /// controller.
    /// </summary>
    public void SetRankImg()
    {
        if (Fan_rate < 1000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_f");
        }
        if (Fan_rate >= 1000 && Fan_rate < 30000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_d");
        }
        if (Fan_rate >= 30000 && Fan_rate < 200000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_c");
        }
        if (Fan_rate >= 200000 && Fan_rate < 3000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_b");
        }
        if (Fan_rate >= 3000000 && Fan_rate < 20000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_a");
        }

        // The three animated ranges start at 20,000,000, 200,000,000 and 2,000,000,000, each ten
        // times the one before.
        if (Fan_rate >= 20000000 && Fan_rate < 200000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = true;
            Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
        }
        if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = true;
            Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
        }
        if (Fan_rate >= 2000000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = true;
            Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
        }
    }

    /// <summary>
    /// Switches to the first tab (SelectInteriorPanel 1): the chosen tab gets the "_60_short"
    /// sprite and the other two get "_61_short", and the furniture-and-wall panel shows. Room
    /// buttons 0, 1 and 7 are unlocked and turned white again after btn_deplo greyed them out.
    /// </summary>
    public void btn_deco()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        SelectInteriorPanel = 1;

        // Both buy buttons are hidden on every tab switch, so neither stays visible from the
        // previous tab.
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        btn_interior[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_60_short");
        btn_interior[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_61_short");
        btn_interior[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_61_short");
        panel_interior[0].SetActive(true);
        FunAndWallPanel.SetActive(true);
        SupportPanel.SetActive(false);
        panel_interior[1].SetActive(false);
        room_btn[0].GetComponent<Button>().enabled = true;
        room_btn[0].GetComponent<Image>().color = Color.white;
        room_btn[1].GetComponent<Button>().enabled = true;
        room_btn[1].GetComponent<Image>().color = Color.white;
        room_btn[7].GetComponent<Button>().enabled = true;
        room_btn[7].GetComponent<Image>().color = Color.white;
    }

    /// <summary>
    /// Switches to the second tab (SelectInteriorPanel 2), which shows the support panel and locks
    /// room buttons 0, 1 and 7 by disabling their Button and tinting them grey (115, 115, 115).
    /// </summary>
    public void btn_deplo()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        SelectInteriorPanel = 2;

        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        top_scroll.GetComponent<RectTransform>().localPosition = new Vector3(-316, 88.375f, 0);//처음화면으로 돌아오게해줌.

        btn_interior[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_61_short");
        btn_interior[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_60_short");
        btn_interior[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_61_short");
        panel_interior[0].SetActive(true);
        FunAndWallPanel.SetActive(false);
        SupportPanel.SetActive(true);
        panel_interior[1].SetActive(false);
        room_btn[0].GetComponent<Button>().enabled = false;
        room_btn[0].GetComponent<Image>().color = new Color32(115, 115, 115, 255);
        room_btn[1].GetComponent<Button>().enabled = false;
        room_btn[1].GetComponent<Image>().color = new Color32(115, 115, 115, 255);
        room_btn[7].GetComponent<Button>().enabled = false;
        room_btn[7].GetComponent<Image>().color = new Color32(115, 115, 115, 255);
        // Every tab setting above is in place before btn_room1 runs, so that method sees
        // SelectInteriorPanel as 2.
        btn_room1();
    }
    /// <summary>
    /// Switches to the third tab (SelectInteriorPanel 3), which swaps panel_interior[0] for
    /// panel_interior[1] and unlocks the room buttons as btn_deco does; FunAndWallPanel and
    /// SupportPanel are left as they were.
    /// </summary>
    public void btn_pet()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        SelectInteriorPanel = 3;
        btn_interior[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_61_short");
        btn_interior[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_61_short");
        btn_interior[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_60_short");
        panel_interior[0].SetActive(false);
        panel_interior[1].SetActive(true);
        room_btn[0].GetComponent<Button>().enabled = true;
        room_btn[0].GetComponent<Image>().color = Color.white;
        room_btn[1].GetComponent<Button>().enabled = true;
        room_btn[1].GetComponent<Image>().color = Color.white;
        room_btn[7].GetComponent<Button>().enabled = true;
        room_btn[7].GetComponent<Image>().color = Color.white;
    }

    /// <summary>
    /// Hides every furniture check mark; each btn_Fur_ method calls this before showing its own
    /// mark, so only one stays visible.
    /// </summary>
    public void SetFalse_FurnCheck()
    {
        for (int i = 0; i < furniture_img_check.Length; i++)
        {
            furniture_img_check[i].SetActive(false);
        }
    }

    /// <summary>
    /// Saves furniture number 0 for the selected room and sets that room's _Select flag to 1. Room
    /// 0 writes the same number to both the kitchen and TV keys, room 1 writes to the toilet key,
    /// and rooms 2 to 6 write to Room0_Fur_N through Room4_Fur_N, each key ending in the group
    /// number. Any other NowSelectRoom writes nothing but still moves the check mark and applies.
    /// </summary>
    public void btn_Fur_0()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Only Btn_Buy is hidden here; Btn_Buy_inapp keeps its current state.
        Btn_Buy.SetActive(false);

        if (NowSelectRoom == 0)
        {
            PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
        }

        if (NowSelectRoom == 1)
        {
            PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
        }

        if (NowSelectRoom == 2)
        {
            PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 3)
        {
            PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 4)
        {
            PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 5)
        {
            PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 6)
        {
            PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
        }

        // Check mark index 0 goes with furniture number 0; btn_Fur_1 and btn_Fur_2 pair 1 and 2
        // the same way.
        SetFalse_FurnCheck();
        furniture_img_check[0].SetActive(true);

        // btn_ApplyInterior runs last, after the PlayerPrefs writes and the check mark change.
        btn_ApplyInterior();
    }
    /// <summary>
    /// Same steps as btn_Fur_0, with furniture number 1 and check mark 1.
    /// </summary>
    public void btn_Fur_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        Btn_Buy.SetActive(false);

        if (NowSelectRoom == 0)
        {
            PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 1);
            PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 1);
            PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
        }

        if (NowSelectRoom == 1)
        {
            PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 1);

            PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
        }

        if (NowSelectRoom == 2)
        {
            PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 1);
            PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 3)
        {
            PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 1);
            PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 4)
        {
            PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 1);
            PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 5)
        {
            PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 1);
            PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 6)
        {
            PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 1);
            PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
        }

        SetFalse_FurnCheck();
        furniture_img_check[1].SetActive(true);

        btn_ApplyInterior();
    }
    /// <summary>
    /// Same steps as btn_Fur_0, with furniture number 2 and check mark 2.
    /// </summary>
    public void btn_Fur_2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        Btn_Buy.SetActive(false);

        if (NowSelectRoom == 0)
        {
            PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 2);
            PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 2);
            PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
        }

        if (NowSelectRoom == 1)
        {
            PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 2);
            PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
        }

        if (NowSelectRoom == 2)
        {
            PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 2);
            PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 3)
        {
            PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 2);
            PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 4)
        {
            PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 2);
            PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 5)
        {
            PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 2);
            PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 6)
        {
            PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 2);
            PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
        }
        SetFalse_FurnCheck();
        furniture_img_check[2].SetActive(true);

        btn_ApplyInterior();
    }
}
