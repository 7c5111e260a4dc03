// What the sports-day prefabs carry (scripts, named parts, colliders, fields wired to each other), written once for
// the example and the tests; and the album sale screen's fan rows. Called from GameScenes.Register.
using UnityEngine;

public static partial class GameScenes
{
    static void SportsDayAndSale()
    {
        StandInPlayer.Place<Member_AhYukDae>("Prefab/AhYukDae/Member_AhYukDae");
        StandInPlayer.Place<AkYukDae_confirm>("Prefab/AhYukDae/AhYukDae_confirm");
        StandInPlayer.Place<Ah_Enemy_Idol>("Prefab/AhYukDae/Ah_Enemy_Idol");
        StandInPlayer.Place<AhYukDae_MeIdol>("Prefab/AhYukDae/Ah_Me_Idol");
        StandInPlayer.Place<Ah_CheeringMember>("Prefab/AhYukDae/Ah_CheeringMember");
        foreach (string touched in new[] { "Ah_Enemy_Idol", "Ah_Me_Idol", "rail_end", "rail_end_en", "Huddle", "Huddle_en" })
            StandInPlayer.Place<BoxCollider>("Prefab/AhYukDae/" + touched);
        // The screen: the race's own rival runner and its points (start of the scroll, the rail end's stop) in the race
        // ground, the LED board holding the cheer line, the archery target's gold ring; result and reward panels hidden.
        const string Screen = "Prefab/AkYukDae";
        StandInPlayer.Place<Ah_Enemy_Idol>(StandInPlayer.InPrefab(Screen, "race_obj", "Ah_Enemy_Idol"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "race_obj", "Ah_Enemy_Idol"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "race_obj", "MovePoint"));
        StandInPlayer.Place<Race_StopPoint>(StandInPlayer.InPrefab(Screen, "race_obj", "StopPoint"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "race_obj", "StopPoint"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "archery_obj", "Yellow"));
        AhYukDae game = StandInPlayer.Place<AhYukDae>(Screen);
        StandInPlayer.Place<AhYukDaeBarPoint>(game.Bar_Point);
        game.Finish_obj.SetActive(false);
        game.RewardPanel.SetActive(false);
        game.LED_t.transform.SetParent(StandInPlayer.InPrefab(Screen, "LED").transform, false);

        // The album sale: walkers come down the mirrored lower row (Down_fan_f) and buyers go up the upper one to the counter.
        const string Sale = "Prefab/Album_sell";
        foreach (string part in new[] { "Up_fan_f", "aBG", "sell_man", "fire_sell" }) StandInPlayer.InPrefab(Sale, part);
        StandInPlayer.InPrefab(Sale, "Down_fan_f").transform.localScale = new Vector3(-1, 1, 1);
    }
}
