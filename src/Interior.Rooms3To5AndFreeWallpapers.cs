/*
 * Handles taps on three room tabs and five wallpaper slots in the interior decoration screen. Each
 * room handler reads that room's saved wallpaper and furniture indices from IDOLHOME and marks
 * them in the grids. It then switches to the "other" window, highlights its tab, loads the room
 * preview and tints the extra furniture and wallpaper slots from their Skin_ flags. The three room
 * handlers run one sequence and differ only in the IDOLHOME fields they read and the tab index
 * they store: btn_room3 uses the Room2 fields and 4, btn_room4 the Room3 fields and 5, btn_room5
 * the Room4 fields and 6. The wallpaper handlers record the tapped slot in NowSelectWallpaper,
 * refresh the preview and move the check mark.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Interior : MonoBehaviour
{
    /// <summary>
    /// Rebuilds the whole panel for the first of these three tabs and sets each piece of UI state
    /// it touches directly. It needs wallpaper_img to hold at least 14 entries, furniture_img at
    /// least 24 and room_btn at least 5, and the saved IDOLHOME indices must fall inside the
    /// check-mark arrays. Otherwise an IndexOutOfRangeException stops the method part way, leaving
    /// the panel half updated.
    /// </summary>
    public void btn_room3()
    {
        // All three room handlers store 2 here and hide both buy buttons, so no buy prompt from an
        // earlier selection stays on screen for the new room.
        SelectDecoType = 2;
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);


        // GameObject.Find searches the active scene objects by name on every tap. If no active
        // object named BGM_cont exists, it returns null and this line throws before any of the
        // panel is changed.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The mark for the room's saved wallpaper is switched on only after
        // SetFalse_WallPaperCheck has run, so that call cannot turn it back off. The furniture
        // pair below keeps the same order.
        SetFalse_WallPaperCheck();
        wallpaper_img_check[IDOLHOME.Room2_Wall_N].SetActive(true);
        SetFalse_FurnCheck();
        furniture_img_check[IDOLHOME.Room2_Fur_N].SetActive(true);

        roommate_text.gameObject.SetActive(true);

        // Shows the non-home window and hides the home one. Of the four furniture thumbnail slots,
        // only slot 3 is left visible for these rooms, and slots 0 to 2 are switched off
        // explicitly.
        window_other.SetActive(true);
        window_home.SetActive(false);


        thum_furni[0].SetActive(false);
        thum_furni[1].SetActive(false);
        thum_furni[2].SetActive(false);
        thum_furni[3].SetActive(true);

        btn_wallpaper();    
        RoomMateWhite();

        // The stored tab index is two above the IDOLHOME room number read in this method, so the
        // Room2 fields go with 4. The same 4 picks the tab highlighted by the loop below.
        NowSelectRoom = 4;
	// Every pass resets button i to the "_35_5" sprite and then sets button 4 to "_35". When i
	// reaches 4, its reset is undone in the same pass, so after the loop only tab 4 shows "_35".
	// If room_btn has four or fewer entries, room_btn[4] throws on the first pass, and an empty
	// array skips the loop entirely.
	for(int i=0;i<room_btn.Length;i++)
	{
		room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
		room_btn[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
	}
	        
        
        // A saved wall index of 13 is previewed through the "Home/room_13_wall" animator
        // controller. Any other index loads the static sprite "Home/room_" followed by the index,
        // so an index of 5 loads "Home/room_5".
        if(IDOLHOME.Room2_Wall_N == 13)
        {
            Thumnail_Img.GetComponent<Animator>().enabled = true;
            Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");        
        }
        else
        {
            // The animator is turned off before the static sprite is assigned, so that a
            // controller left over from an earlier index-13 preview does not keep driving the
            // image.
            Thumnail_Img.GetComponent<Animator>().enabled = false;
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room2_Wall_N);
        }
        // Resizes the preview to its current sprite's pixel size. In the animated branch no sprite
        // is assigned here, so the size comes from whatever sprite the Image already holds at this
        // point.
        Thumnail_Img.SetNativeSize();
        SetRoomMateThumnail();

        // Wallpaper slots 0 to 6 get their icons reloaded by index, from "icon_176_0" to
        // "icon_176_6". Higher slots keep the sprites they already had and only have their colour
        // set further down.
        wallpaper_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_0");
        wallpaper_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_1");
        wallpaper_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_2");
        wallpaper_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_3");
        wallpaper_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_4");
        wallpaper_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_5");
        wallpaper_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_6");


        // The slot colours below are written after these two calls. Within this method, those
        // writes are therefore the final tint for furniture slots 20 to 23 and wallpaper slots 5
        // to 13.
        SetThum_furni_Img();       
	    GetComponent<Interior_Support>().SetSupport();

        // A flag equal to 0 shows its furniture slot in grey with its price object visible. Any
        // other value, negatives included, shows the slot in white with the price hidden. Flags 20
        // to 23 each drive the furniture_img entry with the same number.
        if (Skin_Room_20 == 0)
        {
            furniture_img[20].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_20.SetActive(true);
        }
        else
        {
            furniture_img[20].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_20.SetActive(false);
        }

        if (Skin_Room_21 == 0)
        {
            furniture_img[21].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_21.SetActive(true);
        }
        else
        {
            furniture_img[21].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_21.SetActive(false);
        }

        if (Skin_Room_22 == 0)
        {
            furniture_img[22].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_22.SetActive(true);
        }
        else
        {
            furniture_img[22].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_22.SetActive(false);
        }

        if (Skin_Room_23 == 0)
        {
            furniture_img[23].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_23.SetActive(true);
        }
        else
        {
            furniture_img[23].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_23.SetActive(false);
        }

        // Wallpaper flags sit 15 above their slots: Skin_Wallpaper_room_20 drives
        // wallpaper_img[5], and Skin_Wallpaper_room_28 drives wallpaper_img[13]. The same rule
        // applies, where 0 means grey with the price shown. Slots 5 and 6 therefore get both a
        // reloaded icon above and a tint here.
        if (Skin_Wallpaper_room_20 == 0)
        {
            wallpaper_img[5].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_20.SetActive(true);
        }
        else
        {
            wallpaper_img[5].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_20.SetActive(false);
        }

        if (Skin_Wallpaper_room_21 == 0)
        {
            wallpaper_img[6].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_21.SetActive(true);
        }
        else
        {
            wallpaper_img[6].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_21.SetActive(false);
        }

        if (Skin_Wallpaper_room_22 == 0)
        {
            wallpaper_img[7].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_22.SetActive(true);
        }
        else
        {
            wallpaper_img[7].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_22.SetActive(false);
        }

        if (Skin_Wallpaper_room_23 == 0)
        {
            wallpaper_img[8].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_23.SetActive(true);
        }
        else
        {
            wallpaper_img[8].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_23.SetActive(false);
        }

        if (Skin_Wallpaper_room_24 == 0)
        {
            wallpaper_img[9].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_24.SetActive(true);
        }
        else
        {
            wallpaper_img[9].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_24.SetActive(false);
        }

        if (Skin_Wallpaper_room_25 == 0)
        {
            wallpaper_img[10].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_25.SetActive(true);
        }
        else
        {
            wallpaper_img[10].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_25.SetActive(false);
        }

        if (Skin_Wallpaper_room_26 == 0)
        {
            wallpaper_img[11].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_26.SetActive(true);
        }
        else
        {
            wallpaper_img[11].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_26.SetActive(false);
        }

        if (Skin_Wallpaper_room_27 == 0)
        {
            wallpaper_img[12].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_27.SetActive(true);
        }
        else
        {
            wallpaper_img[12].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_27.SetActive(false);
        }

        if (Skin_Wallpaper_room_28 == 0)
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

    /// <summary>
    /// Runs the same sequence as btn_room3 for the next tab, reading the Room3 fields from
    /// IDOLHOME. room_btn needs at least 6 entries here, because index 5 is highlighted.
    /// </summary>
    public void btn_room4()
    {
        SelectDecoType = 2;
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        SetFalse_WallPaperCheck();
        // wallpaper_img_check must hold more entries than the value of Room3_Wall_N, and
        // furniture_img_check more than Room3_Fur_N, or these lookups throw.
        wallpaper_img_check[IDOLHOME.Room3_Wall_N].SetActive(true);
        SetFalse_FurnCheck();
        furniture_img_check[IDOLHOME.Room3_Fur_N].SetActive(true);

        roommate_text.gameObject.SetActive(true);

        window_other.SetActive(true);
        window_home.SetActive(false);

        thum_furni[0].SetActive(false);
        thum_furni[1].SetActive(false);
        thum_furni[2].SetActive(false);
        thum_furni[3].SetActive(true);

        btn_wallpaper();
        RoomMateWhite();

        // Tab 5 goes with the Room3 fields. The loop below leaves only room_btn[5] showing "_35",
        // by the same reset-then-highlight pattern.
        NowSelectRoom = 5;
	for(int i=0;i<room_btn.Length;i++)
	{
		room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
		room_btn[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
	}

        // An index of 13 selects the animated wall as before. Any other value, such as 7, loads
        // "Home/room_7".
        if (IDOLHOME.Room3_Wall_N == 13)
        {
            Thumnail_Img.GetComponent<Animator>().enabled = true;
            Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        }
        else
        {
            Thumnail_Img.GetComponent<Animator>().enabled = false;
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room3_Wall_N);
        }
        Thumnail_Img.SetNativeSize();
        SetRoomMateThumnail();

        wallpaper_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_0");
        wallpaper_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_1");
        wallpaper_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_2");
        wallpaper_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_3");
        wallpaper_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_4");
        wallpaper_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_5");
        wallpaper_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_6");

        SetThum_furni_Img();       
	    GetComponent<Interior_Support>().SetSupport();

        // These slot tints do not depend on which room is open. All three handlers read the same
        // Skin_Room and Skin_Wallpaper_room flags, so a change to any flag shows up on every tab.
        if (Skin_Room_20 == 0)
        {
            furniture_img[20].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_20.SetActive(true);
        }
        else
        {
            furniture_img[20].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_20.SetActive(false);
        }

        if (Skin_Room_21 == 0)
        {
            furniture_img[21].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_21.SetActive(true);
        }
        else
        {
            furniture_img[21].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_21.SetActive(false);
        }

        if (Skin_Room_22 == 0)
        {
            furniture_img[22].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_22.SetActive(true);
        }
        else
        {
            furniture_img[22].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_22.SetActive(false);
        }

        if (Skin_Room_23 == 0)
        {
            furniture_img[23].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_23.SetActive(true);
        }
        else
        {
            furniture_img[23].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_23.SetActive(false);
        }

        if (Skin_Wallpaper_room_20 == 0)
        {
            wallpaper_img[5].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_20.SetActive(true);
        }
        else
        {
            wallpaper_img[5].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_20.SetActive(false);
        }

        if (Skin_Wallpaper_room_21 == 0)
        {
            wallpaper_img[6].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_21.SetActive(true);
        }
        else
        {
            wallpaper_img[6].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_21.SetActive(false);
        }

        if (Skin_Wallpaper_room_22 == 0)
        {
            wallpaper_img[7].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_22.SetActive(true);
        }
        else
        {
            wallpaper_img[7].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_22.SetActive(false);
        }

        if (Skin_Wallpaper_room_23 == 0)
        {
            wallpaper_img[8].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_23.SetActive(true);
        }
        else
        {
            wallpaper_img[8].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_23.SetActive(false);
        }

        if (Skin_Wallpaper_room_24 == 0)
        {
            wallpaper_img[9].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_24.SetActive(true);
        }
        else
        {
            wallpaper_img[9].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_24.SetActive(false);
        }

        if (Skin_Wallpaper_room_25 == 0)
        {
            wallpaper_img[10].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_25.SetActive(true);
        }
        else
        {
            wallpaper_img[10].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_25.SetActive(false);
        }

        if (Skin_Wallpaper_room_26 == 0)
        {
            wallpaper_img[11].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_26.SetActive(true);
        }
        else
        {
            wallpaper_img[11].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_26.SetActive(false);
        }

        if (Skin_Wallpaper_room_27 == 0)
        {
            wallpaper_img[12].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_27.SetActive(true);
        }
        else
        {
            wallpaper_img[12].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_27.SetActive(false);
        }

        if (Skin_Wallpaper_room_28 == 0)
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

    /// <summary>
    /// Runs the same sequence for the last of these tabs, reading the Room4 fields. room_btn needs
    /// at least 7 entries, because index 6 is highlighted.
    /// </summary>
    public void btn_room5()
    {
        SelectDecoType = 2;
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        SetFalse_WallPaperCheck();
        wallpaper_img_check[IDOLHOME.Room4_Wall_N].SetActive(true);
        SetFalse_FurnCheck();
        // The saved furniture index for this room selects the single furniture check mark. An
        // out-of-range value throws here, after the wallpaper mark has already been set.
        furniture_img_check[IDOLHOME.Room4_Fur_N].SetActive(true);

        roommate_text.gameObject.SetActive(true);

        window_other.SetActive(true);
        window_home.SetActive(false);

        thum_furni[0].SetActive(false);
        thum_furni[1].SetActive(false);
        thum_furni[2].SetActive(false);
        thum_furni[3].SetActive(true);

        btn_wallpaper();
        RoomMateWhite();

        // Tab 6 goes with the Room4 fields, which keeps the offset of two between tab index and
        // IDOLHOME room number across all three handlers.
        NowSelectRoom = 6;
	for(int i=0;i<room_btn.Length;i++)
	{
		room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
		room_btn[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
	}         

        if (IDOLHOME.Room4_Wall_N == 13)
        {
            Thumnail_Img.GetComponent<Animator>().enabled = true;
            Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        }
        else
        {
            Thumnail_Img.GetComponent<Animator>().enabled = false;
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room4_Wall_N);
        }
        Thumnail_Img.SetNativeSize();
        SetRoomMateThumnail();

        // As in the other room handlers, only wallpaper icons 0 to 6 are reloaded. Slots 7 to 13
        // keep their sprites and only receive the tint set below.
        wallpaper_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_0");
        wallpaper_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_1");
        wallpaper_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_2");
        wallpaper_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_3");
        wallpaper_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_4");
        wallpaper_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_5");
        wallpaper_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_6");

        SetThum_furni_Img();       
	    GetComponent<Interior_Support>().SetSupport();

        if (Skin_Room_20 == 0)
        {
            furniture_img[20].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_20.SetActive(true);
        }
        else
        {
            furniture_img[20].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_20.SetActive(false);
        }

        if (Skin_Room_21 == 0)
        {
            furniture_img[21].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_21.SetActive(true);
        }
        else
        {
            furniture_img[21].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_21.SetActive(false);
        }

        if (Skin_Room_22 == 0)
        {
            furniture_img[22].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_22.SetActive(true);
        }
        else
        {
            furniture_img[22].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_22.SetActive(false);
        }

        if (Skin_Room_23 == 0)
        {
            furniture_img[23].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_23.SetActive(true);
        }
        else
        {
            furniture_img[23].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_23.SetActive(false);
        }

        // Same 15-step offset between wallpaper flag and slot as in the other handlers: flag 20
        // drives slot 5, and flag 28 drives slot 13.
        if (Skin_Wallpaper_room_20 == 0)
        {
            wallpaper_img[5].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_20.SetActive(true);
        }
        else
        {
            wallpaper_img[5].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_20.SetActive(false);
        }

        if (Skin_Wallpaper_room_21 == 0)
        {
            wallpaper_img[6].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_21.SetActive(true);
        }
        else
        {
            wallpaper_img[6].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_21.SetActive(false);
        }

        if (Skin_Wallpaper_room_22 == 0)
        {
            wallpaper_img[7].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_22.SetActive(true);
        }
        else
        {
            wallpaper_img[7].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_22.SetActive(false);
        }

        if (Skin_Wallpaper_room_23 == 0)
        {
            wallpaper_img[8].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_23.SetActive(true);
        }
        else
        {
            wallpaper_img[8].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_23.SetActive(false);
        }

        if (Skin_Wallpaper_room_24 == 0)
        {
            wallpaper_img[9].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_24.SetActive(true);
        }
        else
        {
            wallpaper_img[9].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_24.SetActive(false);
        }

        if (Skin_Wallpaper_room_25 == 0)
        {
            wallpaper_img[10].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_25.SetActive(true);
        }
        else
        {
            wallpaper_img[10].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_25.SetActive(false);
        }

        if (Skin_Wallpaper_room_26 == 0)
        {
            wallpaper_img[11].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_26.SetActive(true);
        }
        else
        {
            wallpaper_img[11].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_26.SetActive(false);
        }

        if (Skin_Wallpaper_room_27 == 0)
        {
            wallpaper_img[12].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_27.SetActive(true);
        }
        else
        {
            wallpaper_img[12].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_27.SetActive(false);
        }

        if (Skin_Wallpaper_room_28 == 0)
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


    /// <summary>
    /// Wallpaper slot handlers 0 to 4 share one body and differ only in the index. Each hides
    /// Btn_Buy but leaves Btn_Buy_inapp as it was. The same BGM_cont lookup applies and throws if
    /// that object is missing.
    /// </summary>
    public void btn_Wallpaper_0()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        // Assigned before SetThumnail_TryImg runs, so any read of NowSelectWallpaper inside that
        // call sees the slot just tapped rather than the previous one.
        NowSelectWallpaper = 0;
        SetThumnail_TryImg();
        // Clearing runs after the preview refresh and before the single mark is switched on, so
        // slot 0 is the one check left visible.
        SetFalse_WallPaperCheck();
        wallpaper_img_check[0].SetActive(true);
    }

    /// <summary>
    /// Same as slot 0 with index 1. The index is written both into NowSelectWallpaper and into the
    /// check-mark lookup, so both must change together if slots are renumbered.
    /// </summary>
    public void btn_Wallpaper_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        NowSelectWallpaper = 1;
        SetThumnail_TryImg();
        SetFalse_WallPaperCheck();
        wallpaper_img_check[1].SetActive(true);
    }

    /// <summary>
    /// Slot 2 follows the same order: set the index, refresh the preview, clear the marks, then
    /// show wallpaper_img_check[2].
    /// </summary>
    public void btn_Wallpaper_2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        NowSelectWallpaper = 2;
        SetThumnail_TryImg();
        SetFalse_WallPaperCheck();
        wallpaper_img_check[2].SetActive(true);
    }

    /// <summary>
    /// Slot 3 follows the same order, and its check mark is index 3 of wallpaper_img_check.
    /// </summary>
    public void btn_Wallpaper_3()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        NowSelectWallpaper = 3;
        SetThumnail_TryImg();
        SetFalse_WallPaperCheck();
        wallpaper_img_check[3].SetActive(true);
    }

    /// <summary>
    /// Slot 4 is the highest wallpaper slot with a handler here, so wallpaper_img_check must hold
    /// at least 5 entries for this tap to succeed.
    /// </summary>
    public void btn_Wallpaper_4()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        NowSelectWallpaper = 4;
        SetThumnail_TryImg();
        SetFalse_WallPaperCheck();
        wallpaper_img_check[4].SetActive(true);
    }
}
