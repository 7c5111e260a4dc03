/*
 * Drives the item features of a saved game through StandInPlayer. Each test writes the player's
 * state into PlayerPrefs through Game.StartSaved and opens a screen by tapping a script method. It
 * then taps through the dialogs, advances simulated time and reads PlayerPrefs keys and screen
 * objects. Several tests tap once before setting Reachability or calling StandInStore.PayNext and
 * once after, so both the refusing and the granting branch are covered. Every test ends with
 * AssertRanClean, so an exception logged anywhere fails it even when the values match.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemTests
{
    // A saved game after the tutorial: one girl group of idols 3 and 7, 5,000 gems, 100,000,000 money; then its second start.
    static void StartSaved(Action prefs = null) => Game.StartSaved(() =>
    {
        PlayerPrefs.SetString("lang_int", "2");
        Game.Group(0, "Stars", "3", "7");
        // The gem count lives under "alone", and later asserts measure each price against this
        // 5,000.
        PlayerPrefs.SetInt("alone", 5000);
        PlayerPrefs.SetString("living_text", "100000000");
        prefs?.Invoke();
    });

    /// <summary>
    /// Game.Errors supplies up to four exception or error lines from the log as the failure
    /// message.
    /// </summary>
    static void AssertRanClean() => Assert.True(StandInPlayer.Exceptions == 0, Game.Errors());

    // Main_controll.open_shop_2: the SHOP prefab and its product cards.
    static FancyShop OpenShop()
    {
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_shop_2");
        StandInPlayer.Run(1f);
        return GameObject.Find("SHOP(Clone)/FANCY_SHOP").GetComponent<FancyShop>();
    }

    [Fact]
    public void Fancy_shop_ad_gacha_adds_a_new_hair_and_a_bought_duplicate_raises_its_stats()
    {
        StartSaved(() =>
        {
            // Product slot 1 is hair 150, which the player already owns as MyHair_0, so buying it
            // is a duplicate.
            PlayerPrefs.SetInt("RanProduct_1", 1);
            PlayerPrefs.SetInt("ProductHair_N_1_f", 150);
            PlayerPrefs.SetInt("NumOfHair", 1);
            PlayerPrefs.SetInt("MyHair_0", 150);
            PlayerPrefs.SetString("IdolHair3", "fh_co_150"); // idol 3 wears it
        });
        OpenShop();
        // Reachability is set before the draw; without it the draw stops at notice 32, as the
        // free-draw test shows.
        StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        StandInPlayer.Tap("FANCY_SHOP", "FancyShop", "Hair_0");
        StandInPlayer.Run(1f);
        // The draw adds a second hair other than 150, and time_first_check_Hair reads 1 while its
        // wait runs; the clothing draw shows it reaching 2 after five minutes.
        Assert.Equal(2, PlayerPrefs.GetInt("NumOfHair"));
        Assert.NotEqual(150, PlayerPrefs.GetInt("MyHair_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("time_first_check_Hair"));

        StandInPlayer.Tap("SHOP(Clone)", "shop_controll", "btn_Product_1_Hair");
        StandInPlayer.Run(1f);
        // The duplicate costs 5,000 − 4,500 = 500 gems and adds no new entry. Instead hair 150 and
        // its wearer, idol 3, both reach cool 20, while idol 7 stays at 10.
        Assert.Equal(4500, PlayerPrefs.GetInt("alone"));
        Assert.Equal(2, PlayerPrefs.GetInt("NumOfHair"));
        Assert.Equal("20", PlayerPrefs.GetString("Hair_N_150_cool"));
        Assert.Equal("20", PlayerPrefs.GetString("Char_N_3_cool"));
        Assert.Equal("10", PlayerPrefs.GetString("Char_N_7_cool"));
        AssertRanClean();
    }

    // A bought duplicate raises the stats of every wearer, also in another group with more members than the current one.
    [Fact]
    public void A_bought_duplicate_hair_raises_its_wearers_in_a_larger_other_group()
    {
        StartSaved(() =>
        {
            PlayerPrefs.SetInt("RanProduct_1", 1);
            PlayerPrefs.SetInt("ProductHair_N_1_f", 150);
            PlayerPrefs.SetInt("NumOfHair", 1);
            PlayerPrefs.SetInt("MyHair_0", 150);
            // Idol 13 is member index 2, which group 0's two members never reach, so the raise has
            // to walk group 1 by its own count of three.
            Game.Group(1, "Moons", "11", "12", "13");
            PlayerPrefs.SetString("IdolHair13", "fh_co_150"); // the third member of group 1 wears it
        });
        OpenShop();
        StandInPlayer.Tap("SHOP(Clone)", "shop_controll", "btn_Product_1_Hair");
        StandInPlayer.Run(1f);
        Assert.Equal("20", PlayerPrefs.GetString("Hair_N_150_cool"));
        Assert.Equal("20", PlayerPrefs.GetString("Char_N_13_cool"));
        AssertRanClean();
    }

    [Fact]
    public void Fancy_shop_free_draw_needs_the_internet_then_waits_five_minutes_and_an_ad_refreshes_the_products()
    {
        StartSaved(() =>
        {
            PlayerPrefs.SetInt("RanProduct_1", 1);
            PlayerPrefs.SetInt("ProductHair_N_1_f", 150);
        });
        FancyShop fancy = OpenShop();

        // With no Reachability yet, the tap opens notice 32 and NumOfHair stays 0.
        StandInPlayer.Tap("FANCY_SHOP", "FancyShop", "Hair_0");
        StandInPlayer.Frame();
        Assert.Equal(32, notification_controll.notifi_N);
        Assert.NotNull(GameObject.Find("NOTIFICATION(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("NumOfHair"));

        StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        StandInPlayer.Tap("FANCY_SHOP", "FancyShop", "Clo_0");
        StandInPlayer.Run(2f);
        // With the network, the clothing draw adds one item and disables its button.
        Assert.Equal(1, PlayerPrefs.GetInt("NumOfClo"));
        Assert.False(fancy.Clo_0_Btn.interactable);
        // After 300 seconds, five minutes, the button takes taps again and time_first_check_Clo
        // reads 2.
        StandInPlayer.Run(300f);
        Assert.True(fancy.Clo_0_Btn.interactable);
        Assert.Equal(2, PlayerPrefs.GetInt("time_first_check_Clo"));

        // Half a second after the refresh, product 1 holds a hair other than 150 and
        // event_time_product_1 reads 1799.
        StandInPlayer.Tap("FANCY_SHOP", "FancyShop", "ResetProduct_1_Btn");
        StandInPlayer.Run(0.5f);
        Assert.Equal(1799, PlayerPrefs.GetInt("event_time_product_1"));
        Assert.NotEqual(150, PlayerPrefs.GetInt("ProductHair_N_1_f"));
        AssertRanClean();
    }

    // The merchant of months 6 and 12 (date_controll.InstantSangin), past its greeting.
    static void OpenMerchant()
    {
        // InstantSangin puts the merchant up directly, and Btn_OK dismisses its greeting so the
        // stalls take taps.
        date_controll.InstantSangin();
        StandInPlayer.Frame();
        StandInPlayer.Tap("RandomShop(Clone)", "RandomShop", "Btn_OK");
        StandInPlayer.Frame();
    }

    // A stall of the merchant: the first one ("<Hair|Clo>/0/<n>") sells for pink gems, the others for gems.
    static Sangin_Item_Box Stall(bool pinkGems)
    {
        Sangin_Item_Box box = null;
        foreach (Sangin_Item_Box b in UnityEngine.Object.FindObjectsOfType<Sangin_Item_Box>())
            if ((b.name.Split('/')[1] == "0") == pinkGems) box = b;
        return box;
    }

    [Fact]
    public void Merchant_sells_a_special_item_for_gems_and_the_sponsor_pays_50_gems()
    {
        StartSaved(() => PlayerPrefs.SetString("AllFanAverage_0", "1500"));
        OpenMerchant();
        Sangin_Item_Box box = Stall(pinkGems: false);
        // The price is read from the stall's second button text with thousands commas removed, so
        // "1,200" parses as 1200.
        int price = int.Parse(box.Btn_t[1].text.Replace(",", ""));
        StandInPlayer.Tap(box.name, "Sangin_Item_Box", "Btn_buy");
        StandInPlayer.Frame();
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        StandInPlayer.Frame();
        // A purchase shows its result under top_bar_result, lowers the gems by exactly the price
        // and adds one special hair or clothing.
        Assert.NotNull(GameObject.Find("top_bar_result/Product"));
        Assert.Equal(5000 - price, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("NumOfSHair") + PlayerPrefs.GetInt("NumOfSClo"));
        Assert.Null(GameObject.Find("BUYORNOT(Clone)"));

        // Leaving the merchant records SanginApear_0 = 1 and brings up the norveno_contract
        // screen.
        StandInPlayer.Tap("RandomShop(Clone)", "RandomShop", "Btn_exit");
        StandInPlayer.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("SanginApear_0"));
        // btn_skip passes the intro, btn_0 shows a contract naming the group, and btn_1 then btn_2
        // accept it.
        StandInPlayer.Tap("norveno_contract(Clone)", "norveno_contect", "btn_skip");
        StandInPlayer.Tap("norveno_contract(Clone)", "norveno_contect", "btn_0");
        Assert.Contains("Stars", GameObject.Find("norveno_contract(Clone)").GetComponent<norveno_contect>().contract_text.text);
        StandInPlayer.Tap("norveno_contract(Clone)", "norveno_contect", "btn_1");
        StandInPlayer.Tap("norveno_contract(Clone)", "norveno_contect", "btn_2");
        StandInPlayer.Run(1f);
        // The sponsor adds 50 gems on top of what the purchase left, and norveno_intro_check moves
        // to 2.
        Assert.Equal(5000 - price + 50, PlayerPrefs.GetInt("alone"));
        Assert.Equal(2, PlayerPrefs.GetInt("norveno_intro_check"));
        StandInPlayer.Run(23f);   // past the skipped intro's timer: the offer does not come back to be paid twice
        Assert.False(GameObject.Find("norveno_contract(Clone)").GetComponent<norveno_contect>().screen_norveno[1].activeSelf);
        AssertRanClean();
    }

    // The Christmas window's button (cash_sell_itempakage_2.btn) opens HAIR_CLO_PAC_2.
    static HAIR_CLO_PAC_2 OpenPackages()
    {
        StandInPlayer.Tap("cash_sell_itempackage_2(Clone)", "cash_sell_itempakage_2", "btn");
        StandInPlayer.Run(0.5f);
        return GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>();
    }

    [Fact]
    public void Packages_are_granted_only_when_the_store_answers_paid()
    {
        StartSaved(() => PlayerPrefs.SetInt("x_mas_point", 300));
        HAIR_CLO_PAC_2 pac = OpenPackages();
        Assert.Equal("300", pac.point.text);
        StandInPlayer.Tap("HAIR_CLO_PAC_2(Clone)", "HAIR_CLO_PAC_2", "Btn_Select_MAN");

        // Without PayNext, neither the item nor the group purchase grants anything.
        StandInPlayer.Tap("HAIR_CLO_PAC_2(Clone)/ItemList/3", "HAIR_CLO_PAC_2_Idol", "BtnBuy");
        StandInPlayer.Tap("HAIR_CLO_PAC_2(Clone)/Group_list/Group_1", "Contest_Group_idol", "BtnBuy_Inapp");
        StandInPlayer.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("NumOfHair") + PlayerPrefs.GetInt("NumOfClo"));

        // PayNext is called before each purchase that should be paid.
        UnityEngine.Purchasing.StandInStore.PayNext();
        StandInPlayer.Tap("HAIR_CLO_PAC_2(Clone)/ItemList/3", "HAIR_CLO_PAC_2_Idol", "BtnBuy");
        StandInPlayer.Frame();
        // Item 3 grants hair 249 and clothing 249 together and opens notice 37.
        Assert.Equal(249, PlayerPrefs.GetInt("MyHair_0"));
        Assert.Equal(249, PlayerPrefs.GetInt("MyClo_0"));
        Assert.Equal(37, notification_controll.notifi_N);

        UnityEngine.Purchasing.StandInStore.PayNext();
        StandInPlayer.Tap("HAIR_CLO_PAC_2(Clone)/Group_list/Group_1", "Contest_Group_idol", "BtnBuy_Inapp");
        StandInPlayer.Frame();
        // The group package adds five of each on top of item 3's one, making 6. x_mas_point stays
        // at 300 because the store paid for it.
        Assert.Equal(6, PlayerPrefs.GetInt("NumOfHair"));
        Assert.Equal(6, PlayerPrefs.GetInt("NumOfClo"));
        Assert.Equal(300, PlayerPrefs.GetInt("x_mas_point"));
        AssertRanClean();
    }

    [Fact]
    public void Christmas_points_buy_a_contest_group_and_a_shortfall_shows_notice_43()
    {
        StartSaved(() => PlayerPrefs.SetInt("x_mas_point", 280));
        OpenPackages();

        // Btn_SetBuyOrNot opens the purchase dialog priced in Christmas points rather than through
        // the store.
        StandInPlayer.Tap("HAIR_CLO_PAC_2(Clone)/Group_list/Group_1", "Contest_Group_idol", "Btn_SetBuyOrNot");
        StandInPlayer.Frame();
        Assert.Equal("250", GameObject.Find("BUYORNOT(Clone)").GetComponent<BuyOrNot_controll>().Amount_t.text);
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        StandInPlayer.Frame();
        // 280 − 250 leaves 30 points, and the group grants five hairs and five clothings with
        // notice 37.
        Assert.Equal(30, PlayerPrefs.GetInt("x_mas_point"));
        Assert.Equal(5, PlayerPrefs.GetInt("NumOfHair"));
        Assert.Equal(5, PlayerPrefs.GetInt("NumOfClo"));
        Assert.Equal(37, notification_controll.notifi_N);
        Assert.Null(GameObject.Find("BUYORNOT(Clone)"));

        // With only 30 points left, confirming S_1 shows notice 43 and takes neither points nor
        // items.
        StandInPlayer.Tap("HAIR_CLO_PAC_2(Clone)/Contest_list/S_1", "HAIR_CLO_PAC_2_Idol", "Btn_SetBuyOrNot");
        StandInPlayer.Frame();
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        StandInPlayer.Frame();
        Assert.Equal(43, notification_controll.notifi_N);
        Assert.Equal(30, PlayerPrefs.GetInt("x_mas_point"));
        Assert.Equal(5, PlayerPrefs.GetInt("NumOfHair"));
        AssertRanClean();
    }

    // Main_controll.open_inventory: the INVENTORY prefab and its cards, over the office's idols.
    static Inventory OpenWardrobe()
    {
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_inventory");
        StandInPlayer.Run(0.5f);
        return GameObject.Find("INVENTORY(Clone)").GetComponent<Inventory>();
    }

    // The player picks a hair tile of the wardrobe (its script's SelectHair), then idol 3, then OK.
    static void WearOnIdol3(string tile, string script)
    {
        // Tiles sit under INVENTORY(Clone)/Parent as "<list>/0/<number>", and idol cards under
        // Idol_obj/0/<idol>.
        StandInPlayer.Tap("INVENTORY(Clone)/Parent/" + tile, script, "SelectHair");
        StandInPlayer.Tap("Idol_obj/0/3", "Inventory_member", "SelectIdol");
        StandInPlayer.Tap("INVENTORY(Clone)", "Inventory", "OKBtn");
        StandInPlayer.Frame();
    }

    [Fact]
    public void Dressing_an_idol_saves_the_hair_and_rebuilds_her_style_stats()
    {
        // Item ids in the catalogue's form: "<gender>h_<style>_<n>" for a shop hair, one word for a basic hair.
        StartSaved(() =>
        {
            // Hair 150 carries the id fh_co_150 and cool 30, both idols start in a basic hair, and
            // idol 3's cool is 25.
            PlayerPrefs.SetInt("NumOfHair", 1);
            PlayerPrefs.SetInt("MyHair_0", 150);
            PlayerPrefs.SetString("Hair_N_150_HairID", "fh_co_150");
            PlayerPrefs.SetString("Hair_N_150_cool", "30");
            foreach (string n in new[] { "3", "7" })
            {
                PlayerPrefs.SetString("BCD_N_Hair_" + n, "basichair" + n);
                PlayerPrefs.SetString("IdolHair" + n, "basichair" + n);
            }
            PlayerPrefs.SetString("Char_N_3_cool", "25");
        });
        Inventory inventory = OpenWardrobe();
        Assert.Equal("1", inventory.NumofType[0].text);

        WearOnIdol3("MyHair/0/150", "MyHair");
        Assert.Equal("fh_co_150", PlayerPrefs.GetString("IdolHair3"));
        Assert.Equal("150", PlayerPrefs.GetString("IdolHair_Number3"));
        // Wearing hair 150 saves its id and number and sets idol 3's cool to 25 + 30 = 55, while
        // idol 7 keeps her basic hair and 10.
        Assert.Equal("55", PlayerPrefs.GetString("Char_N_3_cool"));
        Assert.Equal("basichair7", PlayerPrefs.GetString("IdolHair7"));
        Assert.Equal("10", PlayerPrefs.GetString("Char_N_7_cool"));

        // Picking the same hair again takes it off: idol 3 goes back to basichair3 and her cool
        // drops back to 25.
        WearOnIdol3("MyHair/0/150", "MyHair");
        Assert.Equal("basichair3", PlayerPrefs.GetString("IdolHair3"));
        Assert.Equal("25", PlayerPrefs.GetString("Char_N_3_cool"));
        AssertRanClean();
    }

    [Fact]
    public void A_special_hair_from_the_special_tab_is_worn_and_adds_its_style_stats()
    {
        StartSaved(() =>
        {
            PlayerPrefs.SetInt("NumOfSHair", 1);
            PlayerPrefs.SetInt("MySHair_0", 11);   // the notice board's apple hair, 10 of each style
            PlayerPrefs.SetString("Char_N_3_cool", "25");
        });
        OpenWardrobe();
        // SpecialBtn switches the wardrobe to the special tab, whose tiles sit under SpHair and
        // use SpMyHair.
        StandInPlayer.Tap("INVENTORY(Clone)", "Inventory", "SpecialBtn");
        StandInPlayer.Frame();
        WearOnIdol3("SpHair/0/11", "SpMyHair");
        // A special hair is saved under IdolSpHair with an Sh_co id, and cool goes from 25 + 10 to
        // 35; idol 7 gets nothing.
        Assert.Equal("Sh_co_11", PlayerPrefs.GetString("IdolSpHair3"));
        Assert.Equal("35", PlayerPrefs.GetString("Char_N_3_cool"));
        Assert.Equal("", PlayerPrefs.GetString("IdolSpHair7"));
        AssertRanClean();
    }

    [Fact]
    public void Event_hair_can_be_claimed_after_two_hours_and_the_chosen_item_is_given()
    {
        StartSaved(() =>
        {
            // 60 seconds left plus 7,140 already filled make 7,200 seconds, the two-hour wait,
            // with the check at 1 while it runs.
            PlayerPrefs.SetInt("time_first_check_pickhair", 1);
            PlayerPrefs.SetInt("event_time_pickhair", 60);
            PlayerPrefs.SetInt("fill_int_pickhair", 7140);
        });
        Event_get_hair pick = GameObject.Find("event_get_hair(Clone)").GetComponent<Event_get_hair>();   // the promo button the start placed
        Assert.False(pick.btn_get.GetComponent<Button>().enabled);
        StandInPlayer.Run(PlayerPrefs.GetInt("event_time_pickhair") + 0.5f);
        // Just past the 60 seconds the check becomes 2 and the claim button is enabled.
        Assert.Equal(2, PlayerPrefs.GetInt("time_first_check_pickhair"));
        Assert.True(pick.btn_get.GetComponent<Button>().enabled);

        StandInPlayer.Tap("event_get_hair(Clone)", "Event_get_hair", "btn_click");
        StandInPlayer.Frame();
        StandInPlayer.Tap("EVENTHAIR_SELECT_list/_1/5", "HAIR_CLO_PAC_product", "SelectHairBtn");
        StandInPlayer.Tap("EVENTHAIR_SELECT_list/_1/5", "HAIR_CLO_PAC_product", "OkBtn");
        StandInPlayer.Run(0.5f);
        // The claim gives hair 276 and no clothing, closes the selection and restarts the wait:
        // the check is back at 1 and the timer reads 7199, just under a fresh 7,200.
        Assert.Equal(1, PlayerPrefs.GetInt("NumOfHair"));
        Assert.Equal(276, PlayerPrefs.GetInt("MyHair_0"));
        Assert.Equal(0, PlayerPrefs.GetInt("NumOfClo"));
        Assert.Null(GameObject.Find("EVENTHAIR_SELECT(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("time_first_check_pickhair"));
        Assert.Equal(7199, PlayerPrefs.GetInt("event_time_pickhair"));
        Assert.False(pick.btn_get.GetComponent<Button>().enabled);
        AssertRanClean();
    }

    [Fact]
    public void Lucky_box_opened_with_an_ad_gives_gems_or_a_special_item()
    {
        StartSaved(() => PlayerPrefs.SetInt("FirstOnce", 1));
        Main_controll.Random_LuckyBox();
        StandInPlayer.Run(4.5f);

        StandInPlayer.Tap("LuckyBox(Clone)", "LuckyBox", "first_btn");
        StandInPlayer.Frame();
        // Go_To_living without the network opens notice 32 and leaves the box in place.
        StandInPlayer.Tap("SCHE_NOTIFI(Clone)", "sche_notifi_controll", "Go_To_living");
        StandInPlayer.Frame();
        Assert.Equal(32, notification_controll.notifi_N);
        Assert.NotNull(GameObject.Find("LuckyBox(Clone)"));

        StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        StandInPlayer.Tap("SCHE_NOTIFI(Clone)", "sche_notifi_controll", "Go_To_living");
        StandInPlayer.Run(1f);
        Assert.Null(GameObject.Find("LuckyBox(Clone)"));
        Assert.Null(GameObject.Find("SCHE_NOTIFI(Clone)"));
        // Gains are measured from the 5,000 gems the save started with.
        int gems = PlayerPrefs.GetInt("alone") - 5000;
        int items = PlayerPrefs.GetInt("NumOfSHair") + PlayerPrefs.GetInt("NumOfSClo");
        // LuckyBox.ran picks the prize: 2 means 50 to 499 gems and no item, and any other value
        // means one special item and no gems.
        if (LuckyBox.ran == 2)
            Assert.True(gems >= 50 && gems < 500 && items == 0, gems + " gems, " + items + " items");
        else
            Assert.True(gems == 0 && items == 1, gems + " gems, " + items + " items");
        Assert.Equal(1f, PlayerPrefs.GetFloat("DQ_2_luckybox_pt"));
        AssertRanClean();
    }

    [Fact]
    public void Purchase_dialog_refuses_a_gem_or_pink_gem_shortfall_with_notice_2_and_takes_nothing()
    {
        // The save has only 100 gems, and with no "idol" key it has 0 pink gems.
        StartSaved(() => PlayerPrefs.SetInt("alone", 100));
        OpenMerchant();
        StandInPlayer.Tap(Stall(pinkGems: true).name, "Sangin_Item_Box", "Btn_buy");
        StandInPlayer.Frame();
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        StandInPlayer.Frame();
        Assert.Equal(2, notification_controll.notifi_N);
        Assert.Null(GameObject.Find("BUYORNOT(Clone)"));

        // notifi_N is reset so the second check can't pass on the value left by the first refusal.
        notification_controll.notifi_N = 0;
        StandInPlayer.Tap(Stall(pinkGems: false).name, "Sangin_Item_Box", "Btn_buy");
        StandInPlayer.Frame();
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        StandInPlayer.Frame();
        Assert.Equal(2, notification_controll.notifi_N);
        // Neither refusal takes gems or pink gems, and neither adds a special item.
        Assert.Equal(100, PlayerPrefs.GetInt("alone"));
        Assert.Equal(0, PlayerPrefs.GetInt("idol"));
        Assert.Equal(0, PlayerPrefs.GetInt("NumOfSHair") + PlayerPrefs.GetInt("NumOfSClo"));
        AssertRanClean();
    }

    [Fact]
    public void Wardrobe_lists_only_the_group_gender_and_counts_the_special_items()
    {
        StartSaved(() =>
        {
            // Hair 150 has a female id and hair 20 a male one (fh_ against mh_), while group 0 is
            // female.
            PlayerPrefs.SetInt("NumOfHair", 2);
            PlayerPrefs.SetInt("MyHair_0", 150);
            PlayerPrefs.SetString("Hair_N_150_HairID", "fh_co_150");
            PlayerPrefs.SetInt("MyHair_1", 20);
            PlayerPrefs.SetString("Hair_N_20_HairID", "mh_co_20");
            PlayerPrefs.SetInt("NumOfSHair", 2);
            PlayerPrefs.SetInt("MySHair_1", 1);
            PlayerPrefs.SetInt("NumOfSClo", 1);
        });
        Inventory inventory = OpenWardrobe();
        // Only the female hair is counted and laid out as a tile.
        Assert.Equal("1", inventory.NumofType[0].text);
        Assert.Equal(1, inventory.Parent.transform.childCount);
        Assert.NotNull(GameObject.Find("Parent/MyHair/0/150"));
        // The special total 3 is two hairs plus one clothing, also kept in Inventory's static
        // counts.
        Assert.Equal("3", inventory.NumofSpItems.text);
        Assert.Equal(2, Inventory.NumofSpHair);
        Assert.Equal(1, Inventory.NumofSpClo);
        AssertRanClean();
    }

    [Fact]
    public void The_free_hair_draw_takes_no_click_during_its_five_minute_wait()
    {
        StartSaved(() => PlayerPrefs.SetInt("MyHair_0", 150));
        OpenShop();
        StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        StandInPlayer.Tap("FANCY_SHOP/Hair_0_Btn", "FancyShop", "Hair_0");
        StandInPlayer.Run(1f);
        int hairs = PlayerPrefs.GetInt("NumOfHair");
        // A second tap during the five-minute wait is refused because the button is not
        // interactable, so NumOfHair stays where the first draw left it.
        StandInPlayer.Tap("FANCY_SHOP/Hair_0_Btn", "FancyShop", "Hair_0");
        StandInPlayer.Run(1f);
        Assert.Equal(hairs, PlayerPrefs.GetInt("NumOfHair"));
        Assert.Contains("Tap refused: FANCY_SHOP/Hair_0_Btn is not interactable", StandInPlayer.Log);
        AssertRanClean();
    }
}
