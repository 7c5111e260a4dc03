/*
 * Sells and applies home skins, wallpapers and furniture 23 for the current idol group. The button
 * handlers play a click sound and read a purchase flag. An unbought item shows the buy buttons and
 * records the selection in NowSelectFurniture or SelectedSkinN. A bought item is applied at once:
 * PlayerPrefs keys ending in IdolGroup.NowGroup_N are written, the check marks are updated, and
 * the scene is refreshed. Btn_SkinBuy reads SelectDecoType and the recorded selection, sets the
 * static fields on BuyOrNot_controll, and then calls InstantBuyOrNot to open the confirmation
 * popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

///<summary>
/// 2021.03.11 Interior - 판매 추가
///</summary>
public partial class Interior : MonoBehaviour
{

    /// <summary>
    /// Handles furniture 23 for the room in NowSelectRoom, which can be 0 to 6. Any other value
    /// only plays the click sound. When the room's Skin_*_23 flag is 0, the buy button is shown and
    /// 23 is recorded for the preview and for Btn_SkinBuy. Otherwise the item is applied: its price
    /// tag is hidden, its icon is reset to white, and the room's furniture key and select flag are
    /// saved for the current group.
    /// </summary>
    public void btn_Fur_23()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (NowSelectRoom == 0)
        {
            // The living room branch sets both the Kitchen_Fur_N and TV_Fur_N keys to 23, so one
            // purchase fills two slots, and it sets Fur_living_Select to 1.
            if (Skin_Living_23 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 23;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[23].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_23.SetActive(false);
                PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 23);
                PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 23);
                PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
                // SetFalse_FurnCheck runs before check mark 23 is turned on, so that call cannot
                // switch 23's mark back off.
                SetFalse_FurnCheck();
                furniture_img_check[23].SetActive(true);
                // btn_ApplyInterior runs last, after every PlayerPrefs key for this group has been
                // written.
                btn_ApplyInterior();
            }

        }
        if (NowSelectRoom == 1)
        {
            if (Skin_Toilet_23 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 23;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[23].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_23.SetActive(false);
                PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 23);
                PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[23].SetActive(true);
                btn_ApplyInterior();
            }
        }
        // Rooms 2 to 6 all test the same Skin_Room_23 flag and differ only in the key names. The
        // key number is NowSelectRoom minus 2, so room 5 writes Room3_Fur_N and Fur_Room3_Select.
        if (NowSelectRoom == 2)
        {
            if (Skin_Room_23 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 23;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[23].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_23.SetActive(false);
                PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 23);
                PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[23].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 3)
        {
            if (Skin_Room_23 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 23;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[23].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_23.SetActive(false);
                PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 23);
                PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[23].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 4)
        {
            if (Skin_Room_23 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 23;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[23].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_23.SetActive(false);
                PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 23);
                PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[23].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 5)
        {
            if (Skin_Room_23 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 23;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[23].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_23.SetActive(false);
                PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 23);
                PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[23].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 6)
        {
            if (Skin_Room_23 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 23;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[23].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_23.SetActive(false);
                PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 23);
                PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[23].SetActive(true);
                btn_ApplyInterior();
            }
        }
    }
    /// <summary>
    /// Loads preview sprites from Resources, with the path built from NowSelectFurniture, so that
    /// value must be set first. For furniture 23 in rooms 2 to 6, thum_furni[3] gets
    /// "Home/furniture/room_23". If no asset exists at that path, Resources.Load returns null and
    /// the image is left without a sprite.
    /// </summary>
    public void SetThum_furni_ImgTEST()
    {
        // The living room fills three slots: slot 0 with the living sprite, and slots 1 and 2 with
        // the kitchen sprite.
        if (NowSelectRoom == 0)
        {
            thum_furni[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_" + NowSelectFurniture);
            thum_furni[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_" + NowSelectFurniture);
            thum_furni[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_" + NowSelectFurniture);
        }

        // The bathroom reuses slot 2, which is the same slot the living room branch fills with the
        // kitchen sprite.
        if (NowSelectRoom == 1)
        {
            thum_furni[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_" + NowSelectFurniture);
        }
        if (NowSelectRoom == 2)
        {
            thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + NowSelectFurniture);
        }
        if (NowSelectRoom == 3)
        {
            thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + NowSelectFurniture);
        }
        if (NowSelectRoom == 4)
        {
            thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + NowSelectFurniture);
        }
        if (NowSelectRoom == 5)
        {
            thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + NowSelectFurniture);
        }
        if (NowSelectRoom == 6)
        {
            thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + NowSelectFurniture);
        }
    }

    /// <summary>
    /// Switches back to the level-based default background. The theme index HOME_N comes from
    /// home_lv in bands of 25: below 25 gives 0, 25 to 49 gives 1, 50 to 74 gives 2, 75 to 99 gives
    /// 3, and 100 or more gives 4. For example, home_lv 60 gives HOME_N 2 and loads "Home/home_2".
    /// </summary>
    public void btn_Skin_basic()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        //홈테마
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
        // The theme is stored per group, so each idol group keeps its own background choice.
        PlayerPrefs.SetInt("HOME_N" + IdolGroup.NowGroup_N, HOME_N);
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_" + HOME_N);
        // These two clones are spawned only by btn_Skin_23. Removing them keeps skin 23's overlays
        // off the default background. GameObject.Find only returns active objects, so an inactive
        // clone would survive.
        if (GameObject.Find("home_8_tree_prefs(Clone)"))
        {
            Destroy(GameObject.Find("home_8_tree_prefs(Clone)"));
        }
        if (GameObject.Find("home_8_lessle(Clone)"))
        {
            Destroy(GameObject.Find("home_8_lessle(Clone)"));
        }
        // Check mark 0 belongs to the basic skin. Marks 1 to 4 belong to skins 20 to 23.
        check_skinImg[0].SetActive(true);
        check_skinImg[1].SetActive(false);
        check_skinImg[2].SetActive(false);
        check_skinImg[3].SetActive(false);
        check_skinImg[4].SetActive(false);

        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        // IDOLHOME is refreshed only if its clone is in the scene, so this handler also works when
        // that object is absent.
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetIDOLHOME();
        }
    }

    //판매 추가
    #region
    public static List<int> Room0_RM_N = new List<int>();
    /// <summary>
    /// These static lists belong to the class, not to an instance. Every Interior instance shares
    /// them, and they keep their contents across scene loads for as long as the app runs.
    /// </summary>
    public static List<int> Room1_RM_N = new List<int>();
    public static List<int> Room2_RM_N = new List<int>();
    public static List<int> Room3_RM_N = new List<int>();
    public static List<int> Room4_RM_N = new List<int>();
    #endregion

        /// <summary>
        /// 2021.04.02 스킨 123
        /// </summary>
    #region
    public void Btn_SkinBuy()
    {
        // Fills in the BuyOrNot_controll fields that describe the item for the popup, then opens
        // it. SelectDecoType picks the category: 1 is skins, 2 is wallpapers, 3 is furniture. A
        // selection that matches no case leaves the fields as they were last set, and the popup
        // still opens.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        #region
        //스킨
        if (SelectDecoType == 1)
        {
            // Skins 20, 21, 22 and 23 map to BuyOrNot_N 9, 10, 21 and 23. All four use MonOrGem_i
            // 3 and set both amounts, 20000 for BothAmount_alone and 10000 for BothAmount_idol.
            if (SelectedSkinN == 20)
            {
                BuyOrNot_controll.BuyOrNot_N = 9;
                BuyOrNot_controll.MonOrGem_i = 3;
                BuyOrNot_controll.BothAmount_alone = 20000;
                BuyOrNot_controll.BothAmount_idol = 10000;
            }

            if (SelectedSkinN == 21)
            {
                BuyOrNot_controll.BuyOrNot_N = 10;
                BuyOrNot_controll.MonOrGem_i = 3;
                BuyOrNot_controll.BothAmount_alone = 20000;
                BuyOrNot_controll.BothAmount_idol = 10000;
            }

            if (SelectedSkinN == 22)
            {
                BuyOrNot_controll.BuyOrNot_N = 21;
                BuyOrNot_controll.MonOrGem_i = 3;
                BuyOrNot_controll.BothAmount_alone = 20000;
                BuyOrNot_controll.BothAmount_idol = 10000;
            }

            if (SelectedSkinN == 23)
            {
                BuyOrNot_controll.BuyOrNot_N = 23;
                BuyOrNot_controll.MonOrGem_i = 3;
                BuyOrNot_controll.BothAmount_alone = 20000;
                BuyOrNot_controll.BothAmount_idol = 10000;
            }
        }

        //벽지
        if (SelectDecoType == 2)
        {
            // Wallpapers 5 to 12 map to BuyOrNot_N 13 to 20 (wallpaper number plus 8), and
            // wallpaper 13 maps to 25. Wallpapers 5, 6, 12 and 13 use MonOrGem_i 1 with 5000.
            // Wallpapers 7 to 11 use MonOrGem_i 2 with 1000. Only Amount_alone is set here.
            if (NowSelectWallpaper == 5)
            {
                BuyOrNot_controll.BuyOrNot_N = 13;
                BuyOrNot_controll.MonOrGem_i = 1;
                BuyOrNot_controll.Amount_alone = 5000;
            }
            if (NowSelectWallpaper == 6)
            {
                BuyOrNot_controll.BuyOrNot_N = 14;
                BuyOrNot_controll.MonOrGem_i = 1;
                BuyOrNot_controll.Amount_alone = 5000;
            }
            if (NowSelectWallpaper == 7)
            {
                BuyOrNot_controll.BuyOrNot_N = 15;
                BuyOrNot_controll.MonOrGem_i = 2;
                BuyOrNot_controll.Amount_alone = 1000;
            }
            if (NowSelectWallpaper == 8)
            {
                BuyOrNot_controll.BuyOrNot_N = 16;
                BuyOrNot_controll.MonOrGem_i = 2;
                BuyOrNot_controll.Amount_alone = 1000;
            }
            if (NowSelectWallpaper == 9)
            {
                BuyOrNot_controll.BuyOrNot_N = 17;
                BuyOrNot_controll.MonOrGem_i = 2;
                BuyOrNot_controll.Amount_alone = 1000;
            }
            if (NowSelectWallpaper == 10)
            {
                BuyOrNot_controll.BuyOrNot_N = 18;
                BuyOrNot_controll.MonOrGem_i = 2;
                BuyOrNot_controll.Amount_alone = 1000;
            }
            if (NowSelectWallpaper == 11)
            {
                BuyOrNot_controll.BuyOrNot_N = 19;
                BuyOrNot_controll.MonOrGem_i = 2;
                BuyOrNot_controll.Amount_alone = 1000;
            }
            if (NowSelectWallpaper == 12)
            {
                BuyOrNot_controll.BuyOrNot_N = 20;
                BuyOrNot_controll.MonOrGem_i = 1;
                BuyOrNot_controll.Amount_alone = 5000;
            }
            if (NowSelectWallpaper == 13)
            {
                BuyOrNot_controll.BuyOrNot_N = 25;
                BuyOrNot_controll.MonOrGem_i = 1;
                BuyOrNot_controll.Amount_alone = 5000;
            }
        }
        //가구
        if (SelectDecoType == 3)
        {
            // Furniture 20, 21, 22 and 23 map to BuyOrNot_N 11, 12, 22 and 24. All four use
            // MonOrGem_i 1 and Amount_alone 5000.
            if (NowSelectFurniture == 20)
            {
                BuyOrNot_controll.BuyOrNot_N = 11;
                BuyOrNot_controll.MonOrGem_i = 1;
                BuyOrNot_controll.Amount_alone = 5000;
            }
            if (NowSelectFurniture == 21)
            {
                BuyOrNot_controll.BuyOrNot_N = 12;
                BuyOrNot_controll.MonOrGem_i = 1;
                BuyOrNot_controll.Amount_alone = 5000;
            }
            if (NowSelectFurniture == 22)
            {
                BuyOrNot_controll.BuyOrNot_N = 22;
                BuyOrNot_controll.MonOrGem_i = 1;
                BuyOrNot_controll.Amount_alone = 5000;
            }
            if (NowSelectFurniture == 23)
            {
                BuyOrNot_controll.BuyOrNot_N = 24;
                BuyOrNot_controll.MonOrGem_i = 1;
                BuyOrNot_controll.Amount_alone = 5000;
            }
        }

        // The popup is created after the static fields are set, so it sees the current item's
        // values when it starts.
        InstantBuyOrNot();
        #endregion
    }

    /// <summary>
    /// Previews skin 20 and records it in SelectedSkinN for Btn_SkinBuy. The purchase flag is read
    /// from the BoughtSkin_20 key, which has no group suffix. Skin 23's overlay clones are removed
    /// first. An unbought skin shows both the normal and the in-app buy buttons. A bought skin is
    /// applied through SetSkin_20.
    /// </summary>
    public void btn_Skin_20()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SelectedSkinN = 20;
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_5");
        BoughtSkin_20 = PlayerPrefs.GetInt("BoughtSkin_20", 0);
        if(GameObject.Find("home_8_tree_prefs(Clone)"))
        {
            Destroy(GameObject.Find("home_8_tree_prefs(Clone)"));
        }
        if(GameObject.Find("home_8_lessle(Clone)"))
        {
            Destroy(GameObject.Find("home_8_lessle(Clone)"));
        }
        if (BoughtSkin_20 == 0)
        {
            Btn_Buy.SetActive(true);
            Btn_Buy_inapp.SetActive(true);
        }
        else
        {
            SetSkin_20();
        }
    }
    /// <summary>
    /// Applies skin 20 and marks it bought. Across skins 20 to 23, skin N stores HOME_N as N minus
    /// 15, turns on check mark N minus 19 and hides PriceObj[N minus 20]. For example, skin 22
    /// gives HOME_N 7, check mark 3 and PriceObj[2].
    /// </summary>
    public void SetSkin_20()
    {
        PlayerPrefs.SetInt("HOME_N" + IdolGroup.NowGroup_N, 5);
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_5");
        check_skinImg[0].SetActive(false);
        check_skinImg[1].SetActive(true);
        check_skinImg[2].SetActive(false);
        check_skinImg[3].SetActive(false);
        check_skinImg[4].SetActive(false);

        PriceObj[0].SetActive(false);
        Btn_Skin_20.color = Color.white;
        // The bought flag has no group suffix, so a purchase counts for every group. HOME_N above
        // is still saved for the current group only.
        PlayerPrefs.SetInt("BoughtSkin_20", 1);

        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetIDOLHOME();
        }
    }

    /// <summary>
    /// Same flow as btn_Skin_20 for skin 21, with background home_6 and the BoughtSkin_21 key.
    /// </summary>
    public void btn_Skin_21()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SelectedSkinN = 21;
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_6");
        BoughtSkin_21 = PlayerPrefs.GetInt("BoughtSkin_21", 0);
        if (GameObject.Find("home_8_tree_prefs(Clone)"))
        {
            Destroy(GameObject.Find("home_8_tree_prefs(Clone)"));
        }
        if (GameObject.Find("home_8_lessle(Clone)"))
        {
            Destroy(GameObject.Find("home_8_lessle(Clone)"));
        }
        if (BoughtSkin_21 == 0)
        {
            Btn_Buy.SetActive(true);
            Btn_Buy_inapp.SetActive(true);
        }
        else
        {
            SetSkin_21();
        }
    }
    /// <summary>
    /// Applies skin 21: HOME_N 6, check mark 2 and PriceObj[1], then marks it bought.
    /// </summary>
    public void SetSkin_21()
    {
        PlayerPrefs.SetInt("HOME_N" + IdolGroup.NowGroup_N, 6);
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_6");
        check_skinImg[0].SetActive(false);
        check_skinImg[1].SetActive(false);
        check_skinImg[2].SetActive(true);
        check_skinImg[3].SetActive(false);
        check_skinImg[4].SetActive(false);

        PriceObj[1].SetActive(false);
        Btn_Skin_21.color = Color.white;
        PlayerPrefs.SetInt("BoughtSkin_21", 1);

        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetIDOLHOME();
        }
    }

    /// <summary>
    /// Same flow as btn_Skin_20 for skin 22, with background home_7 and the BoughtSkin_22 key.
    /// </summary>
    public void btn_Skin_22()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SelectedSkinN = 22;
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_7");
        BoughtSkin_22 = PlayerPrefs.GetInt("BoughtSkin_22", 0);
        if (GameObject.Find("home_8_tree_prefs(Clone)"))
        {
            Destroy(GameObject.Find("home_8_tree_prefs(Clone)"));
        }
        if (GameObject.Find("home_8_lessle(Clone)"))
        {
            Destroy(GameObject.Find("home_8_lessle(Clone)"));
        }
        if (BoughtSkin_22 == 0)
        {
            Btn_Buy.SetActive(true);
            Btn_Buy_inapp.SetActive(true);
        }
        else
        {
            SetSkin_22();
        }
    }
    /// <summary>
    /// Applies skin 22: HOME_N 7, check mark 3 and PriceObj[2], then marks it bought.
    /// </summary>
    public void SetSkin_22()
    {
        PlayerPrefs.SetInt("HOME_N" + IdolGroup.NowGroup_N, 7);
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_7");
        check_skinImg[0].SetActive(false);
        check_skinImg[1].SetActive(false);
        check_skinImg[2].SetActive(false);
        check_skinImg[3].SetActive(true);
        check_skinImg[4].SetActive(false);

        PriceObj[2].SetActive(false);
        Btn_Skin_22.color = Color.white;
        PlayerPrefs.SetInt("BoughtSkin_22", 1);

        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetIDOLHOME();
        }
    }

    /// <summary>
    /// Previews skin 23. Unlike the other skins, it adds two overlay prefabs under Skin_BackImg,
    /// and they stay during the preview even if the skin is not bought. The Find checks stop
    /// repeated taps from stacking copies, because Instantiate names each copy with a "(Clone)"
    /// suffix. The other skin buttons and btn_Skin_basic look for those names to remove the
    /// overlays.
    /// </summary>
    public void btn_Skin_23()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SelectedSkinN = 23;
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_8");
        BoughtSkin_23 = PlayerPrefs.GetInt("BoughtSkin_23", 0);
        if(!GameObject.Find("home_8_tree_prefs(Clone)"))
        {
             // The prefab asset is loaded once as a reference for its transform values and once
             // more for Instantiate.
             GameObject home_8_tree_prefs_R = (GameObject)Resources.Load("Home/home_8_tree_prefs");
            GameObject home_8_tree_prefs_I = (GameObject)Instantiate(Resources.Load("Home/home_8_tree_prefs"));
            // SetParent with one argument keeps the clone's world transform, so the prefab's local
            // position and scale are copied afterwards to place it relative to the new parent.
            home_8_tree_prefs_I.transform.SetParent(GameObject.Find("Skin_BackImg").transform);
            home_8_tree_prefs_I.transform.localPosition = home_8_tree_prefs_R.transform.localPosition;
            home_8_tree_prefs_I.transform.localScale = home_8_tree_prefs_R.transform.localScale;
        }
        if (!GameObject.Find("home_8_lessle(Clone)"))
        {
            GameObject home_8_lessle_R = (GameObject)Resources.Load("Home/home_8_lessle");
            GameObject home_8_lessle_I = (GameObject)Instantiate(Resources.Load("Home/home_8_lessle"));
            home_8_lessle_I.transform.SetParent(GameObject.Find("Skin_BackImg").transform);
            home_8_lessle_I.transform.localPosition = home_8_lessle_R.transform.localPosition;
            home_8_lessle_I.transform.localScale = home_8_lessle_R.transform.localScale;
        }
        if (BoughtSkin_23 == 0)
        {
            Btn_Buy.SetActive(true);
            Btn_Buy_inapp.SetActive(true);
        }
        else
        {
            SetSkin_23();
        }
    }
    /// <summary>
    /// Applies skin 23: HOME_N 8, check mark 4 and PriceObj[3], then marks it bought. The overlays
    /// added by btn_Skin_23 are left in place.
    /// </summary>
    public void SetSkin_23()
    {
        PlayerPrefs.SetInt("HOME_N" + IdolGroup.NowGroup_N, 8);
        Skin_BackImg.sprite = Resources.Load<Sprite>("Home/home_8");
        check_skinImg[0].SetActive(false);
        check_skinImg[1].SetActive(false);
        check_skinImg[2].SetActive(false);
        check_skinImg[3].SetActive(false);
        check_skinImg[4].SetActive(true);

        PriceObj[3].SetActive(false);
        Btn_Skin_23.color = Color.white;
        PlayerPrefs.SetInt("BoughtSkin_23", 1);

        Btn_Buy.SetActive(false);
        Btn_Buy_inapp.SetActive(false);

        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetIDOLHOME();
        }
    }

    /// <summary>
    /// Creates a new BUYORNOT popup under Main_panel and copies the prefab's local position and
    /// scale, because SetParent keeps the world transform. Each call makes a fresh instance and
    /// overwrites the BuyOrNot reference. Btn_SkinBuy must set the BuyOrNot_controll fields before
    /// calling this.
    /// </summary>
    public void InstantBuyOrNot()
    {
        BuyOrNot_r = (GameObject)Resources.Load("Prefab/BUYORNOT");
        BuyOrNot = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
        BuyOrNot.transform.SetParent(GameObject.Find("Main_panel").transform);
        BuyOrNot.transform.localPosition = BuyOrNot_r.transform.localPosition;
        BuyOrNot.transform.localScale = BuyOrNot_r.transform.localScale;
    }

    #endregion
}
