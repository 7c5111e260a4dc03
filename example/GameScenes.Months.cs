// What the month's prefabs hold as named parts (the scripts are placed as each screen opens): the SCHEDULE screen's
// card slots and panels, each show's fan rows, idol folders and props (and the solo first pitch's idol figure with its
// script), the year-end stage, the month result's gift window, the merchant's result card and its stalls' buy button,
// the sponsor's contract. Written once for the example and the tests.
using UnityEngine;

public static partial class GameScenes
{
    static readonly string[] Shows = { "pre_Autograph_session", "pre_Cinematography", "pre_F_count_down", "pre_F_count_down_MC_s", "pre_WApp",
        "pre_audio_star", "pre_bever_CF", "pre_drama_shooting", "pre_fan_meeting", "pre_festival_l", "pre_festival_m", "pre_festival_s",
        "pre_first_pitch", "pre_first_pitch_s", "pre_knowing_sis", "pre_norveno_CF", "pre_photo_shoot ", "pre_radio", "pre_runinng_w",
        "pre_university", "pre_visible_radio" };

    static readonly string[][] MonthParts =
    {
        new[] { "Prefab/SCHEDULE", "Group_list", "Solo_list", "G_1", "G_2", "G_3", "G_4", "G_5", "G_6", "G_7", "sG_1", "sG_2", "sG_3", "sG_4",
            "sche_mask_panel", "RESULT_folder", "panel_controll_1" },
        new[] { "schedule/prefab/pre_F_count_down_MC_s", "img_talk", "img_talk_text", "upper_idol", "trophy_real" },
        new[] { "schedule/prefab/pre_first_pitch_s", "Idol_motion" }, new[] { "schedule/prefab/pre_photo_shoot ", "main_team" },
        new[] { "schedule/prefab/pre_norveno_CF", "main_team" },
        new[] { "schedule/prefab/pre_Cinematography", "extra", "main_team" }, new[] { "schedule/prefab/pre_audio_star", "DJ_folder", "main_team" },
        new[] { "schedule/prefab/pre_bever_CF", "back_light", "main_team" }, new[] { "schedule/prefab/pre_drama_shooting", "Idol_folder_3", "main_team" },
        new[] { "schedule/prefab/pre_knowing_sis", "DJ_folder", "DJ_folder_2", "main_team" },
        new[] { "schedule/prefab/pre_runinng_w", "DJ_folder", "DJ_folder2", "dummy_folder", "main_team", "sche_dj_2", "sche_dj_3", "sche_dj_4",
            "sche_dj_5" },
        new[] { "schedule/prefab/pre_award", "idol_folder_0_0", "idol_folder_0_0_0", "idol_folder_0_1", "idol_folder_0_1_0", "idol_folder_0_3",
            "idol_folder_0_4", "candidate", "candidate_2", "sche_panel", "Idol_folder", "bodygaurd", "Down_fan", "fan_back", "fan_front",
            "effect_fodler", "TTTrophy" },
        new[] { "Prefab/SCHE_RESULT", "gitf_window" },
        new[] { "Prefab/Sangin/SanginResultCard", "top_bar_result" },
        new[] { "Prefab/norveno_contract", "content", "contract_panel", "idol_box", "idol_box_2" },
    };

    static void MonthPrefabs()
    {
        foreach (string show in Shows)
            foreach (string part in new[] { "Down_fan", "Down_fan2", "Down_fan3", "Down_fan4", "Down_fan5", "Down_fan6", "Down_fan7", "Up_fan",
                         "Idol_folder", "Idol_folder_1", "Idol_folder_2", "bodygaurd", "chat_folder", "camera_folder", "table", "table_folder" })
                StandInPlayer.InPrefab("schedule/prefab/" + show, part);
        foreach (string[] p in MonthParts)
            for (int i = 1; i < p.Length; i++) StandInPlayer.InPrefab(p[0], p[i]);
        // The merchant's stalls: the buy button that a purchase greys out.
        foreach (string stall in new[] { "Prefab/Sangin/Sangin_Item_Box_Hair", "Prefab/Sangin/Sangin_Item_Box_Clo" })
            StandInPlayer.Place<UnityEngine.UI.Button>(StandInPlayer.InPrefab(stall, "Button (1)"));
        // The solo first pitch's idol figure draws itself with its script.
        StandInPlayer.Place<idol_controll_4>(StandInPlayer.InPrefab("schedule/prefab/sche_idol_4"));
    }
}
