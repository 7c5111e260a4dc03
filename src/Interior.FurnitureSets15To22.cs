/*
 * Handles taps on furniture items 15 through 22 of the interior list. Each handler saves the
 * chosen item index for the room held in NowSelectRoom, marks that item in the list and re-applies
 * the interior. Choices go to PlayerPrefs under a room-specific key with IdolGroup.NowGroup_N
 * appended, so each group keeps its own furniture per room, and room 0 writes both a kitchen and a
 * TV key. Items 15 to 19 are applied on every tap. Items 20 to 22 first test an ownership field
 * for the room kind, and when it is 0 they only show the Buy button and a preview. Every applying
 * path runs in the same order: write the index, write the room's select flag as 1, clear the check
 * marks, enable this item's mark, then call btn_ApplyInterior.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public partial class Interior : MonoBehaviour
{
    /* interior_list_01 : 특별0 */
    public void btn_Fur_15()
    {
        // Plays the click sound before anything else. GameObject.Find searches the scene by name
        // on every tap; if no object named BGM_cont exists it returns null and this line throws,
        // so none of the saving below would run.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Items 15 to 19 have no purchase step, so the Buy button is hidden whatever room is
        // selected, including a value outside 0 to 6.
        Btn_Buy.SetActive(false);
        // The room tests are separate ifs, not else-if, so they rely on NowSelectRoom keeping its
        // value while a branch runs. A value outside 0 to 6 writes no key, but the check mark
        // still moves and the interior is still re-applied below.
        if (NowSelectRoom == 0)
        {
            // Room 0 stores one index under two keys, so the kitchen and the TV side always follow
            // one choice. The key is the prefix with the group number appended: with NowGroup_N
            // equal to 2 this writes 15 to Kitchen_Fur_N2.
            UnityEngine.PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 15);
            UnityEngine.PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 15);

            // The select flag is written as 1 for every item and every room in this file, next to
            // the index itself.
            UnityEngine.PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 1)
        {
            // Room 1 uses the Toilet keys, so a toilet choice never touches the living-room keys
            // of the same group.
            UnityEngine.PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 15);
            UnityEngine.PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 2)
        {
            // Selected rooms 2 to 6 map to the Room0 to Room4 keys, so the number in the key is
            // NowSelectRoom minus 2. For example, selected room 4 writes Room2_Fur_N plus the
            // group.
            UnityEngine.PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 15);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 3)
        {
            UnityEngine.PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 15);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 4)
        {
            UnityEngine.PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 15);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 5)
        {
            UnityEngine.PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 15);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 6)
        {
            UnityEngine.PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 15);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
        }

        // Clearing has to come before enabling this item's mark. If the two calls were swapped,
        // the clearing call could hide the mark that was just set.
        SetFalse_FurnCheck();
        // The array index equals the item number. furniture_img_check therefore needs at least 23
        // entries for the handlers in this file, or this line throws.
        furniture_img_check[15].SetActive(true);

        // Called only after the writes above, so any PlayerPrefs read it makes sees the new index.
        // SetInt changes the stored value at once, while writing it to disk is left to Unity on
        // quit or to an explicit Save.
        btn_ApplyInterior();
    }

    /* interior_list_01 : 특별1 */
    public void btn_Fur_16()
    {
        // Same steps as btn_Fur_15 with index 16: sound, hide Buy, save for the selected room,
        // move the check mark, apply.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        if (NowSelectRoom == 0)
        {
            // With NowGroup_N equal to 0, both Kitchen_Fur_N0 and TV_Fur_N0 become 16.
            UnityEngine.PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 16);
            UnityEngine.PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 16);

            UnityEngine.PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 1)
        {
            UnityEngine.PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 16);
            UnityEngine.PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 2)
        {
            UnityEngine.PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 16);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 3)
        {
            UnityEngine.PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 16);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 4)
        {
            UnityEngine.PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 16);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 5)
        {
            UnityEngine.PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 16);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 6)
        {
            UnityEngine.PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 16);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
        }

        // Moves the single visible check mark from the earlier item to item 16.
        SetFalse_FurnCheck();
        furniture_img_check[16].SetActive(true);

        btn_ApplyInterior();
    }

    /* interior_list_01 :특별2 */
    public void btn_Fur_17()
    {
        // Index 17 follows the same steps. Nothing here checks ownership, so the item is applied
        // on every tap.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        if (NowSelectRoom == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 17);
            UnityEngine.PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 17);

            UnityEngine.PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 1)
        {
            UnityEngine.PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 17);
            UnityEngine.PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 2)
        {
            UnityEngine.PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 17);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 3)
        {
            UnityEngine.PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 17);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 4)
        {
            UnityEngine.PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 17);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 5)
        {
            UnityEngine.PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 17);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 6)
        {
            UnityEngine.PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 17);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
        }
        // Here the mark and apply steps follow the room tests directly, in the same order as in
        // items 15 and 16.
        SetFalse_FurnCheck();
        furniture_img_check[17].SetActive(true);
        btn_ApplyInterior();
    }

    /* interior_list_01 :특별3 */
    public void btn_Fur_18()
    {
        // Index 18, same unconditional flow.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        if (NowSelectRoom == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 18);
            UnityEngine.PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 18);

            UnityEngine.PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 1)
        {
            UnityEngine.PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 18);
            UnityEngine.PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 2)
        {
            UnityEngine.PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 18);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 3)
        {
            UnityEngine.PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 18);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 4)
        {
            UnityEngine.PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 18);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 5)
        {
            UnityEngine.PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 18);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 6)
        {
            UnityEngine.PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 18);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
        }
        SetFalse_FurnCheck();
        // Index 18 of furniture_img_check is the mark for this item.
        furniture_img_check[18].SetActive(true);
        btn_ApplyInterior();
    }

    /* interior_list_01 :특별4 */
    public void btn_Fur_19()
    {
        // Index 19 is the last item in this file that applies without an ownership test.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Btn_Buy.SetActive(false);
        if (NowSelectRoom == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 19);
            UnityEngine.PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 19);

            UnityEngine.PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 1)
        {
            UnityEngine.PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 19);
            UnityEngine.PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 2)
        {
            UnityEngine.PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 19);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 3)
        {
            UnityEngine.PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 19);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 4)
        {
            UnityEngine.PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 19);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 5)
        {
            UnityEngine.PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 19);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
        }
        if (NowSelectRoom == 6)
        {
            UnityEngine.PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 19);
            UnityEngine.PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
        }
        SetFalse_FurnCheck();
        // Only the mark at index 19 stays on after SetFalse_FurnCheck has run.
        furniture_img_check[19].SetActive(true);
        btn_ApplyInterior();
    }

    /* interior_list_01 :특별5 */
    public void btn_Fur_20()
    {
        // Item 20 can be locked, so each room branch first reads an ownership field. The click
        // sound plays only at the end, after the branch. Btn_Buy is set inside the branches, so a
        // room outside 0 to 6 leaves it and every other value unchanged.
        if (NowSelectRoom == 0)
        {
            // A value of 0 counts as not owned. Any other value, even a negative one, takes the
            // applying path.
            if (Skin_Living_20 == 0)
            {
                // Unowned path: shows Buy, stores 20 in NowSelectFurniture and shows a preview
                // through SetThum_furni_ImgTEST. No PlayerPrefs key changes, SetFalse_FurnCheck is
                // not called, and the check mark stays on the previously applied item.
                Btn_Buy.SetActive(true);
                // NowSelectFurniture is set only on unowned paths. Tapping items 15 to 19 leaves
                // it holding the last locked item tapped.
                NowSelectFurniture = 20;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                // Owned path: Color.white as an Image tint shows the sprite in its own colours.
                // The item's price label is then hidden, because nothing is left to buy.
                furniture_img[20].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_20.SetActive(false);
                // Same two-key write for room 0 as in the unconditional items, here with 20.
                UnityEngine.PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 20);
                UnityEngine.PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 20);

                UnityEngine.PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[20].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 1)
        {
            // Room 1 has its own field, Skin_Toilet_20, separate from the living-room one, so
            // owning the item in one of these rooms does not unlock it in the other.
            if (Skin_Toilet_20 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 20;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[20].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_20.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 20);
                UnityEngine.PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[20].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 2)
        {
            // Rooms 2 to 6 all read the single Skin_Room_20 field, so one value locks or unlocks
            // item 20 for all five rooms at once.
            if (Skin_Room_20 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 20;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[20].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_20.SetActive(false);
                // Selected room 2 writes the Room0 keys. The same offset of two holds for rooms 3
                // to 6 below.
                UnityEngine.PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 20);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[20].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 3)
        {
            if (Skin_Room_20 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 20;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[20].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_20.SetActive(false);
                // Selected room 3 writes the Room1 keys under the shared Skin_Room_20 ownership.
                UnityEngine.PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 20);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[20].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 4)
        {
            if (Skin_Room_20 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 20;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[20].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_20.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 20);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[20].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 5)
        {
            if (Skin_Room_20 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 20;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[20].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_20.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 20);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[20].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 6)
        {
            if (Skin_Room_20 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 20;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[20].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_20.SetActive(false);
                // Selected room 6 is the last mapped room and writes the Room4 keys.
                UnityEngine.PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 20);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[20].SetActive(true);
                btn_ApplyInterior();
            }
        }
        // Because the sound comes last here, a missing BGM_cont throws only after the preferences
        // were written and the interior applied. In the other handlers the throw comes before any
        // of it.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    }

    /* interior_list_01 :특별6 */
    public void btn_Fur_21()
    {
        // Item 21 repeats the locked-item flow of btn_Fur_20 with its own fields Skin_Living_21,
        // Skin_Toilet_21, Skin_Room_21 and Fun_Price_Obj_21, but plays the click sound first.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (NowSelectRoom == 0)
        {
            // Living-room ownership of item 21 is read from a field separate from item 20's, so
            // each locked item is unlocked on its own.
            if (Skin_Living_21 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 21;
                // Leaves 21 in NowSelectFurniture together with the visible Buy button, and the
                // saved choice for the room stays unchanged.
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                // Tile index 21 and price label 21 both refer to this item; the tint and the label
                // change only on the owned path.
                furniture_img[21].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_21.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 21);
                UnityEngine.PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 21);

                UnityEngine.PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[21].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 1)
        {
            if (Skin_Toilet_21 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 21;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[21].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_21.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 21);
                UnityEngine.PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[21].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 2)
        {
            // Rooms 2 to 6 share Skin_Room_21, just as they share Skin_Room_20 for item 20.
            if (Skin_Room_21 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 21;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[21].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_21.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 21);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[21].SetActive(true);
                // Reached only after the index and flag for selected room 2 are stored, so the
                // apply step sees the Room0 choice.
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 3)
        {
            if (Skin_Room_21 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 21;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[21].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_21.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 21);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[21].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 4)
        {
            if (Skin_Room_21 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 21;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[21].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_21.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 21);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[21].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 5)
        {
            if (Skin_Room_21 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 21;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[21].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_21.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 21);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[21].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 6)
        {
            if (Skin_Room_21 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 21;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[21].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_21.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 21);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[21].SetActive(true);
                btn_ApplyInterior();
            }
        }
    }

    /* interior_list_01 :특별7 */
    public void btn_Fur_22()
    {
        // Item 22 follows the same locked-item pattern with its own fields Skin_Living_22,
        // Skin_Toilet_22, Skin_Room_22 and Fun_Price_Obj_22, with the sound played first.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (NowSelectRoom == 0)
        {
            // Zero means not owned for the living room. Only that case shows Buy and leaves the
            // saved furniture alone.
            if (Skin_Living_22 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 22;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[22].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_22.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 22);
                UnityEngine.PlayerPrefs.SetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 22);

                UnityEngine.PlayerPrefs.SetInt("Fur_living_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[22].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 1)
        {
            if (Skin_Toilet_22 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 22;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[22].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_22.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 22);
                UnityEngine.PlayerPrefs.SetInt("Fur_Toilet_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[22].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 2)
        {
            // One shared field again decides ownership for selected rooms 2 to 6.
            if (Skin_Room_22 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 22;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[22].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_22.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 22);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room0_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[22].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 3)
        {
            if (Skin_Room_22 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 22;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[22].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_22.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 22);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room1_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[22].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 4)
        {
            if (Skin_Room_22 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 22;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[22].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_22.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 22);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room2_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[22].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 5)
        {
            if (Skin_Room_22 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 22;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[22].GetComponent<Image>().color = Color.white;
                Fun_Price_Obj_22.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 22);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room3_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[22].SetActive(true);
                btn_ApplyInterior();
            }
        }
        if (NowSelectRoom == 6)
        {
            if (Skin_Room_22 == 0)
            {
                Btn_Buy.SetActive(true);
                NowSelectFurniture = 22;
                SetThum_furni_ImgTEST();
            }
            else
            {
                Btn_Buy.SetActive(false);
                furniture_img[22].GetComponent<Image>().color = Color.white;
                // Hiding Fun_Price_Obj_22 happens on every owned tap, so repeated taps keep the
                // label hidden.
                Fun_Price_Obj_22.SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 22);
                UnityEngine.PlayerPrefs.SetInt("Fur_Room4_Select" + IdolGroup.NowGroup_N, 1);
                SetFalse_FurnCheck();
                furniture_img_check[22].SetActive(true);
                // As on every applying path, btn_ApplyInterior runs after SetFalse_FurnCheck and
                // after the mark at index 22 is set.
                btn_ApplyInterior();
            }
        }
    }
}
