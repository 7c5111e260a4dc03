/*
 * Rebuilds a grid of furniture icon slots for the room index held in NowSelectRoom. The method
 * first hides the slot panels while leaving slots 20 to 23 shown. It then loads that room's
 * sprites from Resources into those four fixed slots and turns on slots 0 to 19 one at a time as
 * the room's level passes thresholds spaced five apart. The living room uses the higher of
 * kitchen_lv and living_lv, stored in the shared field setting_int. The bathroom uses bathroom_lv,
 * and room indices 2 to 6 use room1_lv to room5_lv with one shared icon_bed sprite set. Both
 * furniture_img and furniture_img_panel are indexed up to 23, so each needs at least 24 entries.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public partial class Interior : MonoBehaviour {

 /// <summary>
 /// Reads only fields and works out the whole grid again on each call. Calling it after the room or
 /// a level changes brings the grid up to date, and calling it twice in a row gives the same
 /// result. Slots 0 to 19 get a sprite only when they are switched on here. A slot that stays
 /// hidden keeps whatever sprite an earlier call gave it, which is never seen while its panel is
 /// inactive.
 /// </summary>
 public void set_img_furniture()
  {
   // The bound comes from furniture_img, but the body indexes furniture_img_panel, so the panel
   // array must be at least as long as the image array. If furniture_img is empty, the body never
   // runs: nothing is hidden, and slots 20 to 23 are not switched on either. Panels at or past
   // furniture_img.Length are left as they were.
   for (int i = 0; i < furniture_img.Length; i++)
   {
    // Hiding every slot first means that moving from a high-level room to a lower one removes the
    // extra slots. The level checks further down switch back on only the slots the new room has
    // earned.
    furniture_img_panel[i].SetActive(false);
    // The four fixed slots are switched on again in every iteration, so they always end up active
    // after the loop. When i reaches 20 to 23, the SetActive(false) just above is overridden
    // straight away in the same pass. These four have no level requirement in any room.
    furniture_img_panel[20].SetActive(true);
    furniture_img_panel[21].SetActive(true);
    furniture_img_panel[22].SetActive(true);
    furniture_img_panel[23].SetActive(true);
   }
   // Writes the selected room index to the Unity console on every call, before any branch runs, so
   // the log shows which of the room blocks below applied.
   Debug.LogFormat("NowSelectRoom == {0}",NowSelectRoom);
   // 거실
   if (NowSelectRoom == 0)
   {
    // The living-room level is the larger of kitchen_lv and living_lv. For example, kitchen_lv 30
    // and living_lv 12 give setting_int 30. The three comparisons cover every ordering, so
    // setting_int is always assigned in this branch. It is a class field, keeps this value after
    // the call, and is not touched by any other room branch.
    if (kitchen_lv > living_lv)
    { setting_int = kitchen_lv; }
    if (kitchen_lv < living_lv)
    { setting_int = living_lv; }
    // On a tie either value gives the same result. For example, both at 40 gives setting_int 40.
    if (kitchen_lv == living_lv)
    { setting_int = living_lv; }

    // The four fixed slots get the living-room sprite set by path under a Resources folder.
    // Resources.Load returns null when no sprite exists at that path, and that null is then
    // assigned to the Image.
    furniture_img[20].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_20");
    furniture_img[21].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_21");
    furniture_img[22].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_22");
    furniture_img[23].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_23");

    // Slot 0 uses a strict greater-than, unlike the inclusive checks after it. A level of 0 or
    // below therefore opens none of slots 0 to 19, and a level of 1 opens slot 0 only.
    if (setting_int > 0) 
    { furniture_img_panel[0].SetActive(true); furniture_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_0"); }
    // For slots 1 to 19, slot k opens at level 5 × k. These are separate ifs, not else-ifs, so
    // every threshold the level meets fires. A level of 23 turns on slots 0 to 4 (above 0, then 5,
    // 10, 15, 20) and stops before 25.
    if (setting_int >= 5)
    { furniture_img_panel[1].SetActive(true); furniture_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_1"); }
    if (setting_int >= 10)
    { furniture_img_panel[2].SetActive(true); furniture_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_2"); }
    if (setting_int >= 15)
    { furniture_img_panel[3].SetActive(true); furniture_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_3"); }
    if (setting_int >= 20)
    { furniture_img_panel[4].SetActive(true); furniture_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_4"); }
    // The checks are inclusive, so exactly 25 opens slot 5. A level of 24 still ends at slot 4.
    if (setting_int >= 25)
    { furniture_img_panel[5].SetActive(true); furniture_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_5"); }
    if (setting_int >= 30)
    { furniture_img_panel[6].SetActive(true); furniture_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_6"); }
    if (setting_int >= 35)
    { furniture_img_panel[7].SetActive(true); furniture_img[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_7"); }
    if (setting_int >= 40)
    { furniture_img_panel[8].SetActive(true); furniture_img[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_8"); }
    if (setting_int >= 45)
    { furniture_img_panel[9].SetActive(true); furniture_img[9].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_9"); }
    // Level 50 opens slot 10 here. Together with the earlier checks, that makes eleven visible
    // level slots (0 to 10) plus the four fixed ones.
    if (setting_int >= 50)
    { furniture_img_panel[10].SetActive(true); furniture_img[10].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_10"); }
    if (setting_int >= 55)
    { furniture_img_panel[11].SetActive(true); furniture_img[11].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_11"); }
    if (setting_int >= 60)
    { furniture_img_panel[12].SetActive(true); furniture_img[12].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_12"); }
    if (setting_int >= 65)
    { furniture_img_panel[13].SetActive(true); furniture_img[13].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_13"); }
    // At a combined level of 72, the ladder stops after this slot: slots 0 to 14 are open and slot
    // 15 at 75 stays hidden.
    if (setting_int >= 70)
    { furniture_img_panel[14].SetActive(true); furniture_img[14].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_14"); }
    if (setting_int >= 75)
    { furniture_img_panel[15].SetActive(true); furniture_img[15].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_15"); }
    if (setting_int >= 80)
    { furniture_img_panel[16].SetActive(true); furniture_img[16].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_16"); }
    if (setting_int >= 85)
    { furniture_img_panel[17].SetActive(true); furniture_img[17].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_17"); }
    if (setting_int >= 90)
    { furniture_img_panel[18].SetActive(true); furniture_img[18].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_18"); }
    // This is the last gate. Any level of 95 or more shows all twenty level slots. Higher levels
    // unlock nothing further, because no slot past 19 is level-gated.
    if (setting_int >= 95)
    { furniture_img_panel[19].SetActive(true); furniture_img[19].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_19"); }
   }
   // 욕실
   if (NowSelectRoom == 1)
   {

    // The bathroom branch loads its own sprite set for the fixed slots. It reads only bathroom_lv
    // and leaves setting_int unchanged, so setting_int still holds whatever the last living-room
    // call stored.
    furniture_img[20].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_20");
    furniture_img[21].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_21");
    furniture_img[22].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_22");
    furniture_img[23].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_23");

    // Same ladder as the living room, applied straight to bathroom_lv. For example, bathroom_lv 7
    // opens slots 0 and 1 only.
    if (bathroom_lv > 0)
    { furniture_img_panel[0].SetActive(true); furniture_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_0"); }
    if (bathroom_lv >= 5)
    { furniture_img_panel[1].SetActive(true); furniture_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_1"); }
    if (bathroom_lv >= 10)
    { furniture_img_panel[2].SetActive(true); furniture_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_2"); }
    if (bathroom_lv >= 15)
    { furniture_img_panel[3].SetActive(true); furniture_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_3"); }
    if (bathroom_lv >= 20)
    { furniture_img_panel[4].SetActive(true); furniture_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_4"); }
    // bathroom_lv 25 opens slot 5 here, giving slots 0 to 5.
    if (bathroom_lv >= 25)
    { furniture_img_panel[5].SetActive(true); furniture_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_5"); }
    if (bathroom_lv >= 30)
    { furniture_img_panel[6].SetActive(true); furniture_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_6"); }
    if (bathroom_lv >= 35)
    { furniture_img_panel[7].SetActive(true); furniture_img[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_7"); }
    if (bathroom_lv >= 40)
    { furniture_img_panel[8].SetActive(true); furniture_img[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_8"); }
    if (bathroom_lv >= 45)
    { furniture_img_panel[9].SetActive(true); furniture_img[9].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_9"); }
    // At bathroom_lv 50, this opens slot 10, and every later check up to slot 19 fails.
    if (bathroom_lv >= 50)
    { furniture_img_panel[10].SetActive(true); furniture_img[10].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_10"); }
    if (bathroom_lv >= 55)
    { furniture_img_panel[11].SetActive(true); furniture_img[11].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_11"); }
    if (bathroom_lv >= 60)
    { furniture_img_panel[12].SetActive(true); furniture_img[12].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_12"); }
    if (bathroom_lv >= 65)
    { furniture_img_panel[13].SetActive(true); furniture_img[13].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_13"); }
    if (bathroom_lv >= 70)
    { furniture_img_panel[14].SetActive(true); furniture_img[14].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_14"); }
    if (bathroom_lv >= 75)
    { furniture_img_panel[15].SetActive(true); furniture_img[15].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_15"); }
    if (bathroom_lv >= 80)
    { furniture_img_panel[16].SetActive(true); furniture_img[16].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_16"); }
    if (bathroom_lv >= 85)
    { furniture_img_panel[17].SetActive(true); furniture_img[17].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_17"); }
    if (bathroom_lv >= 90)
    { furniture_img_panel[18].SetActive(true); furniture_img[18].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_18"); }
    // bathroom_lv 95 or more is the point where every bathroom level slot is shown.
    if (bathroom_lv >= 95)
    { furniture_img_panel[19].SetActive(true); furniture_img[19].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_19"); }
   }
   // 방 1
   if (NowSelectRoom == 2)
   {

    // Room index 2 reads room1_lv, so each of the five bedroom branches reads the level field
    // numbered one below its room index. All five load the same icon_bed sprites, so two bedrooms
    // differ on screen only in how many slots are open.
    furniture_img[20].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_20");
    furniture_img[21].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_21");
    furniture_img[22].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_22");
    furniture_img[23].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_23");

    // room1_lv of 0 leaves slots 0 to 19 hidden. Only the four fixed slots from the reset loop
    // stay visible.
    if (room1_lv > 0)
    { furniture_img_panel[0].SetActive(true); furniture_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0"); }
    // room1_lv 14 passes this check and the one at 10, then fails at 15, giving slots 0, 1 and 2.
    if (room1_lv >= 5)
    { furniture_img_panel[1].SetActive(true); furniture_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1"); }
    if (room1_lv >= 10)
    { furniture_img_panel[2].SetActive(true); furniture_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2"); }
    if (room1_lv >= 15)
    { furniture_img_panel[3].SetActive(true); furniture_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3"); }
    if (room1_lv >= 20)
    { furniture_img_panel[4].SetActive(true); furniture_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4"); }
    if (room1_lv >= 25)
    { furniture_img_panel[5].SetActive(true); furniture_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5"); }
    if (room1_lv >= 30)
    { furniture_img_panel[6].SetActive(true); furniture_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6"); }
    if (room1_lv >= 35)
    { furniture_img_panel[7].SetActive(true); furniture_img[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7"); }
    if (room1_lv >= 40)
    { furniture_img_panel[8].SetActive(true); furniture_img[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8"); }
    // room1_lv 45 exactly opens slot 9, because the comparison is inclusive.
    if (room1_lv >= 45)
    { furniture_img_panel[9].SetActive(true); furniture_img[9].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9"); }
    if (room1_lv >= 50)
    { furniture_img_panel[10].SetActive(true); furniture_img[10].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10"); }
    if (room1_lv >= 55)
    { furniture_img_panel[11].SetActive(true); furniture_img[11].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11"); }
    if (room1_lv >= 60)
    { furniture_img_panel[12].SetActive(true); furniture_img[12].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12"); }
    if (room1_lv >= 65)
    { furniture_img_panel[13].SetActive(true); furniture_img[13].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13"); }
    if (room1_lv >= 70)
    { furniture_img_panel[14].SetActive(true); furniture_img[14].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14"); }
    if (room1_lv >= 75)
    { furniture_img_panel[15].SetActive(true); furniture_img[15].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15"); }
    if (room1_lv >= 80)
    { furniture_img_panel[16].SetActive(true); furniture_img[16].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16"); }
    if (room1_lv >= 85)
    { furniture_img_panel[17].SetActive(true); furniture_img[17].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17"); }
    if (room1_lv >= 90)
    { furniture_img_panel[18].SetActive(true); furniture_img[18].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18"); }
    // room1_lv at or above 95 fills all twenty level slots for this bedroom.
    if (room1_lv >= 95)
    { furniture_img_panel[19].SetActive(true); furniture_img[19].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19"); }
   }
   // 방 2
   if (NowSelectRoom == 3)
   {
    // Room index 3 uses the same fixed-slot sprites as every other bedroom branch. Switching
    // between bedrooms reloads identical paths for these four slots.
    furniture_img[20].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_20");
    furniture_img[21].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_21");
    furniture_img[22].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_22");
    furniture_img[23].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_23");

    // This bedroom is gated by room2_lv. The values of room1_lv and the other bedroom levels have
    // no effect while this index is selected.
    if (room2_lv > 0)
    { furniture_img_panel[0].SetActive(true); furniture_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0"); }
    if (room2_lv >= 5)
    { furniture_img_panel[1].SetActive(true); furniture_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1"); }
    if (room2_lv >= 10)
    { furniture_img_panel[2].SetActive(true); furniture_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2"); }
    if (room2_lv >= 15)
    { furniture_img_panel[3].SetActive(true); furniture_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3"); }
    if (room2_lv >= 20)
    { furniture_img_panel[4].SetActive(true); furniture_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4"); }
    if (room2_lv >= 25)
    { furniture_img_panel[5].SetActive(true); furniture_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5"); }
    // room2_lv 33 opens slots 0 to 6 and stops before slot 7 at 35.
    if (room2_lv >= 30)
    { furniture_img_panel[6].SetActive(true); furniture_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6"); }
    if (room2_lv >= 35)
    { furniture_img_panel[7].SetActive(true); furniture_img[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7"); }
    if (room2_lv >= 40)
    { furniture_img_panel[8].SetActive(true); furniture_img[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8"); }
    if (room2_lv >= 45)
    { furniture_img_panel[9].SetActive(true); furniture_img[9].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9"); }
    if (room2_lv >= 50)
    { furniture_img_panel[10].SetActive(true); furniture_img[10].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10"); }
    if (room2_lv >= 55)
    { furniture_img_panel[11].SetActive(true); furniture_img[11].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11"); }
    if (room2_lv >= 60)
    { furniture_img_panel[12].SetActive(true); furniture_img[12].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12"); }
    if (room2_lv >= 65)
    { furniture_img_panel[13].SetActive(true); furniture_img[13].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13"); }
    // room2_lv 70 opens up to slot 14. One more step of five is needed for slot 15.
    if (room2_lv >= 70)
    { furniture_img_panel[14].SetActive(true); furniture_img[14].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14"); }
    if (room2_lv >= 75)
    { furniture_img_panel[15].SetActive(true); furniture_img[15].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15"); }
    if (room2_lv >= 80)
    { furniture_img_panel[16].SetActive(true); furniture_img[16].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16"); }
    if (room2_lv >= 85)
    { furniture_img_panel[17].SetActive(true); furniture_img[17].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17"); }
    if (room2_lv >= 90)
    { furniture_img_panel[18].SetActive(true); furniture_img[18].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18"); }
    // Final gate for this bedroom, at 95.
    if (room2_lv >= 95)
    { furniture_img_panel[19].SetActive(true); furniture_img[19].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19"); }
   }
   // 방 3
   if (NowSelectRoom == 4)
   {
    // Room index 4 loads the shared bedroom sprites into the four fixed slots.
    furniture_img[20].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_20");
    furniture_img[21].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_21");
    furniture_img[22].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_22");
    furniture_img[23].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_23");

    // This bedroom is gated by room3_lv, using the same thresholds of above 0, then every multiple
    // of 5 up to 95.
    if (room3_lv > 0)
    { furniture_img_panel[0].SetActive(true); furniture_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0"); }
    if (room3_lv >= 5)
    { furniture_img_panel[1].SetActive(true); furniture_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1"); }
    if (room3_lv >= 10)
    { furniture_img_panel[2].SetActive(true); furniture_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2"); }
    if (room3_lv >= 15)
    { furniture_img_panel[3].SetActive(true); furniture_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3"); }
    if (room3_lv >= 20)
    { furniture_img_panel[4].SetActive(true); furniture_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4"); }
    if (room3_lv >= 25)
    { furniture_img_panel[5].SetActive(true); furniture_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5"); }
    if (room3_lv >= 30)
    { furniture_img_panel[6].SetActive(true); furniture_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6"); }
    if (room3_lv >= 35)
    { furniture_img_panel[7].SetActive(true); furniture_img[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7"); }
    // room3_lv 40 opens slot 8. Counting slot 0, that is nine level slots shown.
    if (room3_lv >= 40)
    { furniture_img_panel[8].SetActive(true); furniture_img[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8"); }
    if (room3_lv >= 45)
    { furniture_img_panel[9].SetActive(true); furniture_img[9].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9"); }
    if (room3_lv >= 50)
    { furniture_img_panel[10].SetActive(true); furniture_img[10].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10"); }
    if (room3_lv >= 55)
    { furniture_img_panel[11].SetActive(true); furniture_img[11].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11"); }
    if (room3_lv >= 60)
    { furniture_img_panel[12].SetActive(true); furniture_img[12].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12"); }
    if (room3_lv >= 65)
    { furniture_img_panel[13].SetActive(true); furniture_img[13].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13"); }
    if (room3_lv >= 70)
    { furniture_img_panel[14].SetActive(true); furniture_img[14].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14"); }
    if (room3_lv >= 75)
    { furniture_img_panel[15].SetActive(true); furniture_img[15].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15"); }
    if (room3_lv >= 80)
    { furniture_img_panel[16].SetActive(true); furniture_img[16].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16"); }
    if (room3_lv >= 85)
    { furniture_img_panel[17].SetActive(true); furniture_img[17].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17"); }
    if (room3_lv >= 90)
    { furniture_img_panel[18].SetActive(true); furniture_img[18].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18"); }
    // room3_lv 95 or more opens slot 19, the last gated slot.
    if (room3_lv >= 95)
    { furniture_img_panel[19].SetActive(true); furniture_img[19].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19"); }
   }
   // 방 4
   if (NowSelectRoom == 5)
   {
    // Room index 5 loads the shared bedroom sprites into the four fixed slots.
    furniture_img[20].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_20");
    furniture_img[21].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_21");
    furniture_img[22].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_22");
    furniture_img[23].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_23");

    // This bedroom is gated by room4_lv. A negative value behaves like 0 and opens no level slots.
    if (room4_lv > 0)
    { furniture_img_panel[0].SetActive(true); furniture_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0"); }
    if (room4_lv >= 5)
    { furniture_img_panel[1].SetActive(true); furniture_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1"); }
    if (room4_lv >= 10)
    { furniture_img_panel[2].SetActive(true); furniture_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2"); }
    if (room4_lv >= 15)
    { furniture_img_panel[3].SetActive(true); furniture_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3"); }
    if (room4_lv >= 20)
    { furniture_img_panel[4].SetActive(true); furniture_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4"); }
    if (room4_lv >= 25)
    { furniture_img_panel[5].SetActive(true); furniture_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5"); }
    if (room4_lv >= 30)
    { furniture_img_panel[6].SetActive(true); furniture_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6"); }
    if (room4_lv >= 35)
    { furniture_img_panel[7].SetActive(true); furniture_img[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7"); }
    if (room4_lv >= 40)
    { furniture_img_panel[8].SetActive(true); furniture_img[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8"); }
    if (room4_lv >= 45)
    { furniture_img_panel[9].SetActive(true); furniture_img[9].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9"); }
    // room4_lv 52 opens slots 0 to 10 and fails the next check at 55.
    if (room4_lv >= 50)
    { furniture_img_panel[10].SetActive(true); furniture_img[10].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10"); }
    if (room4_lv >= 55)
    { furniture_img_panel[11].SetActive(true); furniture_img[11].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11"); }
    if (room4_lv >= 60)
    { furniture_img_panel[12].SetActive(true); furniture_img[12].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12"); }
    if (room4_lv >= 65)
    { furniture_img_panel[13].SetActive(true); furniture_img[13].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13"); }
    if (room4_lv >= 70)
    { furniture_img_panel[14].SetActive(true); furniture_img[14].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14"); }
    if (room4_lv >= 75)
    { furniture_img_panel[15].SetActive(true); furniture_img[15].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15"); }
    if (room4_lv >= 80)
    { furniture_img_panel[16].SetActive(true); furniture_img[16].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16"); }
    if (room4_lv >= 85)
    { furniture_img_panel[17].SetActive(true); furniture_img[17].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17"); }
    if (room4_lv >= 90)
    { furniture_img_panel[18].SetActive(true); furniture_img[18].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18"); }
    // room4_lv 95 or more opens every level slot for this bedroom.
    if (room4_lv >= 95)
    { furniture_img_panel[19].SetActive(true); furniture_img[19].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19"); }
   }
   // 방 5
   if (NowSelectRoom == 6)
   {
    // Room index 6 is the last branch. Any NowSelectRoom outside 0 to 6 matches no block, leaving
    // only the reset loop's effect: slots 20 to 23 visible with the sprites from the previous
    // call.
    furniture_img[20].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_20");
    furniture_img[21].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_21");
    furniture_img[22].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_22");
    furniture_img[23].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_23");

    // This bedroom is gated by room5_lv, using the same five-step ladder as the other rooms.
    if (room5_lv > 0)
    { furniture_img_panel[0].SetActive(true); furniture_img[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0"); }
    if (room5_lv >= 5)
    { furniture_img_panel[1].SetActive(true); furniture_img[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1"); }
    if (room5_lv >= 10)
    { furniture_img_panel[2].SetActive(true); furniture_img[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2"); }
    if (room5_lv >= 15)
    { furniture_img_panel[3].SetActive(true); furniture_img[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3"); }
    if (room5_lv >= 20)
    { furniture_img_panel[4].SetActive(true); furniture_img[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4"); }
    if (room5_lv >= 25)
    { furniture_img_panel[5].SetActive(true); furniture_img[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5"); }
    // room5_lv 30 opens slot 6, giving slots 0 to 6 in this room.
    if (room5_lv >= 30)
    { furniture_img_panel[6].SetActive(true); furniture_img[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6"); }
    if (room5_lv >= 35)
    { furniture_img_panel[7].SetActive(true); furniture_img[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7"); }
    if (room5_lv >= 40)
    { furniture_img_panel[8].SetActive(true); furniture_img[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8"); }
    if (room5_lv >= 45)
    { furniture_img_panel[9].SetActive(true); furniture_img[9].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9"); }
    if (room5_lv >= 50)
    { furniture_img_panel[10].SetActive(true); furniture_img[10].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10"); }
    if (room5_lv >= 55)
    { furniture_img_panel[11].SetActive(true); furniture_img[11].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11"); }
    if (room5_lv >= 60)
    { furniture_img_panel[12].SetActive(true); furniture_img[12].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12"); }
    if (room5_lv >= 65)
    { furniture_img_panel[13].SetActive(true); furniture_img[13].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13"); }
    if (room5_lv >= 70)
    { furniture_img_panel[14].SetActive(true); furniture_img[14].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14"); }
    if (room5_lv >= 75)
    { furniture_img_panel[15].SetActive(true); furniture_img[15].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15"); }
    if (room5_lv >= 80)
    { furniture_img_panel[16].SetActive(true); furniture_img[16].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16"); }
    if (room5_lv >= 85)
    { furniture_img_panel[17].SetActive(true); furniture_img[17].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17"); }
    if (room5_lv >= 90)
    { furniture_img_panel[18].SetActive(true); furniture_img[18].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18"); }
    // room5_lv 95 or more completes the ladder. No slot beyond 19 depends on any room level.
    if (room5_lv >= 95)
    { furniture_img_panel[19].SetActive(true); furniture_img[19].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19"); }
   }
  }
 }
