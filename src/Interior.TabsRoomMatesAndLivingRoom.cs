/*
 * Drives the tabs of a home-decoration screen. The wallpaper, furniture and skin tabs set
 * SelectDecoType, hide the buy buttons and show one of three scroll lists. The skin tab also picks
 * a background from a per-group HOME_N value or from home_lv. The roommate methods read two
 * PlayerPrefs slots for each of rooms 2 to 6 into five lists, which SetRoomMateThumnail then draws
 * for NowSelectRoom, so the lists must be rebuilt before the thumbnails are drawn. The living room
 * tab resets the view to room 0, reuses btn_wallpaper, greys out the roommate buttons and tints
 * each paid item by its purchase flag.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class Interior : MonoBehaviour
{
    /// <summary>
    /// Opens the wallpaper tab as deco type 2. It swaps the two header sprites so the first header
    /// gets "_27" and the second "_30_1"; btn_furniture swaps them the other way round, so the pair
    /// shows which tab is active.
    /// </summary>
    public void btn_wallpaper()
    {
        SelectDecoType = 2;
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);
        // Needs a scene object named BGM_cont that has an audio_controll component.
        // GameObject.Find returns null when there is none, and the chained GetComponent call then
        // throws.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        under_menu[0].SetActive(true);
        under_menu[1].SetActive(true);
        under_menu[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27");
        under_menu[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1");

        // Only one of the three scroll lists is visible at a time: index 0 for wallpaper, 1 for
        // furniture and 2 for skins.
        under_menu_scroll[0].SetActive(true);
        under_menu_scroll[1].SetActive(false);
        under_menu_scroll[2].SetActive(false);
    }

    /// <summary>
    /// Opens the furniture tab as deco type 3, with the header sprites the other way round from
    /// btn_wallpaper. set_img_furniture is called only after scroll list 1 has been made visible.
    /// </summary>
    public void btn_furniture()
    {
        SelectDecoType = 3;
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        under_menu[0].SetActive(true);
        under_menu[1].SetActive(true);
        under_menu[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1");
        under_menu[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27");
        
        under_menu_scroll[0].SetActive(false);
        under_menu_scroll[1].SetActive(true);
        under_menu_scroll[2].SetActive(false);

        set_img_furniture();
    }

    /// <summary>
    /// Opens the skin tab as deco type 1. It switches from window_other to window_home and hides
    /// both tab headers.
    /// </summary>
    public void btn_skin()
    {
        SelectDecoType = 1;
        SelectDecoType = 1;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        window_other.SetActive(false);
        window_home.SetActive(true);
        under_menu[0].SetActive(false);
        under_menu[1].SetActive(false);
        // Each pass resets every room button to "_35_5" and sets index 7 to "_35" again, so when
        // the loop ends only button 7 differs. A non-empty room_btn therefore needs at least eight
        // entries.
        for (int i = 0; i < room_btn.Length; i++)
        {
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }

        under_menu_scroll[0].SetActive(false);
        under_menu_scroll[1].SetActive(false);
        under_menu_scroll[2].SetActive(true);

        // HOME_N is stored per idol group, and a missing key gives 0.
        HOME_N = PlayerPrefs.GetInt("HOME_N" + IdolGroup.NowGroup_N, 0);

        // A value below 5 is recomputed from home_lv every time and saved back, one step per 25
        // levels and capped at 4. For example, home_lv 60 matches only the 50 to 75 branch, so
        // HOME_N becomes 2. Values of 5 and above are kept as stored.
        if (HOME_N < 5)
        {
            if (home_lv < 25)
            {
                HOME_N = 0;
            }
            if (home_lv >= 25 && home_lv < 50)
            {
                HOME_N = 1;
            }
            if (home_lv >= 50 && home_lv < 75)
            {
                HOME_N = 2;
            }
            if (home_lv >= 75 && home_lv < 100)
            {
                HOME_N = 3;
            }
            if (home_lv >= 100)
            {
                HOME_N = 4;
            }
            PlayerPrefs.SetInt("HOME_N" + IdolGroup.NowGroup_N, HOME_N);
        }

        // Exactly one of the five check marks is lit: index 0 for any level skin (0 to 4), and
        // indices 1 to 4 for HOME_N 5 to 8. For any higher value no branch runs and the marks keep
        // their previous state.
        if (HOME_N < 5)
        {
            check_skinImg[0].SetActive(true);
            check_skinImg[1].SetActive(false);
            check_skinImg[2].SetActive(false);
            check_skinImg[3].SetActive(false);
            check_skinImg[4].SetActive(false);

        }
        else {
            if (HOME_N == 5)
            {
                check_skinImg[0].SetActive(false);
                check_skinImg[1].SetActive(true);
                check_skinImg[2].SetActive(false);
                check_skinImg[3].SetActive(false);
                check_skinImg[4].SetActive(false);
            }
            if (HOME_N == 6)
            {
                check_skinImg[0].SetActive(false);
                check_skinImg[1].SetActive(false);
                check_skinImg[2].SetActive(true);
                check_skinImg[3].SetActive(false);
                check_skinImg[4].SetActive(false);
            }
            if (HOME_N == 7)
            {
                check_skinImg[0].SetActive(false);
                check_skinImg[1].SetActive(false);
                check_skinImg[2].SetActive(false);
                check_skinImg[3].SetActive(true);
                check_skinImg[4].SetActive(false);
            }
            // Skin 8 adds two extra prefabs under Skin_BackImg. The "(Clone)" name check stops a
            // repeat visit to this tab from creating a second copy.
            if (HOME_N == 8)
            {
                check_skinImg[0].SetActive(false);
                check_skinImg[1].SetActive(false);
                check_skinImg[2].SetActive(false);
                check_skinImg[3].SetActive(false);
                check_skinImg[4].SetActive(true);

                if (!GameObject.Find("home_8_tree_prefs(Clone)"))
                {
                    GameObject prefs;
                    GameObject orepref = (GameObject)Resources.Load("Home/home_8_tree_prefs");
                    prefs = (GameObject)Instantiate(Resources.Load("Home/home_8_tree_prefs"));
                    // SetParent keeps the world position by default, so the prefab asset's local
                    // position and scale are copied in afterwards to place the clone relative to
                    // its new parent.
                    prefs.transform.SetParent(GameObject.Find("Skin_BackImg").transform);
                    prefs.transform.localPosition = orepref.transform.localPosition;
                    prefs.transform.localScale = orepref.transform.localScale;
                }
                if (!GameObject.Find("home_8_lessle(Clone)"))
                {
                    GameObject prefs;
                    GameObject orepref = (GameObject)Resources.Load("Home/home_8_lessle");
                    prefs = (GameObject)Instantiate(Resources.Load("Home/home_8_lessle"));
                    prefs.transform.SetParent(GameObject.Find("Skin_BackImg").transform);
                    prefs.transform.localPosition = orepref.transform.localPosition;
                    prefs.transform.localScale = orepref.transform.localScale;
                }
            }


        }

        // The background path is built from the final HOME_N. For example, HOME_N 2 loads
        // "Home/home_2".
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_"+HOME_N);

        //바뀐 아이템 바꾸기
        BoughtSkin_20 = PlayerPrefs.GetInt("BoughtSkin_20", 0);
        BoughtSkin_21 = PlayerPrefs.GetInt("BoughtSkin_21", 0);
        BoughtSkin_22 = PlayerPrefs.GetInt("BoughtSkin_22", 0);
        BoughtSkin_23 = PlayerPrefs.GetInt("BoughtSkin_23", 0);

        // These purchase flags use global keys, unlike the per-group HOME_N. A value of 1 hides
        // the price and whitens the button; any other value leaves both exactly as they were.
        if (BoughtSkin_20 == 1)
        {
            PriceObj[0].SetActive(false);
            Btn_Skin_20.color = Color.white;
        }
        if (BoughtSkin_21 == 1)
        {
            PriceObj[1].SetActive(false);
            Btn_Skin_21.color = Color.white;
        }
        if (BoughtSkin_22 == 1)
        {
            PriceObj[2].SetActive(false);
            Btn_Skin_22.color = Color.white;
        }
        if (BoughtSkin_23 == 1)
        {
            PriceObj[3].SetActive(false);
            Btn_Skin_23.color = Color.white;
        }

        // The buy buttons are hidden again at the end, after the skin state has been refreshed.
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

    }

    /// <summary>
    /// Empties both roommate slots of rooms 2 to 6 for the current group by writing 1000, the value
    /// SetRoomMateThumnails_1 skips as empty. It then rebuilds this screen's lists and thumbnails
    /// and, when an IDOLHOME(Clone) exists, that object's lists too.
    /// </summary>
    public  void RoommateResetBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        
        for (int j = 2; j < 7; j++)
        {
            for (int i = 0; i < 2; i++)
            {
                // The key joins group, room and slot with no separator before the underscore. For
                // example, group 1, room 2, slot 0 gives "RoomMate12_0".
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + j + "_" + i, 1000);
            }
        }
        SetRoomMateThumnails_1();
        SetRoomMateThumnail();
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetRoomMateThumnails_1();
        }
    }

    /// <summary>
    /// Rebuilds Room0_RM_N to Room4_RM_N from the saved slots, with room j going into list j−2.
    /// Each list ends up with zero to two entries in slot order.
    /// </summary>
    public void SetRoomMateThumnails_1()
    {
        Room0_RM_N.Clear();
        Room1_RM_N.Clear();
        Room2_RM_N.Clear();
        Room3_RM_N.Clear();
        Room4_RM_N.Clear();

        for (int j = 2; j < 7; j++)
        {
            for (int i = 0; i < 2; i++)
            {
                int roomMateN = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + j + "_" + i, 1000);
                // A missing key reads as 1000 and is skipped like a cleared slot. Because of this,
                // entries shift down: if slot 0 is empty and slot 1 holds 7, room 3's list becomes
                // [7] at index 0.
                if (roomMateN < 1000)
                {
                    if (j == 2)
                    {
                        Room0_RM_N.Add(roomMateN);
                    }
                    if (j == 3)
                    {
                        Room1_RM_N.Add(roomMateN);
                    }
                    if (j == 4)
                    {
                        Room2_RM_N.Add(roomMateN);
                    }
                    if (j == 5)
                    {
                        Room3_RM_N.Add(roomMateN);
                    }
                    if (j == 6)
                    {
                        Room4_RM_N.Add(roomMateN);
                    }
                }
            }
        }
    }

   

    public void RoomMateGray()
    {
        // The tint and the Button's interactable flag change together, so a greyed roommate button
        // also cannot be pressed. RoomMateWhite reverses both.
        RoomMate_Obj[0].color = Color.gray;
        RoomMate_Obj[1].color = Color.gray;
        RoomMate_Obj[0].GetComponent<Button>().interactable = false;
        RoomMate_Obj[1].GetComponent<Button>().interactable = false;
    }

    public void RoomMateWhite()
    {
        RoomMate_Obj[0].color = Color.white;
        RoomMate_Obj[1].color = Color.white;
        RoomMate_Obj[0].GetComponent<Button>().interactable = true;
        RoomMate_Obj[1].GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Hides both thumbnails and then shows one for each entry in the selected room's list. Rooms 2
    /// to 6 map to Room0_RM_N through Room4_RM_N, and RoomMateListCount and RoomMateNumber are
    /// assigned only for those rooms.
    /// </summary>
    public void SetRoomMateThumnail()//썸네일 2개만 보이게한주임
    {

        RoomMate_Thumnail_Obj[0].SetActive(false);
        RoomMate_Thumnail_Obj[1].SetActive(false);
        if (NowSelectRoom == 2)
        {
            RoomMateListCount = Room0_RM_N.Count;
        }
        if (NowSelectRoom == 3)
        {
            RoomMateListCount = Room1_RM_N.Count;
        }
        if (NowSelectRoom == 4)
        {
            RoomMateListCount = Room2_RM_N.Count;
        }
        if (NowSelectRoom == 5)
        {
            RoomMateListCount = Room3_RM_N.Count;
        }
        if (NowSelectRoom == 6)
        {
            RoomMateListCount = Room4_RM_N.Count;
        }
        // SetRoomMateThumnails_1 puts at most two entries in each list, which matches the two
        // thumbnail objects indexed here.
        for (int i = 0; i < RoomMateListCount; i++)
        {
            RoomMate_Thumnail_Obj[i].SetActive(true);
            if (NowSelectRoom == 2)
            {
                RoomMateNumber = Room0_RM_N[i];
            }
            if (NowSelectRoom == 3)
            {
                RoomMateNumber = Room1_RM_N[i];
            }
            if (NowSelectRoom == 4)
            {
                RoomMateNumber = Room2_RM_N[i];
            }
            if (NowSelectRoom == 5)
            {
                RoomMateNumber = Room3_RM_N[i];
            }
            if (NowSelectRoom == 6)
            {
                RoomMateNumber = Room4_RM_N[i];
            }

            // When the saved IdolHair equals the group's basic hair from
            // MainPlayerprefs.BCD_Basic_Hair, the thumbnail uses that basic name under Train_hair.
            // Otherwise it uses the saved NewHair name under Idol_Hair. Both paths add "_b".
            string idolHair_orgin_string = MainPlayerprefs.BCD_Basic_Hair[RoomMateNumber];
            string idolHair_string = PlayerPrefs.GetString("NewHair" + RoomMateNumber);
            string checkidol_hair = PlayerPrefs.GetString("IdolHair" + RoomMateNumber);
            // The null default, together with the IsNullOrEmpty check below, makes both a missing
            // key and an empty string fall through to the transparent sprite.
            string checkidol_sp_hair = PlayerPrefs.GetString("IdolSpHair" + RoomMateNumber, null);

            if (idolHair_orgin_string == checkidol_hair)
            {

                RoomMate_Thumnail_Img[i].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + idolHair_orgin_string + "_b");

            }
            else
            {

                RoomMate_Thumnail_Img[i].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + idolHair_string + "_b");
            }

            if (!string.IsNullOrEmpty(checkidol_sp_hair))
            {

                // Only "Sh_co_3" and "Sh_p_3" are animated: the Animator is enabled and loads a
                // controller with the same name. Any other non-empty value turns the Animator off
                // before a static "_b" sprite is assigned.
                if (checkidol_sp_hair == "Sh_co_3" || checkidol_sp_hair == "Sh_p_3")
                {
                    RoomMate_Thumnail_SpImg[i].GetComponent<Animator>().enabled = true;
                    RoomMate_Thumnail_SpImg[i].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + checkidol_sp_hair);
                }

                if (checkidol_sp_hair != "Sh_co_3" && checkidol_sp_hair != "Sh_p_3")
                {
                    RoomMate_Thumnail_SpImg[i].GetComponent<Animator>().enabled = false;
                    RoomMate_Thumnail_SpImg[i].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + checkidol_sp_hair + "_b");
                }
            }
            else
            {

                RoomMate_Thumnail_SpImg[i].GetComponent<Animator>().enabled = false;
                RoomMate_Thumnail_SpImg[i].sprite = Resources.Load<Sprite>("Character/Transperant");
            }

            // PlayerPrefs.GetString without a default returns an empty string for a missing key,
            // so Length 0 means no custom stage name has been set.
            string checknewname = PlayerPrefs.GetString("Me_Idol_stagename" + RoomMateNumber);

            if (checknewname.Length > 0)
            {
                RoomMateName = PlayerPrefs.GetString("Me_Idol_stagename" + RoomMateNumber);
            }
            else
            {
                // Without a custom name, lang_int "1" to "9" picks the key suffix. For example,
                // RoomMateNumber 7 with lang_int "2" reads "BCD_N_7_stagename_eng". RoomMateName
                // is assigned only for these nine codes.
                if (setting_controll.lang_int.Equals("1"))
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_kr");
                }
                if (setting_controll.lang_int.Equals("2"))
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_eng");
                }
                if (setting_controll.lang_int.Equals("3"))
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_port");
                }
                if (setting_controll.lang_int.Equals("4"))
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_jp");
                }
                if (setting_controll.lang_int.Equals("5"))
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_ch");
                }
                //zh-Hant
                if (setting_controll.lang_int.Equals("6"))
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_ch_b");
                }
                if (setting_controll.lang_int.Equals("7"))
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_tl");
                }
                if (setting_controll.lang_int.Equals("8"))
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_ind");
                }
                if (setting_controll.lang_int.Equals("9"))//spanish
                {
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_esp");
                }
            }
            RoomMate_Thumnail_NameT[i].text = RoomMateName;

        }

    }

    /// <summary>
    /// Opens the living room as deco type 2, with NowSelectRoom 0. It calls btn_wallpaper, which
    /// repeats the type and buy-button steps, plays the click again and opens the wallpaper list.
    /// The roommate buttons are greyed because roommate slots exist only for rooms 2 to 6.
    /// </summary>
    public void btn_living_room()
    {
        SelectDecoType = 2;
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The static indices IDOLHOME.Living_Wall_N and IDOLHOME.TV_Fur_N choose which wallpaper
        // and furniture check image is switched on. Each is enabled after the SetFalse_ call for
        // its own group.
        SetFalse_WallPaperCheck();
        wallpaper_img_check[IDOLHOME.Living_Wall_N].SetActive(true);
        SetFalse_FurnCheck();
        furniture_img_check[IDOLHOME.TV_Fur_N].SetActive(true);

        window_other.SetActive(true);
        window_home.SetActive(false);

        btn_wallpaper();
        RoomMateGray();

        NowSelectRoom = 0;

        // The living room shows furniture thumbnails 0 and 1 and hides 2 and 3.
        thum_furni[0].SetActive(true);
        thum_furni[1].SetActive(true);
        thum_furni[2].SetActive(false);
        thum_furni[3].SetActive(false);

        for (int i = 0; i < room_btn.Length; i++)
        {
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }

        // Wallpaper 13 is shown through an animator controller. Every other index loads a static
        // sprite, for example 4 loads "Home/living_4".
        if (IDOLHOME.Living_Wall_N == 13)
        {
            Thumnail_Img.GetComponent<Animator>().enabled = true;
            Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/living_13_inven_try");
        }
        else
        {
            Thumnail_Img.GetComponent<Animator>().enabled = false;
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/living_" + IDOLHOME.Living_Wall_N);
        }

        // SetNativeSize runs after the sprite or controller is set, so the thumbnail takes the
        // pixel size of whatever it now shows.
        Thumnail_Img.SetNativeSize();
        roommate_text.gameObject.SetActive(false);

        // The first seven wallpaper icons get fixed sprites, with index i getting "icon_176_"
        // followed by i.
        wallpaper_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_0");
        wallpaper_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_1");
        wallpaper_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_2");
        wallpaper_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_3");
        wallpaper_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_4");
        wallpaper_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_5");
        wallpaper_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_6");

        SetThum_furni_Img();

        // Needs an Interior_Support component on the same GameObject, and hides its SupportImg
        // while the living room is open.
        base.GetComponent<Interior_Support>().SupportImg.gameObject.SetActive(false);

        // For paid living-room furniture 20 to 23, a flag of 0 greys the icon and shows its price,
        // and any other value whitens it and hides the price. Unlike the skin tab, both states are
        // set every time.
        if (Skin_Living_20 == 0)
        {
            furniture_img[20].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_20.SetActive(true);
        }
        else
        {
            furniture_img[20].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_20.SetActive(false);
        }
        if (Skin_Living_21 == 0)
        {
            furniture_img[21].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_21.SetActive(true);
        }
        else
        {
            furniture_img[21].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_21.SetActive(false);
        }
        if (Skin_Living_22 == 0)
        {
            furniture_img[22].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_22.SetActive(true);
        }
        else
        {
            furniture_img[22].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_22.SetActive(false);
        }
        if (Skin_Living_23 == 0)
        {
            furniture_img[23].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_23.SetActive(true);
        }
        else
        {
            furniture_img[23].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_23.SetActive(false);
        }


        //SkinWalpaper Value
        if (Skin_Wallpaper_living_20 == 0)
        {
            wallpaper_img[5].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_20.SetActive(true);
        }
        else
        {
            wallpaper_img[5].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_20.SetActive(false);
        }
        if (Skin_Wallpaper_living_21 == 0)
        {
            wallpaper_img[6].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_21.SetActive(true);
        }
        else
        {
            wallpaper_img[6].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_21.SetActive(false);
        }
        if (Skin_Wallpaper_living_22 == 0)
        {
            wallpaper_img[7].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_22.SetActive(true);
        }
        else
        {
            wallpaper_img[7].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_22.SetActive(false);
        }
        if (Skin_Wallpaper_living_23 == 0)
        {
            wallpaper_img[8].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_23.SetActive(true);
        }
        else
        {
            wallpaper_img[8].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_23.SetActive(false);
        }
        if (Skin_Wallpaper_living_24 == 0)
        {
            wallpaper_img[9].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_24.SetActive(true);
        }
        else
        {
            wallpaper_img[9].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_24.SetActive(false);
        }
        if (Skin_Wallpaper_living_25 == 0)
        {
            wallpaper_img[10].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_25.SetActive(true);
        }
        else
        {
            wallpaper_img[10].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_25.SetActive(false);
        }
        if (Skin_Wallpaper_living_26 == 0)
        {
            wallpaper_img[11].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_26.SetActive(true);
        }
        else
        {
            wallpaper_img[11].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_26.SetActive(false);
        }
        if (Skin_Wallpaper_living_27 == 0)
        {
            wallpaper_img[12].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_27.SetActive(true);
        }
        else
        {
            wallpaper_img[12].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_27.SetActive(false);
        }
        if (Skin_Wallpaper_living_28 == 0)
        {
            wallpaper_img[13].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_28.SetActive(true);
        }
        else
        {
            wallpaper_img[13].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_28.SetActive(false);
        }

    }
}
