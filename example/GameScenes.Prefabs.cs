// The engine's part of the start, continued: what the prefabs that the game copies carry where the blank
// filling would get it wrong (their scripts, named parts and fields wired as the prefab holds them). Placed
// on the prefab assets, so every copy the game makes carries them, in the example and in the tests alike.
using System.Linq;
using UnityEngine;

public static partial class GameScenes
{
    static void WirePrefabs()
    {
        // MANAGE: the light stick picker, a window the manage screen opens; its slot marks (check) are the
        // marks its OK reads (CheckBox).
        LightStick_controll stick = StandInPlayer.Place<LightStick_controll>(StandInPlayer.InPrefab("Prefab/MANAGE", "SelectLightStickObj"));
        stick.CheckBox = stick.check;
        stick.gameObject.SetActive(false);

        // INVENTORY_FURNI: the interior, support and pet scripts, and eight room buttons (living room,
        // bathroom, five rooms, the house); its support and roommate cards.
        Interior interior = StandInPlayer.Place<Interior>(StandInPlayer.InPrefab("Prefab/INVENTORY_FURNI"));
        interior.room_btn = Enumerable.Range(0, 8).Select(i => StandInPlayer.InPrefab("Prefab/INVENTORY_FURNI", "room_btn_" + i)).ToArray();
        StandInPlayer.Place<Interior_Support>(interior.gameObject);
        StandInPlayer.Place<Interior_pet>(interior.gameObject);
        StandInPlayer.Place<Support>(StandInPlayer.InPrefab("Prefab/Support"));
        StandInPlayer.Place<RoomMate_member>(StandInPlayer.InPrefab("Prefab/IDOLHOME/RoomMate_member"));

        // IDOLHOME: the home (a use flag for each seat of each room, the table's food hidden) and the idol
        // placer over its HOMEIdols_grp.
        GameObject homeIdols = StandInPlayer.InPrefab("Prefab/IDOLHOME", "HOMEIdols_grp");
        IDOLHOME home = StandInPlayer.Place<IDOLHOME>(StandInPlayer.InPrefab("Prefab/IDOLHOME"));
        home.Table_Food_Img.gameObject.SetActive(false);
        foreach (var (seats, n) in new[] { (home.Kitchen_Use, 1), (home.Table_Use, 2), (home.TV_Use, 3), (home.Wash_Use, 1),
                     (home.Toilet_Use, 1), (home.Bath_Use, 1), (home.Room0_Use, 2), (home.Room1_Use, 2), (home.Room2_Use, 2),
                     (home.Room3_Use, 2), (home.Room4_Use, 2) })
            seats.AddRange(Enumerable.Repeat(false, n));
        StandInPlayer.Place<setIdolsinOffice>(home.gameObject).Idol_obj_Parent = homeIdols;

        // CAFETERIA: six tables of six seats with their places, its weather layer, the idol placer over its
        // CAFETERIAIdols_grp; the guests it seats.
        GameObject cafeIdols = StandInPlayer.InPrefab("Prefab/CAFETERIA", "CAFETERIAIdols_grp");
        StandInPlayer.InPrefab("Prefab/CAFETERIA", "weather_img");
        CAFETERIA cafe = StandInPlayer.Place<CAFETERIA>(StandInPlayer.InPrefab("Prefab/CAFETERIA"));
        foreach (var (seats, places) in new[] { (cafe.Table0, cafe.Table0_P), (cafe.Table1, cafe.Table1_P), (cafe.Table2, cafe.Table2_P),
                     (cafe.Table3, cafe.Table3_P), (cafe.Table4, cafe.Table4_P), (cafe.Table5, cafe.Table5_P) })
            for (int i = 0; i < 6; i++) { seats.Add(false); places.Add(new Vector3(100 * i, 0, 0)); }
        StandInPlayer.Place<setIdolsinOffice>(cafe.gameObject).Idol_obj_Parent = cafeIdols;
        StandInPlayer.Place<CAFE_eat_idol>(StandInPlayer.InPrefab("Prefab/CAFE_eat_idol"));
    }
}
