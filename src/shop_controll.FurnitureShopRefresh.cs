/*
 * Rebuilds the furniture shop panel from saved progress. furniture_controll reads nine slot levels
 * and the company level from PlayerPrefs and works out each slot's price from its level. It then
 * uses those values to set lock overlays, price-text colors, level labels, the capped state and
 * icon sprites. Slot 8 sets its own price tier and icon tier, and its level also decides whether
 * slots 4 to 7 are locked; slots 0 to 3 and 8 are locked or unlocked by the company level. Every
 * value is read again from PlayerPrefs on each call, and the price-text color array is filled only
 * on the first call. The method ends by calling SetIDOLHOME and then SetInterior on an object
 * named IDOLHOME(Clone), if one is found.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public partial class shop_controll : MonoBehaviour {

    /// <summary>
    /// The starting color of each of the nine price texts, read from their Text components the
    /// first time furniture_controll runs and not changed after that. It stays null until that
    /// first call, and its nine entries match slot indices 0 to 8.
    /// </summary>
    private Color[] furni_price_color;

    /// <summary>
    /// Refreshes every furniture slot in a fixed order: levels, prices, locks, colors, labels,
    /// capped state, icons, then the IDOLHOME step. Later steps read the levels and prices written
    /// by earlier ones, so the loads and the price math must stay at the top. The method indexes
    /// furni_lv, furni_price, furni_price_Text, furni_lv_Text, btn_furni_lock, btn_furni_up and
    /// furni_icon up to 8, and furni_n_Text up to 7. A shorter array throws
    /// IndexOutOfRangeException partway through and leaves the panel half updated.
    /// </summary>
    public void furniture_controll()
    {
        // Each level is read with a default of 1, so a slot that was never saved shows level 1 and
        // costs one unit of its multiplier rather than zero.
        furni_lv[0] = PlayerPrefs.GetInt("living_lv", 1);
        furni_lv[1] = PlayerPrefs.GetInt("kitchen_lv", 1);
        furni_lv[2] = PlayerPrefs.GetInt("bathroom_lv", 1);
        furni_lv[3] = PlayerPrefs.GetInt("room1_lv", 1);
        furni_lv[4] = PlayerPrefs.GetInt("room2_lv", 1);
        furni_lv[5] = PlayerPrefs.GetInt("room3_lv", 1);
        furni_lv[6] = PlayerPrefs.GetInt("room4_lv", 1);
        furni_lv[7] = PlayerPrefs.GetInt("room5_lv", 1);
        // Nine fixed keys map one to one onto indices 0 to 8, and renaming a key changes which
        // saved value a slot shows. Index 8 is the home level, which also drives the price tiers,
        // up_img, the locks of slots 4 to 7 and the home icon.
        furni_lv[8] = PlayerPrefs.GetInt("home_lv", 1);
        // up_img is shown only at home levels 24, 49, 74 and 99. Each of these is one level below
        // a threshold (25, 50, 75, 100) where the home price multiplier and icon change and one of
        // slots 4 to 7 unlocks. The non-short-circuit | evaluates all four comparisons, which for
        // these plain int tests gives the same result as ||.
        if ((furni_lv[8] == 24) | (furni_lv[8] == 49) | (furni_lv[8] == 74) | (furni_lv[8] == 99))
        {
            up_img.SetActive(true);
        }
        else
        {
            up_img.SetActive(false);
        }
        // The home price is its level times a tier multiplier, and the tiers step up at the same
        // thresholds that unlock slots 4 to 7. The literals are beyond int range, so each product
        // is computed in long arithmetic. Level 24 gives 24 × 100000000000 = 2400000000000, while
        // level 25 jumps to 25 × 500000000000 = 12500000000000, more than five times as much for
        // one level.
        if (furni_lv[8] < 25)
        {
            furni_price[8] = furni_lv[8] * 100000000000;
        }
        // The five ranges do not overlap and together cover every int, so exactly one assignment
        // runs on each call. A stored level of 0 gives a price of 0, and a level below zero gives
        // a price below zero. Level 49 costs 49 × 500000000000 = 24500000000000.
        if (furni_lv[8] < 50 && furni_lv[8] >= 25)
        {
            furni_price[8] = furni_lv[8] * 500000000000;
        }
        // Level 50 opens this tier at 50 × 1000000000000 = 50000000000000, and level 74 costs
        // 74000000000000.
        if (furni_lv[8] < 75 && furni_lv[8] >= 50)
        {
            furni_price[8] = furni_lv[8] * 1000000000000;
        }
        // Level 75 costs 75 × 5000000000000 = 375000000000000, and level 99 costs 495000000000000.
        if (furni_lv[8] < 100 && furni_lv[8] >= 75)
        {
            furni_price[8] = furni_lv[8] * 5000000000000;
        }
        // This top range has no upper bound, so any level from 100 up uses the largest multiplier;
        // level 100 gives 1000000000000000.
        if (furni_lv[8]>= 100)
        {
            furni_price[8] = furni_lv[8] * 10000000000000;
        }
        // Slots 0 to 7 share one flat multiplier with no tiers, so their price grows in a straight
        // line with the level. Level 1 costs 50000000000, level 3 costs 150000000000 and level 100
        // costs 5000000000000.
        furni_price[0] = furni_lv[0] * 50000000000;
        furni_price[1] = furni_lv[1] * 50000000000;
        furni_price[2] = furni_lv[2] * 50000000000;
        furni_price[3] = furni_lv[3] * 50000000000;
        furni_price[4] = furni_lv[4] * 50000000000;
        furni_price[5] = furni_lv[5] * 50000000000;
        furni_price[6] = furni_lv[6] * 50000000000;
        furni_price[7] = furni_lv[7] * 50000000000;
        // The company level is read here without a default, so a key that was never saved gives 0.
        // The value is written into the static Company_controll.Company_Lv, replacing what that
        // field held before this call for every other reader of it.
        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");
        if (Company_controll.Company_Lv < 20)
        {
            for (int i = 0; i < btn_furni_lock.Length; i++)
            {
                btn_furni_lock[i].SetActive(false);
            }
        }
        // Slots 8, 0, 1, 2 and 3 share one gate: each lock object stays visible while the company
        // level is under 10 and is hidden from 10 up. Company level 9 shows all five locks, and
        // company level 10 hides all five at once.
        if (Company_controll.Company_Lv >= 10)
        {
            btn_furni_lock[8].SetActive(false);
        }
        else
        {
            btn_furni_lock[8].SetActive(true);
        }
        if (Company_controll.Company_Lv >= 10)
        {
            btn_furni_lock[0].SetActive(false);
        }
        else
        {
            btn_furni_lock[0].SetActive(true);
        }
        if (Company_controll.Company_Lv >= 10)
        {
            btn_furni_lock[1].SetActive(false);
        }
        else
        {
            btn_furni_lock[1].SetActive(true);
        }
        if (Company_controll.Company_Lv >= 10)
        {
            btn_furni_lock[2].SetActive(false);
        }
        else
        {
            btn_furni_lock[2].SetActive(true);
        }
        if (Company_controll.Company_Lv >= 10)
        {
            btn_furni_lock[3].SetActive(false);
        }
        else
        {
            btn_furni_lock[3].SetActive(true);
        }
        // Slots 4 to 7 are gated by the home level rather than the company level, at 25, 50, 75
        // and 100. Home level 60 hides the locks of slots 4 and 5 but keeps those of slots 6 and 7
        // visible. The same level falls in the icon_home_2 tier and the 1000000000000 price tier.
        if (furni_lv[8] >= 25)
        {
            btn_furni_lock[4].SetActive(false);
        }
        else
        {
            btn_furni_lock[4].SetActive(true);
        }
        if (furni_lv[8] >= 50)
        {
            btn_furni_lock[5].SetActive(false);
        }
        else
        {
            btn_furni_lock[5].SetActive(true);
        }
        if (furni_lv[8] >= 75)
        {
            btn_furni_lock[6].SetActive(false);
        }
        else
        {
            btn_furni_lock[6].SetActive(true);
        }
        // Slot 7 unlocks only at home level 100, the same level at which slot 8 itself switches to
        // MAX further down.
        if (furni_lv[8] >= 100)
        {
            btn_furni_lock[7].SetActive(false);
        }
        else
        {
            btn_furni_lock[7].SetActive(true);
        }
        // The price text turns red when the price exceeds Money_controll.living. An affordable
        // price gets back the color its text had on the first refresh.
        if (furni_price_color == null)
        {
            // The capture has to come before any red is written below in this call. Otherwise a
            // slot that was unaffordable on the first refresh would store red as its starting
            // color and never return to its normal color.
            furni_price_color = new Color[9];
            for (int i = 0; i < 9; i++) furni_price_color[i] = furni_price_Text[i].GetComponent<Text>().color;
        }
        // Resetting all nine texts before the checks below makes each red state depend only on the
        // current price and money. A slot that became affordable since the last call therefore
        // loses its red.
        for (int i = 0; i < 9; i++) furni_price_Text[i].GetComponent<Text>().color = furni_price_color[i];
        // Each slot is compared with Money_controll.living using a strict greater-than, so a price
        // exactly equal to the money keeps its starting color. Slot 0 at level 3 costs
        // 150000000000: with 100000000000 of money it turns red, and with 150000000000 it does
        // not.
        if (furni_price[0] > Money_controll.living)
        {
            furni_price_Text[0].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        if (furni_price[1] > Money_controll.living)
        {
            furni_price_Text[1].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        if (furni_price[2] > Money_controll.living)
        {
            furni_price_Text[2].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        if (furni_price[3] > Money_controll.living)
        {
            furni_price_Text[3].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        if (furni_price[4] > Money_controll.living)
        {
            furni_price_Text[4].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        if (furni_price[5] > Money_controll.living)
        {
            furni_price_Text[5].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        if (furni_price[6] > Money_controll.living)
        {
            furni_price_Text[6].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        if (furni_price[7] > Money_controll.living)
        {
            furni_price_Text[7].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        // The home slot is compared using its tiered price, so a single level-up across a
        // threshold can turn it red. With 3000000000000 of money, level 24 (2400000000000) stays
        // normal, but level 25 (12500000000000) turns red.
        if (furni_price[8] > Money_controll.living)
        {
            furni_price_Text[8].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        // money_text_furni runs after the price array is filled and the colors are set. The capped
        // blocks further down run after it, so for a slot at 100 or more their text and color
        // replace anything it writes to the same price text.
        money_text_furni();
        // Each level label joins one string from text_controll.data, at the fixed row 1763 and the
        // column picked by setting_controll.lang_int, with a space and the level. A level of 7
        // reads as that string followed by " 7".
        furni_lv_Text[0].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int],furni_lv[0]);
        furni_lv_Text[1].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int], furni_lv[1]);
        furni_lv_Text[2].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int], furni_lv[2]);
        furni_lv_Text[3].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int], furni_lv[3]);
        furni_lv_Text[4].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int], furni_lv[4]);
        furni_lv_Text[5].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int], furni_lv[5]);
        furni_lv_Text[6].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int], furni_lv[6]);
        furni_lv_Text[7].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int], furni_lv[7]);
        // Slot 8 gets the same label form as the other slots, with the same shared string before
        // the home level.
        furni_lv_Text[8].text = string.Format("{0} {1}", text_controll.data[1763][setting_controll.lang_int], furni_lv[8]);
        // The "+N" texts exist only for slots 0 to 7 and repeat the level, so level 12 shows
        // "+12". The home slot has no such text here, which is why furni_n_Text is only indexed up
        // to 7.
        furni_n_Text[0].text = string.Format("+{0}",furni_lv[0]);
        furni_n_Text[1].text = string.Format("+{0}", furni_lv[1]);
        furni_n_Text[2].text = string.Format("+{0}", furni_lv[2]);
        furni_n_Text[3].text = string.Format("+{0}", furni_lv[3]);
        furni_n_Text[4].text = string.Format("+{0}", furni_lv[4]);
        furni_n_Text[5].text = string.Format("+{0}", furni_lv[5]);
        furni_n_Text[6].text = string.Format("+{0}", furni_lv[6]);
        furni_n_Text[7].text = string.Format("+{0}", furni_lv[7]);
        // The cap is 100 for every slot. At or above it, the level label becomes "MAX" and so does
        // the price text, because string.Format ignores the price argument when the format has no
        // placeholder. The price text is then set red whatever the money, and the slot's upgrade
        // button object is hidden.
        if (furni_lv[0]>=100)
        {
            furni_lv_Text[0].text = string.Format("MAX");
            furni_price_Text[0].text = string.Format("MAX", furni_price[0]);
            furni_price_Text[0].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            // This method only ever hides a btn_furni_up entry and never sets one active.
            btn_furni_up[0].SetActive(false);
        }
        // Slot 1 and the slots after it take the same capped branch, each touching only its own
        // index.
        if (furni_lv[1] >= 100)
        {
            furni_lv_Text[1].text = string.Format("MAX");
            furni_price_Text[1].text = string.Format("MAX", furni_price[1]);
            furni_price_Text[1].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            btn_furni_up[1].SetActive(false);
        }
        if (furni_lv[2] >= 100)
        {
            furni_lv_Text[2].text = string.Format("MAX");
            furni_price_Text[2].text = string.Format("MAX", furni_price[2]);
            furni_price_Text[2].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            btn_furni_up[2].SetActive(false);
        }
        if (furni_lv[3] >= 100)
        {
            furni_lv_Text[3].text = string.Format("MAX");
            furni_price_Text[3].text = string.Format("MAX", furni_price[3]);
            furni_price_Text[3].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            btn_furni_up[3].SetActive(false);
        }
        if (furni_lv[4] >= 100)
        {
            furni_lv_Text[4].text = string.Format("MAX");
            furni_price_Text[4].text = string.Format("MAX", furni_price[4]);
            furni_price_Text[4].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            btn_furni_up[4].SetActive(false);
        }
        if (furni_lv[5] >= 100)
        {
            furni_lv_Text[5].text = string.Format("MAX");
            furni_price_Text[5].text = string.Format("MAX", furni_price[5]);
            furni_price_Text[5].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            btn_furni_up[5].SetActive(false);
        }
        if (furni_lv[6] >= 100)
        {
            furni_lv_Text[6].text = string.Format("MAX");
            furni_price_Text[6].text = string.Format("MAX", furni_price[6]);
            furni_price_Text[6].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            btn_furni_up[6].SetActive(false);
        }
        if (furni_lv[7] >= 100)
        {
            furni_lv_Text[7].text = string.Format("MAX");
            furni_price_Text[7].text = string.Format("MAX", furni_price[7]);
            furni_price_Text[7].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            btn_furni_up[7].SetActive(false);
        }
        // For the home slot, the cap matches its top price tier and the unlock of slot 7. At level
        // 100 the home price computed earlier is still stored in furni_price[8], but only "MAX" is
        // displayed.
        if (furni_lv[8] >= 100)
        {
            furni_lv_Text[8].text = string.Format("MAX");
            furni_price_Text[8].text = string.Format("MAX", furni_price[8]);
            furni_price_Text[8].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            btn_furni_up[8].SetActive(false);
        }
        // The home icon follows the same five tiers as the home price: icon_home_0 below 25, then
        // one sprite per 25 levels up to icon_home_4. Resources.Load looks the path up under a
        // Resources folder and returns null when no sprite is there, which leaves the Image with
        // no sprite.
        if (furni_lv[8] < 25)
        {
            furni_icon[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_home_0");
        }
        if (furni_lv[8] >= 25 && furni_lv[8] < 50)
        {
            furni_icon[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_home_1");
        }
        if (furni_lv[8] >= 50 && furni_lv[8] < 75)
        {
            furni_icon[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_home_2");
        }
        if (furni_lv[8] >= 75 && furni_lv[8] < 100)
        {
            furni_icon[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_home_3");
        }
        // Home level 100 and above all map to icon_home_4, since this last range has no upper
        // bound.
        if (furni_lv[8] >= 100)
        {
            furni_icon[8].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_home_4");
        }
        // Slots 0 to 7 each use 20 icon steps of five levels. For levels 0 to 99 the suffix is the
        // level divided by 5 with the remainder dropped, so level 1 gives _0 and level 37 gives _7
        // (the 35 to 39 range). Any level below 5, including 0 or a value below zero, takes _0.
        // All twenty tests run on every call, but only the matching branch loads a sprite.
        if (furni_lv[0] < 5)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_0");
        }
        if (furni_lv[0] >= 5 && furni_lv[0] < 10)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_1");
        }
        if (furni_lv[0] >= 10 && furni_lv[0] < 15)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_2");
        }
        if (furni_lv[0] >= 15 && furni_lv[0] < 20)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_3");
        }
        if (furni_lv[0] >= 20 && furni_lv[0] < 25)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_4");
        }
        if (furni_lv[0] >= 25 && furni_lv[0] < 30)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_5");
        }
        if (furni_lv[0] >= 30 && furni_lv[0] < 35)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_6");
        }
        if (furni_lv[0] >= 35 && furni_lv[0] < 40)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_7");
        }
        if (furni_lv[0] >= 40 && furni_lv[0] < 45)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_8");
        }
        if (furni_lv[0] >= 45 && furni_lv[0] < 50)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_9");
        }
        if (furni_lv[0] >= 50 && furni_lv[0] < 55)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_10");
        }
        if (furni_lv[0] >= 55 && furni_lv[0] < 60)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_11");
        }
        if (furni_lv[0] >= 60 && furni_lv[0] < 65)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_12");
        }
        if (furni_lv[0] >= 65 && furni_lv[0] < 70)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_13");
        }
        if (furni_lv[0] >= 70 && furni_lv[0] < 75)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_14");
        }
        if (furni_lv[0] >= 75 && furni_lv[0] < 80)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_15");
        }
        if (furni_lv[0] >= 80 && furni_lv[0] < 85)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_16");
        }
        if (furni_lv[0] >= 85 && furni_lv[0] < 90)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_17");
        }
        if (furni_lv[0] >= 90 && furni_lv[0] < 95)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_18");
        }
        // This is the only range that uses <=, which keeps level 100 on _19 together with 95 to
        // 99. A level above 100 matches none of the twenty branches, so the icon keeps the sprite
        // it already had.
        if (furni_lv[0] >= 95 && furni_lv[0] <= 100)
        {
            furni_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_liv_19");
        }
        // Slot 1 repeats the slot 0 mapping with the icon_ki_ prefix, so level 52 loads
        // icon_ki_10.
        if (furni_lv[1] < 5)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_0");
        }
        if (furni_lv[1] >= 5 && furni_lv[1] < 10)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_1");
        }
        if (furni_lv[1] >= 10 && furni_lv[1] < 15)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_2");
        }
        if (furni_lv[1] >= 15 && furni_lv[1] < 20)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_3");
        }
        if (furni_lv[1] >= 20 && furni_lv[1] < 25)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_4");
        }
        if (furni_lv[1] >= 25 && furni_lv[1] < 30)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_5");
        }
        if (furni_lv[1] >= 30 && furni_lv[1] < 35)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_6");
        }
        if (furni_lv[1] >= 35 && furni_lv[1] < 40)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_7");
        }
        if (furni_lv[1] >= 40 && furni_lv[1] < 45)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_8");
        }
        if (furni_lv[1] >= 45 && furni_lv[1] < 50)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_9");
        }
        if (furni_lv[1] >= 50 && furni_lv[1] < 55)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_10");
        }
        if (furni_lv[1] >= 55 && furni_lv[1] < 60)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_11");
        }
        if (furni_lv[1] >= 60 && furni_lv[1] < 65)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_12");
        }
        if (furni_lv[1] >= 65 && furni_lv[1] < 70)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_13");
        }
        if (furni_lv[1] >= 70 && furni_lv[1] < 75)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_14");
        }
        if (furni_lv[1] >= 75 && furni_lv[1] < 80)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_15");
        }
        if (furni_lv[1] >= 80 && furni_lv[1] < 85)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_16");
        }
        if (furni_lv[1] >= 85 && furni_lv[1] < 90)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_17");
        }
        if (furni_lv[1] >= 90 && furni_lv[1] < 95)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_18");
        }
        if (furni_lv[1] >= 95 && furni_lv[1] <= 100)
        {
            furni_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_ki_19");
        }
        // Slot 2 repeats the same twenty ranges with the icon_bath_ prefix.
        if (furni_lv[2] < 5)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_0");
        }
        if (furni_lv[2] >= 5 && furni_lv[2] < 10)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_1");
        }
        if (furni_lv[2] >= 10 && furni_lv[2] < 15)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_2");
        }
        if (furni_lv[2] >= 15 && furni_lv[2] < 20)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_3");
        }
        if (furni_lv[2] >= 20 && furni_lv[2] < 25)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_4");
        }
        if (furni_lv[2] >= 25 && furni_lv[2] < 30)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_5");
        }
        if (furni_lv[2] >= 30 && furni_lv[2] < 35)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_6");
        }
        if (furni_lv[2] >= 35 && furni_lv[2] < 40)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_7");
        }
        if (furni_lv[2] >= 40 && furni_lv[2] < 45)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_8");
        }
        if (furni_lv[2] >= 45 && furni_lv[2] < 50)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_9");
        }
        if (furni_lv[2] >= 50 && furni_lv[2] < 55)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_10");
        }
        if (furni_lv[2] >= 55 && furni_lv[2] < 60)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_11");
        }
        if (furni_lv[2] >= 60 && furni_lv[2] < 65)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_12");
        }
        if (furni_lv[2] >= 65 && furni_lv[2] < 70)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_13");
        }
        if (furni_lv[2] >= 70 && furni_lv[2] < 75)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_14");
        }
        if (furni_lv[2] >= 75 && furni_lv[2] < 80)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_15");
        }
        if (furni_lv[2] >= 80 && furni_lv[2] < 85)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_16");
        }
        if (furni_lv[2] >= 85 && furni_lv[2] < 90)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_17");
        }
        if (furni_lv[2] >= 90 && furni_lv[2] < 95)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_18");
        }
        if (furni_lv[2] >= 95 && furni_lv[2] <= 100)
        {
            furni_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bath_19");
        }
        // Slot 3 uses the icon_bed_ prefix. Slots 4 to 7 below load from the same icon_bed_ paths,
        // so any of these five slots at the same step show the same sprite.
        if (furni_lv[3] < 5)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0");
        }
        if (furni_lv[3] >= 5 && furni_lv[3] < 10)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1");
        }
        if (furni_lv[3] >= 10 && furni_lv[3] < 15)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2");
        }
        if (furni_lv[3] >= 15 && furni_lv[3] < 20)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3");
        }
        if (furni_lv[3] >= 20 && furni_lv[3] < 25)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4");
        }
        if (furni_lv[3] >= 25 && furni_lv[3] < 30)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5");
        }
        if (furni_lv[3] >= 30 && furni_lv[3] < 35)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6");
        }
        if (furni_lv[3] >= 35 && furni_lv[3] < 40)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7");
        }
        if (furni_lv[3] >= 40 && furni_lv[3] < 45)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8");
        }
        if (furni_lv[3] >= 45 && furni_lv[3] < 50)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9");
        }
        if (furni_lv[3] >= 50 && furni_lv[3] < 55)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10");
        }
        if (furni_lv[3] >= 55 && furni_lv[3] < 60)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11");
        }
        if (furni_lv[3] >= 60 && furni_lv[3] < 65)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12");
        }
        if (furni_lv[3] >= 65 && furni_lv[3] < 70)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13");
        }
        if (furni_lv[3] >= 70 && furni_lv[3] < 75)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14");
        }
        if (furni_lv[3] >= 75 && furni_lv[3] < 80)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15");
        }
        if (furni_lv[3] >= 80 && furni_lv[3] < 85)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16");
        }
        if (furni_lv[3] >= 85 && furni_lv[3] < 90)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17");
        }
        if (furni_lv[3] >= 90 && furni_lv[3] < 95)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18");
        }
        if (furni_lv[3] >= 95 && furni_lv[3] <= 100)
        {
            furni_icon[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19");
        }
        // Slot 4 follows the same mapping. Being locked until home level 25 does not stop its icon
        // from being set, so a locked slot still shows the step for its saved level.
        if (furni_lv[4] < 5)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0");
        }
        if (furni_lv[4] >= 5 && furni_lv[4] < 10)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1");
        }
        if (furni_lv[4] >= 10 && furni_lv[4] < 15)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2");
        }
        if (furni_lv[4] >= 15 && furni_lv[4] < 20)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3");
        }
        if (furni_lv[4] >= 20 && furni_lv[4] < 25)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4");
        }
        if (furni_lv[4] >= 25 && furni_lv[4] < 30)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5");
        }
        if (furni_lv[4] >= 30 && furni_lv[4] < 35)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6");
        }
        if (furni_lv[4] >= 35 && furni_lv[4] < 40)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7");
        }
        if (furni_lv[4] >= 40 && furni_lv[4] < 45)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8");
        }
        if (furni_lv[4] >= 45 && furni_lv[4] < 50)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9");
        }
        if (furni_lv[4] >= 50 && furni_lv[4] < 55)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10");
        }
        if (furni_lv[4] >= 55 && furni_lv[4] < 60)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11");
        }
        if (furni_lv[4] >= 60 && furni_lv[4] < 65)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12");
        }
        if (furni_lv[4] >= 65 && furni_lv[4] < 70)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13");
        }
        if (furni_lv[4] >= 70 && furni_lv[4] < 75)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14");
        }
        if (furni_lv[4] >= 75 && furni_lv[4] < 80)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15");
        }
        if (furni_lv[4] >= 80 && furni_lv[4] < 85)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16");
        }
        if (furni_lv[4] >= 85 && furni_lv[4] < 90)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17");
        }
        if (furni_lv[4] >= 90 && furni_lv[4] < 95)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18");
        }
        if (furni_lv[4] >= 95 && furni_lv[4] <= 100)
        {
            furni_icon[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19");
        }
        // Slot 5, which unlocks at home level 50, gets the same icon_bed_ steps; level 1 loads
        // icon_bed_0.
        if (furni_lv[5] < 5)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0");
        }
        if (furni_lv[5] >= 5 && furni_lv[5] < 10)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1");
        }
        if (furni_lv[5] >= 10 && furni_lv[5] < 15)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2");
        }
        if (furni_lv[5] >= 15 && furni_lv[5] < 20)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3");
        }
        if (furni_lv[5] >= 20 && furni_lv[5] < 25)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4");
        }
        if (furni_lv[5] >= 25 && furni_lv[5] < 30)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5");
        }
        if (furni_lv[5] >= 30 && furni_lv[5] < 35)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6");
        }
        if (furni_lv[5] >= 35 && furni_lv[5] < 40)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7");
        }
        if (furni_lv[5] >= 40 && furni_lv[5] < 45)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8");
        }
        if (furni_lv[5] >= 45 && furni_lv[5] < 50)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9");
        }
        if (furni_lv[5] >= 50 && furni_lv[5] < 55)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10");
        }
        if (furni_lv[5] >= 55 && furni_lv[5] < 60)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11");
        }
        if (furni_lv[5] >= 60 && furni_lv[5] < 65)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12");
        }
        if (furni_lv[5] >= 65 && furni_lv[5] < 70)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13");
        }
        if (furni_lv[5] >= 70 && furni_lv[5] < 75)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14");
        }
        if (furni_lv[5] >= 75 && furni_lv[5] < 80)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15");
        }
        if (furni_lv[5] >= 80 && furni_lv[5] < 85)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16");
        }
        if (furni_lv[5] >= 85 && furni_lv[5] < 90)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17");
        }
        if (furni_lv[5] >= 90 && furni_lv[5] < 95)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18");
        }
        if (furni_lv[5] >= 95 && furni_lv[5] <= 100)
        {
            furni_icon[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19");
        }
        // Slot 6, which unlocks at home level 75, uses the same twenty icon_bed_ ranges.
        if (furni_lv[6] < 5)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0");
        }
        if (furni_lv[6] >= 5 && furni_lv[6] < 10)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1");
        }
        if (furni_lv[6] >= 10 && furni_lv[6] < 15)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2");
        }
        if (furni_lv[6] >= 15 && furni_lv[6] < 20)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3");
        }
        if (furni_lv[6] >= 20 && furni_lv[6] < 25)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4");
        }
        if (furni_lv[6] >= 25 && furni_lv[6] < 30)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5");
        }
        if (furni_lv[6] >= 30 && furni_lv[6] < 35)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6");
        }
        if (furni_lv[6] >= 35 && furni_lv[6] < 40)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7");
        }
        if (furni_lv[6] >= 40 && furni_lv[6] < 45)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8");
        }
        if (furni_lv[6] >= 45 && furni_lv[6] < 50)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9");
        }
        if (furni_lv[6] >= 50 && furni_lv[6] < 55)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10");
        }
        if (furni_lv[6] >= 55 && furni_lv[6] < 60)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11");
        }
        if (furni_lv[6] >= 60 && furni_lv[6] < 65)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12");
        }
        if (furni_lv[6] >= 65 && furni_lv[6] < 70)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13");
        }
        if (furni_lv[6] >= 70 && furni_lv[6] < 75)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14");
        }
        if (furni_lv[6] >= 75 && furni_lv[6] < 80)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15");
        }
        if (furni_lv[6] >= 80 && furni_lv[6] < 85)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16");
        }
        if (furni_lv[6] >= 85 && furni_lv[6] < 90)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17");
        }
        if (furni_lv[6] >= 90 && furni_lv[6] < 95)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18");
        }
        if (furni_lv[6] >= 95 && furni_lv[6] <= 100)
        {
            furni_icon[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19");
        }
        // Slot 7, which unlocks at home level 100, is the last icon set from a level; after it
        // only the IDOLHOME step remains.
        if (furni_lv[7] < 5)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_0");
        }
        if (furni_lv[7] >= 5 && furni_lv[7] < 10)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_1");
        }
        if (furni_lv[7] >= 10 && furni_lv[7] < 15)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_2");
        }
        if (furni_lv[7] >= 15 && furni_lv[7] < 20)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_3");
        }
        if (furni_lv[7] >= 20 && furni_lv[7] < 25)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_4");
        }
        if (furni_lv[7] >= 25 && furni_lv[7] < 30)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_5");
        }
        if (furni_lv[7] >= 30 && furni_lv[7] < 35)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_6");
        }
        if (furni_lv[7] >= 35 && furni_lv[7] < 40)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_7");
        }
        if (furni_lv[7] >= 40 && furni_lv[7] < 45)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_8");
        }
        if (furni_lv[7] >= 45 && furni_lv[7] < 50)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_9");
        }
        if (furni_lv[7] >= 50 && furni_lv[7] < 55)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_10");
        }
        if (furni_lv[7] >= 55 && furni_lv[7] < 60)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_11");
        }
        if (furni_lv[7] >= 60 && furni_lv[7] < 65)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_12");
        }
        if (furni_lv[7] >= 65 && furni_lv[7] < 70)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_13");
        }
        if (furni_lv[7] >= 70 && furni_lv[7] < 75)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_14");
        }
        if (furni_lv[7] >= 75 && furni_lv[7] < 80)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_15");
        }
        if (furni_lv[7] >= 80 && furni_lv[7] < 85)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_16");
        }
        if (furni_lv[7] >= 85 && furni_lv[7] < 90)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_17");
        }
        if (furni_lv[7] >= 90 && furni_lv[7] < 95)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_18");
        }
        if (furni_lv[7] >= 95 && furni_lv[7] <= 100)
        {
            furni_icon[7].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/icon_bed_19");
        }
        // GameObject.Find returns only active objects and matches the exact name. "(Clone)" is the
        // suffix Unity gives to copies made with Instantiate, so a copy that was renamed, or is
        // inactive, is not found and the step is skipped. The name is searched for again on each
        // of the three Find calls.
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            // If the object is found but has no IDOLHOME component, GetComponent returns null and
            // this call throws. SetIDOLHOME runs before SetInterior on the same component.
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetIDOLHOME();
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetInterior();
        }

    }
}
