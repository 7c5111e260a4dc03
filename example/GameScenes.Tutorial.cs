// What the prefabs that the tutorial walks through hold (the parts its steps find by name), written once for the
// example and the tests. Called from GameScenes.Register.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    static void TutorialParts()
    {
        // MANAGE: the SNS list _4_list is the content of a scroll view (step 13 waits for the player to pull it up).
        GameObject list = StandInPlayer.InPrefab("Prefab/MANAGE", "SNS_scroll", "_4_list");
        list.transform.parent.gameObject.AddComponent<ScrollRect>().content = (RectTransform)list.transform;
        // In it, the button that opens an SNS account for an idol without one (step 14 points at it).
        StandInPlayer.InPrefab("Prefab/MANAGE", "SNS_scroll", "_4_list", "non");
        // The light stick picker's window (step 17 puts the dimmer into it; the picker is shown while it is open).
        StandInPlayer.InPrefab("Prefab/MANAGE", "SelectLightStickObj", "SelectLightStickWin");
        // The group panel's window that step 18 puts the contract bar into.
        StandInPlayer.InPrefab("Prefab/MANAGE", "MAIN_PANEL_3", "window_2");
        // The dismiss/ability dialog: its OK and cancel buttons (hidden after OK) and the exit shown then.
        foreach (string part in new[] { "OK_btn_EX", "Cancle_btn_EX", "btn_exit_EX" }) StandInPlayer.InPrefab("Prefab/ReallyExpulsion", part);
        // PRODUCING: the step panels the tutorial's dimmer goes into.
        foreach (string step in new[] { "step_2", "step_4" }) StandInPlayer.InPrefab("Prefab/PRODUCING", "MAIN_PANEL", step);
    }
}
