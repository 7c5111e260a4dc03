/*
 * Rebuilds the home interior for the group in IdolGroup.NowGroup_N by reading that group's saved
 * wall numbers, furniture-override flags and support names from PlayerPrefs into fields, then
 * putting sprites or animator controllers from Resources onto the UI images. The steps run in a
 * fixed order: walls, vehicle sprite, support pictures, furniture chosen by level band, then
 * explicit furniture choices that overwrite those bands, and last the vehicle position for HOME_N.
 * The level fields, the *_Fur_N fields, TV_Fur_N, Kitchen_Fur_N and HOME_N are read but not set
 * here, so they must hold current values before the call. The method can be run again, because
 * each image is reassigned and the one spawned kitchen object is checked for before it is created.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public partial class IDOLHOME : MonoBehaviour
{
    /// <summary>
    /// Sets up the whole interior in one pass, with no return value; the result is left in the
    /// scene's Image, Animator and GameObject states. Later steps overwrite earlier ones on the
    /// same image, so when an explicit furniture choice exists it wins over the level-based
    /// default.
    /// </summary>
    public void SetInterior()
    {
        // Each key has the current group number appended, so every group keeps its own interior;
        // for group 2 this reads "Living_Wall_N2". A missing key gives 0, the first wall design.
        Living_Wall_N = PlayerPrefs.GetInt("Living_Wall_N" + IdolGroup.NowGroup_N, 0);
        Toilet_Wall_N = PlayerPrefs.GetInt("Toilet_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room0_Wall_N = PlayerPrefs.GetInt("Room0_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room1_Wall_N = PlayerPrefs.GetInt("Room1_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room2_Wall_N = PlayerPrefs.GetInt("Room2_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room3_Wall_N = PlayerPrefs.GetInt("Room3_Wall_N" + IdolGroup.NowGroup_N, 0);
        Room4_Wall_N = PlayerPrefs.GetInt("Room4_Wall_N" + IdolGroup.NowGroup_N, 0);

        // These flags decide, per area, whether the furniture level band below is overwritten by a
        // saved furniture number; only the value 1 overwrites, and the default 0 keeps the band
        // sprite.
        Fur_living_Select = PlayerPrefs.GetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Toilet_Select = PlayerPrefs.GetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room0_Select = PlayerPrefs.GetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room1_Select = PlayerPrefs.GetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room2_Select = PlayerPrefs.GetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room3_Select = PlayerPrefs.GetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 0);
        Fur_Room4_Select = PlayerPrefs.GetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 0);

        //Wall 지정 0~13
        //Living_Wall_N
        if (Living_Wall_N == 13)
        {
            // Wall number 13 is the only animated design, so instead of a static sprite the
            // image's Animator is turned on and given a controller. The comment above gives the
            // wall range as 0 to 13.
            living_Img.GetComponent<Animator>().enabled = true;
            living_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/living_13_1_anim");
        }
        else
        {
            // The Animator is turned off before the static sprite is set, so that a controller
            // left by an earlier value-13 call cannot keep driving this image.
            living_Img.GetComponent<Animator>().enabled = false;
            // Living walls use a "_1" suffix, so Living_Wall_N 4 loads "Home/living_4_1"; if no
            // asset has that path, Resources.Load gives null and the image is left without a
            // sprite.
            living_Img.sprite = Resources.Load<Sprite>("Home/living_" + Living_Wall_N + "_1");
        }
        //Toilet_Wall_N
        if (Toilet_Wall_N == 13)
        {
            // The toilet has its own animated controller for wall 13, separate from the one the
            // rooms share.
            Toilet_Img.GetComponent<Animator>().enabled = true;
            Toilet_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/toilet_13_wall");
        }
        else
        {
            Toilet_Img.GetComponent<Animator>().enabled = false;
            // Toilet wall sprites have no suffix, so Toilet_Wall_N 6 loads "Home/toilet_6".
            Toilet_Img.sprite = Resources.Load<Sprite>("Home/toilet_" + Toilet_Wall_N);
        }
        //Room0_Wall_N
        if (Room0_Wall_N == 13)
        {
            // All five rooms load the same "Home/room_13_wall" controller and the same
            // "Home/room_" sprite set; they differ only in which saved wall number they read.
            Room0_Img.GetComponent<Animator>().enabled = true;
            Room0_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        }
        else
        {
            Room0_Img.GetComponent<Animator>().enabled = false;
            // For example, Room0_Wall_N 5 loads "Home/room_5"; 13 never reaches this branch.
            Room0_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room0_Wall_N);
        }
        //Room1_Wall_N
        if (Room1_Wall_N == 13)
        {
            Room1_Img.GetComponent<Animator>().enabled = true;
            Room1_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        }
        else
        {
            Room1_Img.GetComponent<Animator>().enabled = false;
            Room1_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room1_Wall_N);
        }
        //Room2_Wall_N
        if (Room2_Wall_N == 13)
        {
            Room2_Img.GetComponent<Animator>().enabled = true;
            Room2_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        }
        else
        {
            Room2_Img.GetComponent<Animator>().enabled = false;
            Room2_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room2_Wall_N);
        }
        //Room3_Wall_N
        if (Room3_Wall_N == 13)
        {
            Room3_Img.GetComponent<Animator>().enabled = true;
            Room3_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        }
        else
        {
            Room3_Img.GetComponent<Animator>().enabled = false;
            Room3_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room3_Wall_N);
        }
        //Room4_Wall_N
        if (Room4_Wall_N == 13)
        {
            Room4_Img.GetComponent<Animator>().enabled = true;
            Room4_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
        }
        else
        {
            Room4_Img.GetComponent<Animator>().enabled = false;
            Room4_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room4_Wall_N);
        }

        // The vehicle sprite is picked by office_controll.Ven_N, for example Ven_N 2 loads
        // "Ven/vancar_2".
        ven_Img.sprite = Resources.Load<Sprite>("Ven/vancar_" + office_controll.Ven_N);
        // SetNativeSize has to come after the sprite is set, because it sizes the RectTransform to
        // the pixel size of the sprite now on the image.
        ven_Img.SetNativeSize();

        // Each room's support name is saved per group as a string, and a missing key gives an
        // empty string, which means nobody is assigned to that room.
        Room0_Sup = PlayerPrefs.GetString("Room0_Sup" + IdolGroup.NowGroup_N, string.Empty);
        Room1_Sup = PlayerPrefs.GetString("Room1_Sup" + IdolGroup.NowGroup_N, string.Empty);
        Room2_Sup = PlayerPrefs.GetString("Room2_Sup" + IdolGroup.NowGroup_N, string.Empty);
        Room3_Sup = PlayerPrefs.GetString("Room3_Sup" + IdolGroup.NowGroup_N, string.Empty);
        Room4_Sup = PlayerPrefs.GetString("Room4_Sup" + IdolGroup.NowGroup_N, string.Empty);

        // An empty name shows the transparent sprite, so an unassigned room shows nothing instead
        // of keeping a picture from an earlier call.
        if (Room0_Sup.Length < 1)
        {
            Room0_Sup_Img.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        else
        {
            // The saved string is used directly as the asset name under "support/", so the name
            // stored under key "Room0_Sup" plus the group number must match a sprite in that
            // folder exactly.
            Room0_Sup_Img.sprite = Resources.Load<Sprite>("support/" + Room0_Sup);
        }

        // This block and the three after it repeat the Room0 rule for rooms 1 to 4, each reading
        // its own saved name.
        if (Room1_Sup.Length < 1)
        {
            Room1_Sup_Img.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        else
        {
            Room1_Sup_Img.sprite = Resources.Load<Sprite>("support/" + Room1_Sup);
        }

        if (Room2_Sup.Length < 1)
        {
            Room2_Sup_Img.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        else
        {
            Room2_Sup_Img.sprite = Resources.Load<Sprite>("support/" + Room2_Sup);
        }

        if (Room3_Sup.Length < 1)
        {
            Room3_Sup_Img.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        else
        {
            Room3_Sup_Img.sprite = Resources.Load<Sprite>("support/" + Room3_Sup);
        }

        if (Room4_Sup.Length < 1)
        {
            Room4_Sup_Img.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        else
        {
            Room4_Sup_Img.sprite = Resources.Load<Sprite>("support/" + Room4_Sup);
        }

        //리빙룸 가구 지정
        if (living_lv < 5) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_0"); }
        // Living furniture follows living_lv in bands of five levels: this line and the < 5 test
        // above it give liv_0 for levels below 5, and the band index is level divided by 5, so
        // living_lv 37 falls in 35 to 39 and loads liv_7. Negative levels take the first band.
        if (living_lv >= 5 && living_lv < 10) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_1"); }
        if (living_lv >= 10 && living_lv < 15) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_2"); }
        if (living_lv >= 15 && living_lv < 20) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_3"); }
        if (living_lv >= 20 && living_lv < 25) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_4"); }
        if (living_lv >= 25 && living_lv < 30) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_5"); }
        if (living_lv >= 30 && living_lv < 35) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_6"); }
        if (living_lv >= 35 && living_lv < 40) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_7"); }
        if (living_lv >= 40 && living_lv < 45) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_8"); }
        if (living_lv >= 45 && living_lv < 50) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_9"); }
        if (living_lv >= 50 && living_lv < 55) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_10"); }
        if (living_lv >= 55 && living_lv < 60) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_11"); }
        if (living_lv >= 60 && living_lv < 65) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_12"); }
        if (living_lv >= 65 && living_lv < 70) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_13"); }
        if (living_lv >= 70 && living_lv < 75) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_14"); }
        if (living_lv >= 75 && living_lv < 80) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_15"); }
        if (living_lv >= 80 && living_lv < 85) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_16"); }
        if (living_lv >= 85 && living_lv < 90) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_17"); }
        if (living_lv >= 90 && living_lv < 95) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_18"); }
        // The last band is 95 to 100 inclusive, so 100 still loads liv_19; any level above 100
        // matches no band, and the image keeps whatever sprite it already had.
        if (living_lv >= 95 && living_lv <= 100) { Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_19"); }

        //키친 가구
        if (kitchen_lv < 5) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_0_1"); }
        // Kitchen furniture uses the same five-level bands, but its file names end in "_1":
        // kitchen_lv 12 falls in 10 to 14 and loads "Home/furniture/ki_2_1".
        if (kitchen_lv >= 5 && kitchen_lv < 10) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_1_1"); }
        if (kitchen_lv >= 10 && kitchen_lv < 15) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_2_1"); }
        if (kitchen_lv >= 15 && kitchen_lv < 20) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_3_1"); }
        if (kitchen_lv >= 20 && kitchen_lv < 25) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_4_1"); }
        if (kitchen_lv >= 25 && kitchen_lv < 30) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_5_1"); }
        if (kitchen_lv >= 30 && kitchen_lv < 35) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_6_1"); }
        if (kitchen_lv >= 35 && kitchen_lv < 40) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_7_1"); }
        if (kitchen_lv >= 40 && kitchen_lv < 45) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_8_1"); }
        if (kitchen_lv >= 45 && kitchen_lv < 50) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_9_1"); }
        if (kitchen_lv >= 50 && kitchen_lv < 55) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_10_1"); }
        if (kitchen_lv >= 55 && kitchen_lv < 60) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_11_1"); }
        if (kitchen_lv >= 60 && kitchen_lv < 65) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_12_1"); }
        if (kitchen_lv >= 65 && kitchen_lv < 70) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_13_1"); }
        if (kitchen_lv >= 70 && kitchen_lv < 75) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_14_1"); }
        if (kitchen_lv >= 75 && kitchen_lv < 80) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_15_1"); }
        if (kitchen_lv >= 80 && kitchen_lv < 85) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_16_1"); }
        if (kitchen_lv >= 85 && kitchen_lv < 90) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_17_1"); }
        if (kitchen_lv >= 90 && kitchen_lv < 95) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_18_1"); }
        if (kitchen_lv >= 95 && kitchen_lv <= 100) { Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_19_1"); }

        //화장실 가구
        if (bathroom_lv < 5) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_0"); }
        // Bathroom furniture uses the same five-level bands on bathroom_lv, so level 50 loads
        // bath_10; like the others, a level above 100 leaves the sprite unchanged.
        if (bathroom_lv >= 5 && bathroom_lv < 10) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_1"); }
        if (bathroom_lv >= 10 && bathroom_lv < 15) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_2"); }
        if (bathroom_lv >= 15 && bathroom_lv < 20) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_3"); }
        if (bathroom_lv >= 20 && bathroom_lv < 25) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_4"); }
        if (bathroom_lv >= 25 && bathroom_lv < 30) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_5"); }
        if (bathroom_lv >= 30 && bathroom_lv < 35) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_6"); }
        if (bathroom_lv >= 35 && bathroom_lv < 40) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_7"); }
        if (bathroom_lv >= 40 && bathroom_lv < 45) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_8"); }
        if (bathroom_lv >= 45 && bathroom_lv < 50) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_9"); }
        if (bathroom_lv >= 50 && bathroom_lv < 55) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_10"); }
        if (bathroom_lv >= 55 && bathroom_lv < 60) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_11"); }
        if (bathroom_lv >= 60 && bathroom_lv < 65) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_12"); }
        if (bathroom_lv >= 65 && bathroom_lv < 70) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_13"); }
        if (bathroom_lv >= 70 && bathroom_lv < 75) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_14"); }
        if (bathroom_lv >= 75 && bathroom_lv < 80) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_15"); }
        if (bathroom_lv >= 80 && bathroom_lv < 85) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_16"); }
        if (bathroom_lv >= 85 && bathroom_lv < 90) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_17"); }
        if (bathroom_lv >= 90 && bathroom_lv < 95) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_18"); }
        if (bathroom_lv >= 95 && bathroom_lv <= 100) { Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_19"); }

        //욕조 20 레벨부터 열림
        if (bathroom_lv >= 20)
        {
            // The bath button is shown only from bathroom level 20, as the comment above says;
            // level 19 hides it and level 20 shows it.
            Btn_Bath.gameObject.SetActive(true);
        }
        else
        {
            Btn_Bath.gameObject.SetActive(false);
        }

        //방1 가구
        if (room1_lv < 5) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0"); }
        // The level counters count from 1 and the images from 0, so room1_lv drives Fur_Room0_Img,
        // room2_lv drives Fur_Room1_Img and so on; all five rooms use the same "room_" furniture
        // set in five-level bands, so room1_lv 23 loads room_4.
        if (room1_lv >= 5 && room1_lv < 10) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1"); }
        if (room1_lv >= 10 && room1_lv < 15) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2"); }
        if (room1_lv >= 15 && room1_lv < 20) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3"); }
        if (room1_lv >= 20 && room1_lv < 25) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4"); }
        if (room1_lv >= 25 && room1_lv < 30) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5"); }
        if (room1_lv >= 30 && room1_lv < 35) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6"); }
        if (room1_lv >= 35 && room1_lv < 40) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7"); }
        if (room1_lv >= 40 && room1_lv < 45) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8"); }
        if (room1_lv >= 45 && room1_lv < 50) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9"); }
        if (room1_lv >= 50 && room1_lv < 55) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10"); }
        if (room1_lv >= 55 && room1_lv < 60) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11"); }
        if (room1_lv >= 60 && room1_lv < 65) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12"); }
        if (room1_lv >= 65 && room1_lv < 70) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13"); }
        if (room1_lv >= 70 && room1_lv < 75) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14"); }
        if (room1_lv >= 75 && room1_lv < 80) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15"); }
        if (room1_lv >= 80 && room1_lv < 85) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16"); }
        if (room1_lv >= 85 && room1_lv < 90) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17"); }
        if (room1_lv >= 90 && room1_lv < 95) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18"); }
        if (room1_lv >= 95 && room1_lv <= 100) { Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19"); }

        //방2 가구
        if (room2_lv < 5) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0"); }
        // room2_lv drives Fur_Room1_Img with the same room_0 to room_19 bands.
        if (room2_lv >= 5 && room2_lv < 10) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1"); }
        if (room2_lv >= 10 && room2_lv < 15) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2"); }
        if (room2_lv >= 15 && room2_lv < 20) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3"); }
        if (room2_lv >= 20 && room2_lv < 25) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4"); }
        if (room2_lv >= 25 && room2_lv < 30) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5"); }
        if (room2_lv >= 30 && room2_lv < 35) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6"); }
        if (room2_lv >= 35 && room2_lv < 40) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7"); }
        if (room2_lv >= 40 && room2_lv < 45) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8"); }
        if (room2_lv >= 45 && room2_lv < 50) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9"); }
        if (room2_lv >= 50 && room2_lv < 55) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10"); }
        if (room2_lv >= 55 && room2_lv < 60) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11"); }
        if (room2_lv >= 60 && room2_lv < 65) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12"); }
        if (room2_lv >= 65 && room2_lv < 70) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13"); }
        if (room2_lv >= 70 && room2_lv < 75) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14"); }
        if (room2_lv >= 75 && room2_lv < 80) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15"); }
        if (room2_lv >= 80 && room2_lv < 85) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16"); }
        if (room2_lv >= 85 && room2_lv < 90) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17"); }
        if (room2_lv >= 90 && room2_lv < 95) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18"); }
        if (room2_lv >= 95 && room2_lv <= 100) { Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19"); }

        //방3 가구
        if (room3_lv < 5) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0"); }
        // room3_lv drives Fur_Room2_Img with the same bands.
        if (room3_lv >= 5 && room3_lv < 10) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1"); }
        if (room3_lv >= 10 && room3_lv < 15) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2"); }
        if (room3_lv >= 15 && room3_lv < 20) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3"); }
        if (room3_lv >= 20 && room3_lv < 25) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4"); }
        if (room3_lv >= 25 && room3_lv < 30) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5"); }
        if (room3_lv >= 30 && room3_lv < 35) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6"); }
        if (room3_lv >= 35 && room3_lv < 40) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7"); }
        if (room3_lv >= 40 && room3_lv < 45) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8"); }
        if (room3_lv >= 45 && room3_lv < 50) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9"); }
        if (room3_lv >= 50 && room3_lv < 55) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10"); }
        if (room3_lv >= 55 && room3_lv < 60) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11"); }
        if (room3_lv >= 60 && room3_lv < 65) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12"); }
        if (room3_lv >= 65 && room3_lv < 70) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13"); }
        if (room3_lv >= 70 && room3_lv < 75) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14"); }
        if (room3_lv >= 75 && room3_lv < 80) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15"); }
        if (room3_lv >= 80 && room3_lv < 85) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16"); }
        if (room3_lv >= 85 && room3_lv < 90) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17"); }
        if (room3_lv >= 90 && room3_lv < 95) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18"); }
        if (room3_lv >= 95 && room3_lv <= 100) { Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19"); }

        //방4 가구
        if (room4_lv < 5) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0"); }
        // room4_lv drives Fur_Room3_Img with the same bands.
        if (room4_lv >= 5 && room4_lv < 10) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1"); }
        if (room4_lv >= 10 && room4_lv < 15) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2"); }
        if (room4_lv >= 15 && room4_lv < 20) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3"); }
        if (room4_lv >= 20 && room4_lv < 25) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4"); }
        if (room4_lv >= 25 && room4_lv < 30) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5"); }
        if (room4_lv >= 30 && room4_lv < 35) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6"); }
        if (room4_lv >= 35 && room4_lv < 40) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7"); }
        if (room4_lv >= 40 && room4_lv < 45) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8"); }
        if (room4_lv >= 45 && room4_lv < 50) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9"); }
        if (room4_lv >= 50 && room4_lv < 55) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10"); }
        if (room4_lv >= 55 && room4_lv < 60) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11"); }
        if (room4_lv >= 60 && room4_lv < 65) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12"); }
        if (room4_lv >= 65 && room4_lv < 70) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13"); }
        if (room4_lv >= 70 && room4_lv < 75) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14"); }
        if (room4_lv >= 75 && room4_lv < 80) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15"); }
        if (room4_lv >= 80 && room4_lv < 85) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16"); }
        if (room4_lv >= 85 && room4_lv < 90) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17"); }
        if (room4_lv >= 90 && room4_lv < 95) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18"); }
        if (room4_lv >= 95 && room4_lv <= 100) { Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19"); }

        //방5 가구
        if (room5_lv < 5) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0"); }
        // room5_lv drives Fur_Room4_Img with the same bands.
        if (room5_lv >= 5 && room5_lv < 10) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1"); }
        if (room5_lv >= 10 && room5_lv < 15) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2"); }
        if (room5_lv >= 15 && room5_lv < 20) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3"); }
        if (room5_lv >= 20 && room5_lv < 25) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4"); }
        if (room5_lv >= 25 && room5_lv < 30) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5"); }
        if (room5_lv >= 30 && room5_lv < 35) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6"); }
        if (room5_lv >= 35 && room5_lv < 40) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7"); }
        if (room5_lv >= 40 && room5_lv < 45) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8"); }
        if (room5_lv >= 45 && room5_lv < 50) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9"); }
        if (room5_lv >= 50 && room5_lv < 55) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10"); }
        if (room5_lv >= 55 && room5_lv < 60) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11"); }
        if (room5_lv >= 60 && room5_lv < 65) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12"); }
        if (room5_lv >= 65 && room5_lv < 70) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13"); }
        if (room5_lv >= 70 && room5_lv < 75) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14"); }
        if (room5_lv >= 75 && room5_lv < 80) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15"); }
        if (room5_lv >= 80 && room5_lv < 85) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16"); }
        if (room5_lv >= 85 && room5_lv < 90) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17"); }
        if (room5_lv >= 90 && room5_lv < 95) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18"); }
        if (room5_lv >= 95 && room5_lv <= 100) { Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19"); }

        if (bathroom_lv >= 20)
        {
            // This repeats the level-20 bath check made above, with the same result. It runs
            // before the toilet override below, which can only turn the button on, so a saved
            // toilet choice of 4 or more shows it even below level 20.
            Btn_Bath.gameObject.SetActive(true);
        }
        else
        {
            Btn_Bath.gameObject.SetActive(false);
        }

        //선택한 가구 스프라이트로 변경
        if (Fur_living_Select == 1)
        {
            // The living-room override with TV_Fur_N 23 is animated and needs an extra object
            // spawned under the kitchen; every other number is a plain sprite.
            if (TV_Fur_N == 23)
            {
                // Instantiate names its copy "Kitchen_23_ect(Clone)", so searching for that name
                // keeps repeated calls from spawning a second copy.
                if (GameObject.Find("Kitchen_23_ect(Clone)") == false)
                {
                    GameObject MovingImg = null;

                    // The prefab asset itself is loaded only to read its saved local position and
                    // scale, which the new copy is given after it is parented.
                    GameObject OriginImg = (GameObject)Resources.Load("Home/Kitchen_23_ect");
                    MovingImg = (GameObject)Instantiate(Resources.Load("Home/Kitchen_23_ect"));
                    // SetParent keeps the world position by default, which changes the local
                    // values, so the two lines below put back the prefab's own local layout under
                    // the object named "Fur_kitchen".
                    MovingImg.transform.SetParent(GameObject.Find("Fur_kitchen").transform);
                    MovingImg.transform.localPosition = OriginImg.transform.localPosition;
                    MovingImg.transform.localScale = OriginImg.transform.localScale;
                }

                // The Animator is turned on and given the animated living-room controller, which
                // replaces the static sprite that the level band set above.
                Fur_living_Img.GetComponent<Animator>().enabled = true;
                Fur_living_Img.GetComponent<Animator>().GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/furniture/liv_23_anim_cont");
            }
            else
            {
                // For any other choice the Animator is turned off so the static sprite below stays
                // visible; TV_Fur_N 7 loads "Home/furniture/liv_7".
                Fur_living_Img.GetComponent<Animator>().enabled = false;
                Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_" + TV_Fur_N);

                // Going back to a non-animated choice removes the kitchen object spawned for
                // choice 23, so it does not stay on screen alone.
                if (GameObject.Find("Kitchen_23_ect(Clone)") == true)
                {
                    Destroy(GameObject.Find("Kitchen_23_ect(Clone)"));
                }
            }

            // The kitchen sprite is overwritten only under the living-room flag; there is no
            // separate kitchen flag, so Kitchen_Fur_N 3 loads "Home/furniture/ki_3_1" only when
            // Fur_living_Select is 1.
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_" + Kitchen_Fur_N + "_1");
        }

        if (Fur_Toilet_Select == 1)
        {
            // The saved toilet choice replaces the band sprite, for example Toilet_Fur_N 5 loads
            // "Home/furniture/bath_5".
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_" + Toilet_Fur_N);

            // Choices 4 and up show the bath button whatever the bathroom level; lower choices
            // leave the button as the level check set it and never hide it.
            if (Toilet_Fur_N >= 4)
            {
                Btn_Bath.gameObject.SetActive(true);
            }
        }

        if (Fur_Room0_Select == 1)
        {
            // A saved room choice uses the same names as the level bands, so Room0_Fur_N 7 gives
            // room_7, the sprite that a level of 35 to 39 would give.
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + Room0_Fur_N);
        }

        if (Fur_Room1_Select == 1)
        {
            // Same override for room 1, reading Room1_Fur_N.
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + Room1_Fur_N);
        }

        if (Fur_Room2_Select == 1)
        {
            // Same override for room 2, reading Room2_Fur_N.
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + Room2_Fur_N);
        }

        if (Fur_Room3_Select == 1)
        {
            // Same override for room 3, reading Room3_Fur_N.
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + Room3_Fur_N);
        }

        if (Fur_Room4_Select == 1)
        {
            // Same override for room 4, reading Room4_Fur_N.
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + Room4_Fur_N);
        }

        //차 위치 변경
        if (HOME_N == 0)
        {
            // Each home number from 0 to 4 turns the vehicle on and places it at its own fixed
            // local position; home 0 puts it at (-592, -1359).
            ven_obj.SetActive(true);
            ven_Img.transform.localPosition = new Vector3(-592, -1359, 0);
            // Homes 0, 1 and 3 set rotation components (0, 180, 0, 0), while homes 2 and 4 set all
            // components to 0, so the facing depends on which home is active.
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }

        if (HOME_N == 1)
        {
            ven_obj.SetActive(true);
            // Home 1 places the vehicle at (1278, -1068) with the same rotation values as home 0.
            ven_Img.transform.localPosition = new Vector3(1278, -1068, 0);
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }

        if (HOME_N == 2)
        {
            ven_obj.SetActive(true);
            // Home 2 places it at (-951, -1284) with the all-zero rotation values.
            ven_Img.transform.localPosition = new Vector3(-951, -1284, 0);
            ven_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
        }

        if (HOME_N == 3)
        {
            ven_obj.SetActive(true);
            // Home 3 places it at (1116, -1333) with the same rotation values as homes 0 and 1.
            ven_Img.transform.localPosition = new Vector3(1116, -1333, 0);
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }

        if (HOME_N == 4)
        {
            ven_obj.SetActive(true);
            // Home 4 places it at (-976, -1400) with the all-zero rotation values, like home 2.
            ven_Img.transform.localPosition = new Vector3(-976, -1400, 0);
            ven_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
        }

        if(HOME_N >= 5)
        {
            // Home numbers 5 and above hide the vehicle object; a negative HOME_N matches no
            // branch, so the vehicle stays as it was.
            ven_obj.SetActive(false);
        }
    }
}
