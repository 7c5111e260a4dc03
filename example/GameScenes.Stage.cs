// What the concert prefabs carry for every copy the game makes, written once for the example and the tests: the
// stage panel of CONCERT (hidden until concert_controll shows it for the show) with its crowd, whose fans
// (fan_controll) send love gem and EXP bubbles into BG_panel, and con_1 where a caught bubble's effect plays; the
// bubbles' script; the pre-sale screen's fan rows, its counter background and its fire; and the script of each walker
// that the album and concert sales send to their counters. Called from GameScenes.Register.
using UnityEngine;

public static partial class GameScenes
{
    static void Stage()
    {
        const string Concert = "Prefab/CONCERT", Sale = "Prefab/Concert_sell";
        StandInPlayer.InPrefab(Concert, "concert_panel_2", "con_1");
        for (int i = 0; i < 6; i++)
            StandInPlayer.Place<fan_controll>(StandInPlayer.InPrefab(Concert, "concert_panel_2", "BG_panel", "fan_" + i));
        StandInPlayer.InPrefab(Concert, "concert_panel_2").SetActive(false);
        foreach (string bubble in new[] { "Prefab/love_gem_stone", "Prefab/EXP_talk" })
            StandInPlayer.Place<love_gem_stone_controll>(StandInPlayer.InPrefab(bubble));
        foreach (string part in new[] { "fan_folder", "fan_folder_2", "fan_folder_3", "cBG", "fire_sell" }) StandInPlayer.InPrefab(Sale, part);
        StandInPlayer.Place<sell_motion_concert>(StandInPlayer.InPrefab("Prefab/sell_motion_concert"));
        StandInPlayer.Place<sell_motion_controll>(StandInPlayer.InPrefab("Prefab/sell_motion"));
        StandInPlayer.Place<sell_motion_controll_2>(StandInPlayer.InPrefab("Prefab/sell_motion_2"));
    }
}
