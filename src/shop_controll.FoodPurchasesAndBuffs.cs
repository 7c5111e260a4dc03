/*
 * Runs the shop screen's food and buff buttons: quantity steppers for five food kinds, purchase
 * buttons that open a shared confirmation panel, and one-time buffs saved in PlayerPrefs. Each
 * stepper changes a quantity and reprices it as quantity × 10,000,000 × company level, with the
 * level capped at 100. It writes the quantity and price to their Text fields, tints the price by
 * whether Money_controll.living covers it, and then calls food_shop_controll2. The purchase
 * buttons compare the price stored in concept_price with living, then record the chosen kind in
 * FoodType and open food_shop_panel, or call notifi_1 when funds fall short. Buff buttons set a
 * flag to 1, save it, and call buff_shop_controll, which reloads every flag and greys out the
 * matching buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class shop_controll : MonoBehaviour
{
    /// <summary>
    /// Lowers the HP food quantity by 10, floored at 0, then refreshes its price, texts and tint in
    /// slot 4. Unlike the appearance steppers, the HP steppers never check Tutorial_N, so they work
    /// in every tutorial state.
    /// </summary>
    public void HP_minus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Company_controll.Company_Lv >= 100)
        {
            concept_price[4] = HP_price * (100);
        }
        else
        {
            concept_price[4] = HP_price * Company_controll.Company_Lv;
        }

        // A quantity of 5 becomes -5 here and is clamped back to 0, so the quantity never goes
        // below zero and the price never goes negative.
        HP_N -= 10;
        if (HP_N <= 0)
        {
            HP_N = 0;
        }
        // The price is quantity × 10,000,000 × level, with the level capped at 100. The L suffix
        // keeps the multiplication in 64-bit arithmetic, because the top quantity of 1000 ×
        // 10,000,000 is already 10,000,000,000, well past the int range. Example: HP_N 30 at level
        // 12 gives 3,600,000,000; at level 150 the cap applies and gives 30 × 10,000,000 × 100 =
        // 30,000,000,000.
        if (Company_controll.Company_Lv >= 100)
        {
            concept_price[4] = HP_N * 10000000L * (100);
        }
        else
        {
            concept_price[4] = HP_N * 10000000L * Company_controll.Company_Lv;
        }

        HP_T.text = string.Format("{0}", HP_N);
        // The n0 format adds group separators and no decimals, so 3,600,000,000 prints with its
        // commas in an English culture. text_controll.G_text is appended right after the number.
        concept_price_T[4].text = string.Format("{0:n0}{1}", concept_price[4], text_controll.G_text);

        // money_text_2 runs before the tint, so the comparison below uses Money_controll.living as
        // it stands after that call.
        money_text_2();

        // A price strictly above living is tinted red, and an equal or lower price is tinted
        // black. This matches the <= test that btn_HP uses to let the purchase through.
        if (concept_price[4] > Money_controll.living)
        {
            concept_price_T[4].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[4].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }

        // food_shop_controll2 is called last, once quantity, price and tint are all current.
        food_shop_controll2();
    }
    /// <summary>
    /// Raises the cool food quantity by 100, capped at 1000, and reprices slot 0 of concept_price
    /// and concept_price_T. The whole body is skipped while Tutorial_N is 0, so in that state the
    /// button only plays the click sound.
    /// </summary>
    public void all_COOL_plus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[0] = COOL_price * (100);
            }
            else
            {

                concept_price[0] = COOL_price * Company_controll.Company_Lv;
            }
            COOL_N += 100;
            // Clamp example: 950 + 100 = 1050 becomes 1000. At level 100 or higher this prices at
            // 1000 × 10,000,000 × 100 = 1,000,000,000,000.
            if (COOL_N > 1000)
            {
                COOL_N = 1000;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[0] = COOL_N * 10000000L * (100);
            }
            else
            {
                concept_price[0] = COOL_N * 10000000L * Company_controll.Company_Lv;
            }


            COOL_T.text = string.Format("{0}", COOL_N);
            concept_price_T[0].text = string.Format("{0:n0}{1}", concept_price[0], text_controll.G_text);

            money_text_2();

            // Same affordability tint as the other steppers: red above living, black at or below
            // it.
            if (concept_price[0] > Money_controll.living)
            {
                concept_price_T[0].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
            else
            {
                concept_price_T[0].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }

            food_shop_controll2();
        }
    }
    /// <summary>
    /// Mirror of all_COOL_plus. It subtracts 100 with a floor of 0, so 40 becomes 0 rather than
    /// -60, and then reprices and repaints slot 0 under the same Tutorial_N gate.
    /// </summary>
    public void all_COOL_minus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[0] = COOL_price * (100);
            }
            else
            {

                concept_price[0] = COOL_price * Company_controll.Company_Lv;
            }
            COOL_N -= 100;
            if (COOL_N <= 0)
            {
                COOL_N = 0;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[0] = COOL_N * 10000000L * (100);
            }
            else
            {
                concept_price[0] = COOL_N * 10000000L * Company_controll.Company_Lv;
            }


            COOL_T.text = string.Format("{0}", COOL_N);
            concept_price_T[0].text = string.Format("{0:n0}{1}", concept_price[0], text_controll.G_text);


            money_text_2();

            if (concept_price[0] > Money_controll.living)
            {
                concept_price_T[0].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
            else
            {
                concept_price_T[0].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }

            food_shop_controll2();
        }
    }
    /// <summary>
    /// Same flow as the cool stepper, applied to CUTE_N, CUTE_T and slot 1. The slot number must
    /// stay aligned with the index that btn_CUTE checks before opening the panel.
    /// </summary>
    public void all_CUTE_plus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[1] = CUTE_price * (100);
            }
            else
            {

                concept_price[1] = CUTE_price * Company_controll.Company_Lv;
            }
            // 1000 is the ceiling for every bulk stepper, so 980 + 100 becomes 1000, not 1080.
            CUTE_N += 100;
            if (CUTE_N > 1000)
            {
                CUTE_N = 1000;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[1] = CUTE_N * 10000000L * (100);
            }
            else
            {
                concept_price[1] = CUTE_N * 10000000L * Company_controll.Company_Lv;
            }

            CUTE_T.text = string.Format("{0}", CUTE_N);
            concept_price_T[1].text = string.Format("{0:n0}{1}", concept_price[1], text_controll.G_text);


            money_text_2();

            if (concept_price[1] > Money_controll.living)
            {
                concept_price_T[1].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
            else
            {
                concept_price_T[1].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }

            food_shop_controll2();
        }
    }
    /// <summary>
    /// Subtracts 100 from the cute quantity, floored at 0, and reprices slot 1. Like the other
    /// appearance steppers, it does nothing while Tutorial_N is 0.
    /// </summary>
    public void all_CUTE_minus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[1] = CUTE_price * (100);
            }
            else
            {

                concept_price[1] = CUTE_price * Company_controll.Company_Lv;
            }
            CUTE_N -= 100;
            if (CUTE_N <= 0)
            {
                CUTE_N = 0;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[1] = CUTE_N * 10000000L * (100);
            }
            else
            {
                concept_price[1] = CUTE_N * 10000000L * Company_controll.Company_Lv;
            }


            CUTE_T.text = string.Format("{0}", CUTE_N);
            concept_price_T[1].text = string.Format("{0:n0}{1}", concept_price[1], text_controll.G_text);

            money_text_2();

            if (concept_price[1] > Money_controll.living)
            {
                concept_price_T[1].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
            else
            {
                concept_price_T[1].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }

            food_shop_controll2();
        }
    }
    /// <summary>
    /// Pretty food stepper: +100 up to 1000 on PRETTY_N, with the price and tint written to slot 2,
    /// which btn_PRETTY later reads.
    /// </summary>
    public void all_PRETTY_plus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[2] = PRETTY_price * (100);
            }
            else
            {
                concept_price[2] = PRETTY_price * Company_controll.Company_Lv;
            }
            PRETTY_N += 100;
            if (PRETTY_N > 1000)
            {
                PRETTY_N = 1000;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[2] = PRETTY_N * 10000000L * (100);
            }
            else
            {
                concept_price[2] = PRETTY_N * 10000000L * Company_controll.Company_Lv;
            }

            PRETTY_T.text = string.Format("{0}", PRETTY_N);
            concept_price_T[2].text = string.Format("{0:n0}{1}", concept_price[2], text_controll.G_text);

            money_text_2();

            if (concept_price[2] > Money_controll.living)
            {
                concept_price_T[2].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
            else
            {
                concept_price_T[2].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }

            food_shop_controll2();
        }
    }
    /// <summary>
    /// Pretty food stepper: -100 down to 0 on PRETTY_N, repricing slot 2.
    /// </summary>
    public void all_PRETTY_minus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[2] = PRETTY_price * (100);
            }
            else
            {
                concept_price[2] = PRETTY_price * Company_controll.Company_Lv;
            }
            PRETTY_N -= 100;
            // This uses < 0 where the other steppers use <= 0. The result is the same, because a
            // quantity of exactly 0 stays 0 either way.
            if (PRETTY_N < 0)
            {
                PRETTY_N = 0;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[2] = PRETTY_N * 10000000L * (100);
            }
            else
            {
                concept_price[2] = PRETTY_N * 10000000L * Company_controll.Company_Lv;
            }

            PRETTY_T.text = string.Format("{0}", PRETTY_N);
            concept_price_T[2].text = string.Format("{0:n0}{1}", concept_price[2], text_controll.G_text);


            money_text_2();

            if (concept_price[2] > Money_controll.living)
            {
                concept_price_T[2].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
            else
            {
                concept_price_T[2].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }

            food_shop_controll2();
        }
    }
    /// <summary>
    /// Sexy food stepper: +100 up to 1000 on SEXY_N, repricing slot 3, which btn_SEXY checks
    /// against living.
    /// </summary>
    public void all_SEXY_plus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[3] = SEXY_price * (100);
            }
            else
            {

                concept_price[3] = SEXY_price * Company_controll.Company_Lv;
            }
            // Same cap rule as the others: 1000 at most.
            SEXY_N += 100;
            if (SEXY_N > 1000)
            {
                SEXY_N = 1000;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[3] = SEXY_N * 10000000L * (100);
            }
            else
            {
                concept_price[3] = SEXY_N * 10000000L * Company_controll.Company_Lv;
            }

            SEXY_T.text = string.Format("{0}", SEXY_N);
            concept_price_T[3].text = string.Format("{0:n0}{1}", concept_price[3], text_controll.G_text);

            money_text_2();

            if (concept_price[3] > Money_controll.living)
            {
                concept_price_T[3].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
            else
            {
                concept_price_T[3].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }

            food_shop_controll2();
        }
    }
    /// <summary>
    /// Sexy food stepper: -100 down to 0, repricing slot 3.
    /// </summary>
    public void all_SEXY_minus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[3] = SEXY_price * (100);
            }
            else
            {

                concept_price[3] = SEXY_price * Company_controll.Company_Lv;
            }
            SEXY_N -= 100;
            if (SEXY_N <= 0)
            {
                SEXY_N = 0;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[3] = SEXY_N * 10000000L * (100);
            }
            else
            {
                concept_price[3] = SEXY_N * 10000000L * Company_controll.Company_Lv;
            }

            SEXY_T.text = string.Format("{0}", SEXY_N);
            concept_price_T[3].text = string.Format("{0:n0}{1}", concept_price[3], text_controll.G_text);

            money_text_2();

            if (concept_price[3] > Money_controll.living)
            {
                concept_price_T[3].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
            else
            {
                concept_price_T[3].GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }

            food_shop_controll2();
        }
    }
    /// <summary>
    /// Bulk HP stepper: +100 up to 1000 on HP_N in slot 4. It has no Tutorial_N gate, matching
    /// HP_minus and btn_HP.
    /// </summary>
    public void all_HP_plus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Company_controll.Company_Lv >= 100)
        {
            concept_price[4] = HP_price * (100);
        }
        else
        {

            concept_price[4] = HP_price * Company_controll.Company_Lv;
        }
        HP_N += 100;
        if (HP_N > 1000)
        {
            HP_N = 1000;
        }
        if (Company_controll.Company_Lv >= 100)
        {
            // At level 40 a full 1000 units costs 1000 × 10,000,000 × 40 = 400,000,000,000.
            concept_price[4] = HP_N * 10000000L * (100);
        }
        else
        {
            concept_price[4] = HP_N * 10000000L * Company_controll.Company_Lv;
        }


        HP_T.text = string.Format("{0}", HP_N);
        concept_price_T[4].text = string.Format("{0:n0}{1}", concept_price[4], text_controll.G_text);

        money_text_2();

        if (concept_price[4] > Money_controll.living)
        {
            concept_price_T[4].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[4].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }

        food_shop_controll2();
    }
    /// <summary>
    /// Bulk HP stepper: -100 with a floor of 0 in slot 4. It shares the price formula and tint rule
    /// with the single-step HP_minus, which moves in steps of 10.
    /// </summary>
    public void all_HP_minus()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Company_controll.Company_Lv >= 100)
        {
            concept_price[4] = HP_price * (100);
        }
        else
        {

            concept_price[4] = HP_price * Company_controll.Company_Lv;
        }
        HP_N -= 100;
        if (HP_N <= 0)
        {
            HP_N = 0;
        }
        if (Company_controll.Company_Lv >= 100)
        {
            concept_price[4] = HP_N * 10000000L * (100);
        }
        else
        {
            concept_price[4] = HP_N * 10000000L * Company_controll.Company_Lv;
        }


        HP_T.text = string.Format("{0}", HP_N);
        concept_price_T[4].text = string.Format("{0:n0}{1}", concept_price[4], text_controll.G_text);

        money_text_2();

        if (concept_price[4] > Money_controll.living)
        {
            concept_price_T[4].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[4].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }

        food_shop_controll2();
    }
    /// <summary>
    /// Opens the confirmation panel for the cool food if the slot 0 price is at most
    /// Money_controll.living. It sets FoodType 0, shows COOL_N and loads the icon_72 sprite;
    /// otherwise it calls notifi_1. The two branches exclude each other: with Tutorial_N at 0 the
    /// button acts only on tutorial step 40, and with any other Tutorial_N it acts normally. With
    /// Tutorial_N 0 at any other step, only the click sound plays.
    /// </summary>
    public void btn_COOL()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 40)
        {
            // Moves the static tutorial arrow to a fixed local position before the panel opens.
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-566f, 686f, 0f);
            if (concept_price[0] <= Money_controll.living)
            {
                // The open panel's name is recorded in the shared static
                // Main_controll.GameOBJ_name at the same moment the panel is activated.
                Main_controll.GameOBJ_name = "food_shop_panel";
                food_shop_panel.SetActive(true);
                // The panel shows the quantity picked with the steppers, not the price. FoodType
                // tells later code which of the seven kinds is being bought.
                food_shop_text.text = string.Format("{0}", COOL_N);
                food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_72");
                FoodType = 0;

            }
            else
            {
                notifi_1();
            }

            // Gray_panel is activated before the lookups by name because GameObject.Find only
            // returns active objects. It is then moved under food_shop_panel and made its first
            // child, so it draws beneath the panel's other children. These lookups expect
            // food_shop_panel to be active by this point.
            TUTORIAL Tu = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
            Tu.Gray_panel.SetActive(true);
            GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("food_shop_panel").transform);
            GameObject.Find("Gray_panel").transform.SetAsFirstSibling();

        }
        // Outside the tutorial, the same purchase check runs without the arrow or gray overlay.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (concept_price[0] <= Money_controll.living)
            {
                Main_controll.GameOBJ_name = "food_shop_panel";
                food_shop_panel.SetActive(true);
                food_shop_text.text = string.Format("{0}", COOL_N);
                food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_72");
                FoodType = 0;

            }
            else
            {
                notifi_1();
            }
        }
    }

    /// <summary>
    /// Same as btn_COOL, but for slot 1, CUTE_N, FoodType 1 and sprite icon_71, including the arrow
    /// move and gray overlay at tutorial step 40.
    /// </summary>
    public void btn_CUTE()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 40)
        {
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-566f, 686f, 0f);
            if (concept_price[1] <= Money_controll.living)
            {
                Main_controll.GameOBJ_name = "food_shop_panel";
                food_shop_panel.SetActive(true);
                food_shop_text.text = string.Format("{0}", CUTE_N);
                food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_71");
                FoodType = 1;

            }
            else
            {
                notifi_1();
            }

            TUTORIAL Tu = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
            Tu.Gray_panel.SetActive(true);
            GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("food_shop_panel").transform);
            GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
        }
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (concept_price[1] <= Money_controll.living)
            {
                Main_controll.GameOBJ_name = "food_shop_panel";
                food_shop_panel.SetActive(true);
                food_shop_text.text = string.Format("{0}", CUTE_N);
                food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_71");
                FoodType = 1;

            }
            else
            {
                notifi_1();
            }
        }
    }
    /// <summary>
    /// Same purchase check for slot 2, PRETTY_N, FoodType 2 and sprite icon_75. Its tutorial branch
    /// sets up the gray overlay but leaves the arrow where it is.
    /// </summary>
    public void btn_PRETTY()
    {

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 40)
        {
            if (concept_price[2] <= Money_controll.living)
            {
                Main_controll.GameOBJ_name = "food_shop_panel";
                food_shop_panel.SetActive(true);
                food_shop_text.text = string.Format("{0}", PRETTY_N);
                food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_75");
                FoodType = 2;

            }
            else
            {

                notifi_1();
            }

            TUTORIAL Tu = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
            Tu.Gray_panel.SetActive(true);
            GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("food_shop_panel").transform);
            GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
        }
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (concept_price[2] <= Money_controll.living)
            {
                Main_controll.GameOBJ_name = "food_shop_panel";
                food_shop_panel.SetActive(true);
                food_shop_text.text = string.Format("{0}", PRETTY_N);
                food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_75");
                FoodType = 2;

            }
            else
            {

                notifi_1();
            }
        }
    }
    /// <summary>
    /// Same purchase check for slot 3, SEXY_N, FoodType 3 and sprite icon_73. As with btn_PRETTY,
    /// the step 40 branch does not move the arrow.
    /// </summary>
    public void btn_SEXY()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 40)
        {
            if (concept_price[3] <= Money_controll.living)
            {
                Main_controll.GameOBJ_name = "food_shop_panel";
                food_shop_panel.SetActive(true);
                food_shop_text.text = string.Format("{0}", SEXY_N);
                food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_73");
                FoodType = 3;

            }
            else
            {
                notifi_1();
            }



            TUTORIAL Tu = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
            Tu.Gray_panel.SetActive(true);
            GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("food_shop_panel").transform);
            GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
        }
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (concept_price[3] <= Money_controll.living)
            {
                Main_controll.GameOBJ_name = "food_shop_panel";
                food_shop_panel.SetActive(true);
                food_shop_text.text = string.Format("{0}", SEXY_N);
                food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_73");
                FoodType = 3;

            }
            else
            {
                notifi_1();
            }
        }
    }
    /// <summary>
    /// Purchase check for the HP food in slot 4, with FoodType 4 and sprite icon_74. It has no
    /// tutorial branch, so it behaves the same in every tutorial state.
    /// </summary>
    public void btn_HP()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (concept_price[4] <= Money_controll.living)
        {
            Main_controll.GameOBJ_name = "food_shop_panel";
            food_shop_panel.SetActive(true);
            food_shop_text.text = string.Format("{0}", HP_N);
            food_shop_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_74");
            FoodType = 4;

        }
        else
        {
            notifi_1();
        }
    }

    /// <summary>
    /// Opens the panel for the first pill with FoodType 5 and hides FoodImage, since no quantity or
    /// sprite is set for pills. The affordability test reads concept_price[6] as it stood before
    /// this call; only after the test passes is the slot set to pill_price.
    /// </summary>
    public void btn_pill()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (concept_price[6] <= Money_controll.living)
        {
            concept_price[6] = pill_price;
            Main_controll.GameOBJ_name = "food_shop_panel";
            food_shop_panel.SetActive(true);
            FoodImage.SetActive(false);
            FoodType = 5;

        }
        else
        {
            notifi_1();
        }

    }
    /// <summary>
    /// Second pill: the same steps with slot 7, pill_price_2 and FoodType 6.
    /// </summary>
    public void btn_pill_2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (concept_price[7] <= Money_controll.living)
        {
            concept_price[7] = pill_price_2;
            Main_controll.GameOBJ_name = "food_shop_panel";
            food_shop_panel.SetActive(true);
            FoodImage.SetActive(false);
            FoodType = 6;

        }
        else
        {
            notifi_1();
        }

    }
    /// <summary>
    /// Reloads every buff flag from PlayerPrefs, where a key never saved reads as 0, and disables
    /// and greys out the button of each bought buff. It only ever disables: nothing here turns a
    /// button back on, even if a flag later reads 0.
    /// </summary>
    public void buff_shop_controll()
    {
        BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
        BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
        BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO");
        BUFF_HP = PlayerPrefs.GetInt("BUFF_HP");
        BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");

        // The combined button is locked once any of EXP, PROFIT, SPEED, AUTO or AD is 1. BUFF_HP
        // is not part of this test, so buying only the HP buff leaves the combined button usable.
        // The single | evaluates every comparison but gives the same result as || here.
        if (BUFF_EXP == 1 | BUFF_PROFIT == 1 | BUFF_SPEED == 1 | BUFF_AUTO == 1 | BUFF_AD == 1)
        {
            all_btn.GetComponent<Button>().enabled = false;
            all_btn.GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        }

        // buff_btn slots used below: 0 HP, 1 AUTO, 2 SPEED, 3 EXP, 4 PROFIT, 5 AD. 120,120,120 is
        // the grey applied to every locked button.
        if (BUFF_EXP == 1)
        {
            buff_btn[3].GetComponent<Button>().enabled = false;
            buff_btn[3].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        }

        if (BUFF_PROFIT == 1)
        {
            buff_btn[4].GetComponent<Button>().enabled = false;
            buff_btn[4].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        }

        if (BUFF_SPEED == 1)
        {
            buff_btn[2].GetComponent<Button>().enabled = false;
            buff_btn[2].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        }

        if (BUFF_AUTO == 1)
        {
            buff_btn[1].GetComponent<Button>().enabled = false;
            buff_btn[1].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        }

        if (BUFF_HP == 1)
        {
            buff_btn[0].GetComponent<Button>().enabled = false;
            buff_btn[0].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        }

        // The AD button locks only when BUFF_VIDEO_AD is also 1. That field is not reloaded from
        // PlayerPrefs here, so it keeps whatever value it already held.
        if (BUFF_AD == 1 && BUFF_VIDEO_AD == 1)
        {
            buff_btn[5].GetComponent<Button>().enabled = false;
            buff_btn[5].GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        }
    }

    /// <summary>
    /// Marks the EXP buff as bought and saves it, then refreshes so both its button and the
    /// combined button lock at once. This method deducts no currency.
    /// </summary>
    public void btn_buff_exp()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        BUFF_EXP = 1;
        PlayerPrefs.SetInt("BUFF_EXP", BUFF_EXP);
        buff_shop_controll();
    }
    public void btn_buff_profit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        BUFF_PROFIT = 1;
        PlayerPrefs.SetInt("BUFF_PROFIT", BUFF_PROFIT);
        buff_shop_controll();
        // GameObject.Find returns null when no active cash_sell(Clone) exists, and a Unity object
        // tests false when null. buy_check therefore runs only while that object is present.
        if (GameObject.Find("cash_sell(Clone)"))
        {
            GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().buy_check();
        }

    }
    /// <summary>
    /// Saves the speed flag, then calls schedule_controll.buff_check before shortening the timers,
    /// so the six training timers are scaled by the speed_buff_f value left after that call.
    /// </summary>
    public void btn_buff_speed()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        BUFF_SPEED = 1;
        PlayerPrefs.SetInt("BUFF_SPEED", BUFF_SPEED);

        schedule_controll.buff_check();

        // Each timer becomes t × (1 − speed_buff_f); with a factor of 0.2, a timer at 100 drops to
        // 80. The scaling is applied to the current remaining values at the moment of purchase.
        training_controll.PracTrain_time -= training_controll.PracTrain_time * schedule_controll.speed_buff_f;
        training_controll.RecoTrain_time -= training_controll.RecoTrain_time * schedule_controll.speed_buff_f;
        training_controll.VeraTrain_time -= training_controll.VeraTrain_time * schedule_controll.speed_buff_f;
        training_controll.ActTrain_time -= training_controll.ActTrain_time * schedule_controll.speed_buff_f;
        training_controll.WriteTrain_time -= training_controll.WriteTrain_time * schedule_controll.speed_buff_f;
        training_controll.CompTrain_time -= training_controll.CompTrain_time * schedule_controll.speed_buff_f;

        // The refresh and the cash_sell buy_check come after the timer change, in the same order
        // as the profit and auto buffs.
        buff_shop_controll();

        if (GameObject.Find("cash_sell(Clone)"))
        {
            GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().buy_check();
        }
    }
    /// <summary>
    /// Marks the AUTO buff as bought, saves it, refreshes the buttons, and notifies
    /// cash_sell(Clone) when it exists, just as btn_buff_profit does.
    /// </summary>
    public void btn_buff_auto()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        BUFF_AUTO = 1;
        PlayerPrefs.SetInt("BUFF_AUTO", BUFF_AUTO);
        buff_shop_controll();

        if (GameObject.Find("cash_sell(Clone)"))
        {
            GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().buy_check();
        }
    }
    /// <summary>
    /// The HP buff costs 5000 of Money_controll.alone. When the balance is at least 5000, this
    /// opens gem_confirm_window with btn_ok[5] shown and the cost text set; otherwise it calls
    /// notifi_2. Nothing is deducted here; btn_buy_body does that on confirmation.
    /// </summary>
    public void btn_buff_HP()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (5000 <= Money_controll.alone)
        {
            gem_confirm_window.SetActive(true);
            btn_ok[5].SetActive(true);
            gem_text.text = string.Format("5000");
        }
        else
        {
            notifi_2();
        }
    }

    /// <summary>
    /// Completes the HP buff purchase. It subtracts 5000 from Money_controll.alone and calls
    /// G_controll, saves BUFF_HP as 1 and refreshes the buttons, then closes the confirm window and
    /// resets pop_up_check to 0. It runs no balance check of its own and relies on btn_buff_HP
    /// having checked before the window opened; for example, 7200 leaves 2200.
    /// </summary>
    public void btn_buy_body()
    {
        Money_controll.alone -= 5000;
        Money_controll.G_controll();

        // Only buff_btn[0] locks from this flag, since BUFF_HP is outside the combined-button test
        // in buff_shop_controll.
        BUFF_HP = 1;
        PlayerPrefs.SetInt("BUFF_HP", BUFF_HP);
        buff_shop_controll();

        gem_confirm_window.SetActive(false);
        pop_up_check = 0;
    }
}
