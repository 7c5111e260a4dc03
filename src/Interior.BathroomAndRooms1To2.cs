/*
 * Three click handlers switch the interior editor from the home view to one decorating panel, for
 * the bathroom or for one of two rooms, and rebuild that panel from saved state. Each follows the
 * same path. It hides the buy buttons, marks the wall and furniture indices stored in IDOLHOME for
 * that room and highlights its room button. It then loads the wall thumbnail, swaps in the
 * wallpaper icon set, and greys out and price-tags each skin slot whose flag is 0. The bathroom
 * reads the Skin_Toilet_* and Skin_Wallpaper_toilet_* flags, while both rooms read the same
 * Skin_Room_* and Skin_Wallpaper_room_* flags, so the two rooms always show the same lock state.
 * NowSelectRoom records the choice as 1, 2 or 3.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class Interior : MonoBehaviour {
    
    /// <summary>
    /// Opens the bathroom panel. It differs from the two room handlers in the thumbnail slot, the
    /// wallpaper icon set and the flag family it reads, and it hides the roommate text and support
    /// image instead of filling them.
    /// </summary>
    public void btn_bathroom_room() {
        // Every room handler here sets the same value 2, so SelectDecoType alone cannot tell the
        // three panels apart; NowSelectRoom does that.
        SelectDecoType = 2;
        // Both buy buttons are hidden on each room switch, so a purchase prompt from the
        // previously viewed panel does not stay on screen.
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);
        // GameObject.Find only returns active objects. If no active BGM_cont with an
        // audio_controll exists, this line throws and none of the panel setup below runs.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SetFalse_WallPaperCheck();
        // IDOLHOME.Toilet_Wall_N must be a valid index into wallpaper_img_check. Otherwise the
        // handler stops here with the panel half switched.
        wallpaper_img_check[IDOLHOME.Toilet_Wall_N].SetActive(true);
        SetFalse_FurnCheck();
        // Same bounds rule for IDOLHOME.Toilet_Fur_N against furniture_img_check.
        furniture_img_check[IDOLHOME.Toilet_Fur_N].SetActive(true);
        window_other.SetActive(true);
        window_home.SetActive(false);
        // btn_wallpaper runs while NowSelectRoom still holds the previously selected room, because
        // the new value is assigned only after it.
        btn_wallpaper();
        RoomMateGray();
        NowSelectRoom = 1; // 화장실
        // The bathroom uses thumbnail slot 2 and the rooms use slot 3; slots 0 and 1 are switched
        // off by all three handlers.
        thum_furni[0].SetActive(false);
        thum_furni[1].SetActive(false);
        thum_furni[2].SetActive(true);
        thum_furni[3].SetActive(false);
        // Every button gets "_35_5", and room_btn[1] is reset to "_35" on each pass, so after the
        // loop only button 1 carries "_35". Because index 1 is read on the first pass, room_btn
        // needs at least 2 entries. If it is empty, the loop never runs and no button changes.
        for (int k = 0; k < room_btn.Length; k++) {
            room_btn[k].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        // Wall number 13 is the one animated wall. Its thumbnail is driven by the toilet_13_wall
        // controller instead of a single sprite.
        if (IDOLHOME.Toilet_Wall_N == 13) {
            Thumnail_Img.GetComponent<Animator>().enabled = true;
            Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/toilet_13_wall");
            Thumnail_Img.SetNativeSize();
        } else {
            // The Animator is disabled before the static sprite is assigned, so a wall-13
            // animation left running from an earlier view does not keep replacing the sprite.
            Thumnail_Img.GetComponent<Animator>().enabled = false;
            // The sprite path is built from the wall index. For example, Toilet_Wall_N = 4 loads
            // "Home/toilet_4", and a missing asset leaves the Image with a null sprite.
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/toilet_" + IDOLHOME.Toilet_Wall_N);
            Thumnail_Img.SetNativeSize();
        }
        // The thumbnail is resized to the native pixel size of whichever sprite ended up on it.
        Thumnail_Img.SetNativeSize();
        // The roommate label is hidden only for the bathroom; the room handlers turn it on.
        roommate_text.gameObject.SetActive(false);
        // Only icon slots 0 to 6 get the bathroom set "icon_177_N". Slots 7 and up keep whatever
        // sprite the previous panel gave them.
        wallpaper_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_177_0");
        wallpaper_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_177_1");
        wallpaper_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_177_2");
        wallpaper_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_177_3");
        wallpaper_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_177_4");
        wallpaper_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_177_5");
        wallpaper_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_177_6");
        SetThum_furni_Img();
        // The bathroom hides the support image outright, while the room handlers call SetSupport
        // to fill it.
        GetComponent<Interior_Support>().SupportImg.gameObject.SetActive(false);
        // Logs only Skin_Toilet_21 and has no effect on the UI.
        DebugExtension.DebugLog("Skin_Toilet_21Skin_Toilet_21" + Skin_Toilet_21);
        // Lock pattern used for every slot below. A flag of 0 tints the icon gray and shows its
        // price object, and any other value, not just 1, restores white and hides the price. For
        // example, Skin_Toilet_20 = 0 gives a gray furniture_img[20] with Fun_Price_Obj_20
        // visible.
        if (Skin_Toilet_20 == 0) {
            furniture_img[20].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_20.SetActive(true);
        } else {
            furniture_img[20].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_20.SetActive(false);
        }
        // Furniture flag suffixes map straight to icon indices, so _21 controls furniture_img[21].
        if (Skin_Toilet_21 == 0) {
            furniture_img[21].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_21.SetActive(true);
        } else {
            furniture_img[21].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_21.SetActive(false);
        }
        if (Skin_Toilet_22 == 0) {
            furniture_img[22].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_22.SetActive(true);
        } else {
            furniture_img[22].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_22.SetActive(false);
        }
        if (Skin_Toilet_23 == 0) {
            furniture_img[23].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_23.SetActive(true);
        } else {
            furniture_img[23].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_23.SetActive(false);
        }
        // Wallpaper flags are offset by 15 from their icon index: _20 drives wallpaper_img[5] and
        // _28 drives wallpaper_img[13]. Slots 5 and 6 therefore receive both a new icon sprite
        // above and a lock tint here.
        if (Skin_Wallpaper_toilet_20 == 0) {
            wallpaper_img[5].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_20.SetActive(true);
        } else {
            wallpaper_img[5].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_20.SetActive(false);
        }
        if (Skin_Wallpaper_toilet_21 == 0) {
            wallpaper_img[6].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_21.SetActive(true);
        } else {
            wallpaper_img[6].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_21.SetActive(false);
        }
        if (Skin_Wallpaper_toilet_22 == 0) {
            wallpaper_img[7].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_22.SetActive(true);
        } else {
            wallpaper_img[7].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_22.SetActive(false);
        }
        // Slots 7 to 13 get only a tint from these checks, not a new sprite, so their pictures
        // come from elsewhere.
        if (Skin_Wallpaper_toilet_23 == 0) {
            wallpaper_img[8].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_23.SetActive(true);
        } else {
            wallpaper_img[8].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_23.SetActive(false);
        }
        if (Skin_Wallpaper_toilet_24 == 0) {
            wallpaper_img[9].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_24.SetActive(true);
        } else {
            wallpaper_img[9].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_24.SetActive(false);
        }
        if (Skin_Wallpaper_toilet_25 == 0) {
            wallpaper_img[10].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_25.SetActive(true);
        } else {
            wallpaper_img[10].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_25.SetActive(false);
        }
        if (Skin_Wallpaper_toilet_26 == 0) {
            wallpaper_img[11].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_26.SetActive(true);
        } else {
            wallpaper_img[11].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_26.SetActive(false);
        }
        if (Skin_Wallpaper_toilet_27 == 0) {
            wallpaper_img[12].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_27.SetActive(true);
        } else {
            wallpaper_img[12].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_27.SetActive(false);
        }
        // The last checked slot, wallpaper_img[13], means the wallpaper icon array needs at least
        // 14 entries, and furniture_img needs at least 24.
        if (Skin_Wallpaper_toilet_28 == 0) {
            wallpaper_img[13].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_28.SetActive(true);
        } else {
            wallpaper_img[13].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_28.SetActive(false);
        }
    }

    /// <summary>
    /// Resizes the thumbnail to the native size of its current sprite, without touching the sprite
    /// or the Animator. This is useful when the image changes after a room handler has already
    /// sized it.
    /// </summary>
    public void InvokeSetNavtive() {
        Thumnail_Img.SetNativeSize();
    }
    /// <summary>
    /// Opens the first room. It marks the indices in IDOLHOME.Room0_* and highlights room button 2,
    /// and otherwise matches btn_room2 line for line.
    /// </summary>
    public void btn_room1() {
        SelectDecoType = 2;
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SetFalse_WallPaperCheck();
        // IDOLHOME.Room0_Wall_N must index into wallpaper_img_check. The same bounds rule applies
        // to Room0_Fur_N below.
        wallpaper_img_check[IDOLHOME.Room0_Wall_N].SetActive(true);
        SetFalse_FurnCheck();
        furniture_img_check[IDOLHOME.Room0_Fur_N].SetActive(true);
        // Rooms show the roommate label, unlike the bathroom, and it is turned on before the
        // thumbnail and roommate setup run.
        roommate_text.gameObject.SetActive(true);
        window_other.SetActive(true);
        window_home.SetActive(false);
        thum_furni[0].SetActive(false);
        thum_furni[1].SetActive(false);
        thum_furni[2].SetActive(false);
        // Rooms share thumbnail slot 3, so switching between the two rooms leaves the same slot
        // visible.
        thum_furni[3].SetActive(true);
        btn_wallpaper();
        // Rooms call RoomMateWhite where the bathroom calls RoomMateGray.
        RoomMateWhite();
        // As with the bathroom, btn_wallpaper above ran before this value changed.
        NowSelectRoom = 2;
        // Same loop pattern as the bathroom, but button 2 keeps "_35", so room_btn needs at least
        // 3 entries.
        for (int k = 0; k < room_btn.Length; k++) {
            room_btn[k].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        // Both rooms share the room_13_wall controller and the "Home/room_" sprite prefix. The
        // only difference is which IDOLHOME wall index is read.
        if (IDOLHOME.Room0_Wall_N == 13) {
            Thumnail_Img.GetComponent<Animator>().enabled = true;
            Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        } else {
            Thumnail_Img.GetComponent<Animator>().enabled = false;
            // For example, Room0_Wall_N = 7 loads "Home/room_7".
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room0_Wall_N);
        }
        // A single resize after either branch covers both the animated and the static case.
        Thumnail_Img.SetNativeSize();
        // The roommate thumbnail is set after the wall thumbnail and its resize.
        SetRoomMateThumnail();
        // Both rooms use the "icon_176_N" set for slots 0 to 6, so both show the same wallpaper
        // icons.
        wallpaper_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_0");
        wallpaper_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_1");
        wallpaper_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_2");
        wallpaper_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_3");
        wallpaper_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_4");
        wallpaper_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_5");
        wallpaper_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_176_6");
        SetThum_furni_Img();
        // Room panels fill the support image through Interior_Support instead of hiding it.
        GetComponent<Interior_Support>().SetSupport();
        // Skin_Room_* flags are the same fields btn_room2 reads, so owning a room skin changes the
        // lock display in both rooms.
        if (Skin_Room_20 == 0) {
            furniture_img[20].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_20.SetActive(true);
        } else {
            furniture_img[20].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_20.SetActive(false);
        }
        if (Skin_Room_21 == 0) {
            furniture_img[21].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_21.SetActive(true);
        } else {
            furniture_img[21].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_21.SetActive(false);
        }
        if (Skin_Room_22 == 0) {
            furniture_img[22].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_22.SetActive(true);
        } else {
            furniture_img[22].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_22.SetActive(false);
        }
        if (Skin_Room_23 == 0) {
            furniture_img[23].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_23.SetActive(true);
        } else {
            furniture_img[23].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_23.SetActive(false);
        }
        // Same offset as the bathroom: Skin_Wallpaper_room_N tints wallpaper_img[N - 15] and
        // toggles Wallpaper_Price_Obj_N.
        if (Skin_Wallpaper_room_20 == 0) {
            wallpaper_img[5].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_20.SetActive(true);
        } else {
            wallpaper_img[5].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_20.SetActive(false);
        }
        if (Skin_Wallpaper_room_21 == 0) {
            wallpaper_img[6].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_21.SetActive(true);
        } else {
            wallpaper_img[6].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_21.SetActive(false);
        }
        if (Skin_Wallpaper_room_22 == 0) {
            wallpaper_img[7].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_22.SetActive(true);
        } else {
            wallpaper_img[7].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_22.SetActive(false);
        }
        if (Skin_Wallpaper_room_23 == 0) {
            wallpaper_img[8].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_23.SetActive(true);
        } else {
            wallpaper_img[8].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_23.SetActive(false);
        }
        if (Skin_Wallpaper_room_24 == 0) {
            wallpaper_img[9].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_24.SetActive(true);
        } else {
            wallpaper_img[9].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_24.SetActive(false);
        }
        if (Skin_Wallpaper_room_25 == 0) {
            wallpaper_img[10].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_25.SetActive(true);
        } else {
            wallpaper_img[10].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_25.SetActive(false);
        }
        if (Skin_Wallpaper_room_26 == 0) {
            wallpaper_img[11].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_26.SetActive(true);
        } else {
            wallpaper_img[11].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_26.SetActive(false);
        }
        if (Skin_Wallpaper_room_27 == 0) {
            wallpaper_img[12].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_27.SetActive(true);
        } else {
            wallpaper_img[12].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_27.SetActive(false);
        }
        // Last wallpaper slot for room 1; _28 maps to wallpaper_img[13].
        if (Skin_Wallpaper_room_28 == 0) {
            wallpaper_img[13].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_28.SetActive(true);
        } else {
            wallpaper_img[13].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_28.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the second room. It reads IDOLHOME.Room1_* for its marks and thumbnail and highlights
    /// room button 3, while sharing every lock flag and icon with btn_room2's sibling btn_room1.
    /// </summary>
    public void btn_room2() {
        SelectDecoType = 2;
        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SetFalse_WallPaperCheck();
        // IDOLHOME.Room1_Wall_N and Room1_Fur_N must be valid indices into their check arrays.
        wallpaper_img_check[IDOLHOME.Room1_Wall_N].SetActive(true);
        SetFalse_FurnCheck();
        furniture_img_check[IDOLHOME.Room1_Fur_N].SetActive(true);
        roommate_text.gameObject.SetActive(true);
        window_other.SetActive(true);
        window_home.SetActive(false);
        thum_furni[0].SetActive(false);
        thum_furni[1].SetActive(false);
        thum_furni[2].SetActive(false);
        thum_furni[3].SetActive(true);
        btn_wallpaper();
        RoomMateWhite();
        // NowSelectRoom 3 marks this room; the bathroom is 1 and the first room is 2.
        NowSelectRoom = 3;
        // Button 3 keeps "_35", so room_btn needs at least 4 entries here.
        for (int k = 0; k < room_btn.Length; k++) {
            room_btn[k].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        // For example, Room1_Wall_N = 13 plays the same room_13_wall animation the first room
        // uses, and any other value loads "Home/room_" plus that number.
        if (IDOLHOME.Room1_Wall_N == 13) {
            Thumnail_Img.GetComponent<Animator>().enabled = true;
            Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        } else {
            Thumnail_Img.GetComponent<Animator>().enabled = false;
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room1_Wall_N);
        }
        Thumnail_Img.SetNativeSize();
        // The roommate thumbnail is set only after the wall thumbnail is sized, the same order as
        // in btn_room1.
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
        // These are the same Skin_Room_* flags as in btn_room1, so this block always produces the
        // same gray and white pattern there.
        if (Skin_Room_20 == 0) {
            furniture_img[20].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_20.SetActive(true);
        } else {
            furniture_img[20].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_20.SetActive(false);
        }
        if (Skin_Room_21 == 0) {
            furniture_img[21].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_21.SetActive(true);
        } else {
            furniture_img[21].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_21.SetActive(false);
        }
        if (Skin_Room_22 == 0) {
            furniture_img[22].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_22.SetActive(true);
        } else {
            furniture_img[22].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_22.SetActive(false);
        }
        if (Skin_Room_23 == 0) {
            furniture_img[23].GetComponent<Image>().color = Color.gray;
            Fun_Price_Obj_23.SetActive(true);
        } else {
            furniture_img[23].GetComponent<Image>().color = Color.white;
            Fun_Price_Obj_23.SetActive(false);
        }
        // Wallpaper locks again use the offset of 15, so Skin_Wallpaper_room_20 controls slot 5.
        if (Skin_Wallpaper_room_20 == 0) {
            wallpaper_img[5].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_20.SetActive(true);
        } else {
            wallpaper_img[5].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_20.SetActive(false);
        }
        if (Skin_Wallpaper_room_21 == 0) {
            wallpaper_img[6].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_21.SetActive(true);
        } else {
            wallpaper_img[6].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_21.SetActive(false);
        }
        if (Skin_Wallpaper_room_22 == 0) {
            wallpaper_img[7].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_22.SetActive(true);
        } else {
            wallpaper_img[7].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_22.SetActive(false);
        }
        if (Skin_Wallpaper_room_23 == 0) {
            wallpaper_img[8].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_23.SetActive(true);
        } else {
            wallpaper_img[8].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_23.SetActive(false);
        }
        if (Skin_Wallpaper_room_24 == 0) {
            wallpaper_img[9].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_24.SetActive(true);
        } else {
            wallpaper_img[9].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_24.SetActive(false);
        }
        if (Skin_Wallpaper_room_25 == 0) {
            wallpaper_img[10].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_25.SetActive(true);
        } else {
            wallpaper_img[10].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_25.SetActive(false);
        }
        if (Skin_Wallpaper_room_26 == 0) {
            wallpaper_img[11].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_26.SetActive(true);
        } else {
            wallpaper_img[11].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_26.SetActive(false);
        }
        if (Skin_Wallpaper_room_27 == 0) {
            wallpaper_img[12].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_27.SetActive(true);
        } else {
            wallpaper_img[12].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_27.SetActive(false);
        }
        // Final slot: flag _28 drives wallpaper_img[13] and Wallpaper_Price_Obj_28, and the
        // handler ends with no further state change.
        if (Skin_Wallpaper_room_28 == 0) {
            wallpaper_img[13].GetComponent<Image>().color = Color.gray;
            Wallpaper_Price_Obj_28.SetActive(true);
        } else {
            wallpaper_img[13].GetComponent<Image>().color = Color.white;
            Wallpaper_Price_Obj_28.SetActive(false);
        }
    }
}
