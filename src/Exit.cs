/*
 * Handles the back key by calling the close method of the window that Main_controll.GameOBJ_name
 * names. An open cash shop is dealt with before anything else. A fixed set of panel names goes to
 * the script of the screen that holds the panel. Any other name is looked up as a GameObject, and
 * Close tries each known script type in turn, stopping at the first one the object carries. When
 * nothing matches, the key does nothing.
 */
using UnityEngine;

/// <summary>
/// Back key (Main_controll.Update): closes the window named in Main_controll.GameOBJ_name the way
/// that window's own close button does. The cash shop opens over every window, so it is closed
/// first. A window without a close button (a casting or gacha in progress, a notice that must be
/// answered) stays open.
/// </summary>
public class Exit
{
    public static void ExitBtn()
    {
        // The flag and the found clone must both hold; a missing object converts to false, so
        // btn_exit is never called on nothing.
        if (Main_controll.CashShopOpen && GameObject.Find("CASH_SHOP(Clone)"))
        {
            GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().btn_exit();
            return;
        }

        // Steps and panels inside a screen are closed by the screen's script.
        switch (Main_controll.GameOBJ_name)
        {
            // These names are panels or steps inside a screen, so the screen's clone is found and
            // its script closes the panel.
            case "PRODUCING_Undo":
                Close<Producing_controll>(GameObject.Find("PRODUCING(Clone)"), w => w.btn_undo_controll());
                return;
            case "food_shop_panel":
                Close<FoodShop_controll>(GameObject.Find("SHOP(Clone)"), w => w.ExitBtn());
                return;
            case "Manage_Change_N":
                Close<manage_controll>(GameObject.Find("MANAGE(Clone)"), w => w.ExitNameWin());
                return;
            case "SelectLightStickWin":
                Close<manage_controll>(GameObject.Find("MANAGE(Clone)"), w => w.ExitLightSelect());
                return;
            case "SelectIdol_panel":
                Close<manage_Trainee>(GameObject.Find("MANAGE(Clone)"), w => w.ExitIdolPanel());
                return;
            case "Inven_SelectIdol_panel":
                Close<Inventory>(GameObject.Find("INVENTORY(Clone)"), w => w.SelectIdolPanelFalse());
                return;
            case "pro_Inven_SelectIdol_panel":
                // proINVENTORY is found without the (Clone) suffix that the other screens carry.
                Close<Inventory>(GameObject.Find("proINVENTORY"), w => w.SelectIdolPanelFalse());
                return;
        }

        // A window names itself; its script has the close button.
        GameObject window = GameObject.Find(Main_controll.GameOBJ_name);
        // No object has that name, so the key does nothing.
        if (window == null)
        {
            return;
        }
        // If one object carried several of these scripts, the first type listed would be the one
        // closed.
        if (Close<shop_controll>(window, w => w.btn_exit())) return;
        if (Close<schedule_controll>(window, w => w.btn_exit())) return;
        if (Close<topic_pick_controll>(window, w => w.btn_exit())) return;
        if (Close<Producing_controll>(window, w => w.btn_exit())) return;
        if (Close<album_title_controll>(window, w => w.btn_exit())) return;
        if (Close<album_completion_controll>(window, w => w.btn_exit())) return;
        if (Close<produ_result_controll>(window, w => w.exit())) return;
        if (Close<manage_controll>(window, w => w.btn_exit())) return;
        if (Close<Trainee_select>(window, w => w.Exit_Btn())) return;
        if (Close<MakeGroup>(window, w => w.ExitBtn())) return;
        if (Close<casting_controll>(window, w => w.btn_exit())) return;
        if (Close<Casting_window>(window, w => w.CloseWin())) return;
        if (Close<resultcard_trainee>(window, w => w.btn_exit())) return;
        if (Close<ResultCard>(window, w => w.ExitBtn())) return;
        if (Close<ResultCard_LuckyBox>(window, w => w.ExitBtn())) return;
        if (Close<SanginResultCard>(window, w => w.ExitBtn())) return;
        if (Close<RandomShop>(window, w => w.Btn_exit())) return;
        if (Close<inventory_controll>(window, w => w.btn_exit())) return;
        if (Close<NOTIFICATION_foodshop>(window, w => w.Exitbtn())) return;
        if (Close<sche_notifi_controll>(window, w => w.exitBtn())) return;
        if (Close<sche_result_controll>(window, w => w.btn_exit())) return;
        if (Close<concert_notifi>(window, w => w.exit())) return;
        if (Close<concert_result_cont>(window, w => w.exit())) return;
        if (Close<AhYukDae_Select>(window, w => w.ExitBtn())) return;
        if (Close<AkYukDae_confirm>(window, w => w.ExitBtn())) return;
        if (Close<QUEST>(window, w => w.ExitBtn())) return;
        if (Close<Trophy_controll>(window, w => w.ExitBtn())) return;
        if (Close<Event>(window, w => w.ExitBtn())) return;
        if (Close<NewTopic>(window, w => w.ExitBtn())) return;
        if (Close<mail_text>(window, w => w.btn_exit())) return;
        if (Close<notice_controll>(window, w => w.btn_exit())) return;
        if (Close<ATTENDANCE>(window, w => w.ExitBtn())) return;
        if (Close<setting_controll>(window, w => w.btn_exit())) return;
        if (Close<Review>(window, w => w.ExitBtn())) return;
        // This is last in the chain, so its result is not needed.
        Close<GameQuit>(window, w => w.ExitBtn());
    }

    /// <summary>
    /// Returns true after calling close on the T found on window; a null window or a missing T
    /// returns false, so the caller moves on to the next type.
    /// </summary>
    static bool Close<T>(GameObject window, System.Action<T> close) where T : Component
    {
        if (window == null)
        {
            return false;
        }
        // GetComponent searches this object only, not its children, so the script must sit on the
        // named object itself.
        T script = window.GetComponent<T>();
        if (script == null)
        {
            return false;
        }
        close(script);
        return true;
    }
}
