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
        // Its scripts, and its wardrobe proINVENTORY (the idol list's _Inventroy) on the last step's panel, hidden until the
        // screen shows that step, with the item list proParent and the idol picker pro_Inven_SelectIdol_panel.
        const string Producing = "Prefab/PRODUCING";
        StandInPlayer.InPrefab(Producing, "panel_step4").SetActive(false);
        GameObject wardrobe = StandInPlayer.InPrefab(Producing, "panel_step4", "proINVENTORY");
        Inventory inventory = StandInPlayer.Place<Inventory>(wardrobe);
        inventory.Parent = StandInPlayer.InPrefab(Producing, "panel_step4", "proINVENTORY", "proParent");
        inventory.Inven_SelectIdol_Panel = StandInPlayer.InPrefab(Producing, "panel_step4", "proINVENTORY", "pro_Inven_SelectIdol_panel");
        inventory.Inven_SelectIdol_Panel.SetActive(false);
        StandInPlayer.Place<INVENTORY_Idol>(wardrobe);
        StandInPlayer.Place<Producing_controll>(Producing);
        StandInPlayer.Place<ProducingIdol_controll>(Producing)._Inventroy = inventory;
        StandInPlayer.Place<producing_text>(Producing);
        // The album sale's raise button, that step 80 puts the dimmer into.
        StandInPlayer.InPrefab("Prefab/Album_sell", "btn_up");
        // The concert pre-sale's interface panel, that step 98 puts the dimmer into.
        StandInPlayer.InPrefab("Prefab/Concert_sell", "interface");
        // MANAGE's trainee panel and tab, which the trainee list's select modes colour; its scripts (after the parts above,
        // which their fields take); its rename window is the part Manage_Change_N.
        foreach (string part in new[] { "MAIN_PANEL_2", "btn_Trainee" }) StandInPlayer.InPrefab("Prefab/MANAGE", part);
        foreach (string script in new[] { "manage_Trainee", "manage_company", "manage_Group" }) StandInPlayer.Place(StandInPlayer.InPrefab("Prefab/MANAGE"), script);
        StandInPlayer.Place<manage_controll>(StandInPlayer.InPrefab("Prefab/MANAGE")).NameChangeWin.name = "Manage_Change_N";
    }
}
