/*
 * Handles the shop screen's purchases and tab switching. Furniture upgrades take the upgrade price
 * from Money_controll.living and raise the matching furni_lv slot. Each new level is saved under a
 * per-room PlayerPrefs key, and then furniture_controll redraws. Fancy items and gacha rolls spend
 * either the alone balance or a living amount that scales with company level, and the item itself
 * comes from _FancyShop. Each tab handler recolours the six tab buttons, leaves one panel active,
 * stops the product animations flagged by ProductCloAnim and refreshes that tab, while gem
 * confirmations share gem_confirm_window, btn_ok and pop_up_check.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class shop_controll : MonoBehaviour
{
    /// <summary>
    /// Upgrades the home slot, which is index 8 in furni_price and furni_lv. Unlike the room
    /// upgrades below, it also adds one to the PetPoint_8 counter.
    /// </summary>
    public void btn_up_home()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // The check is inclusive, so the whole balance can be spent: a price of 300 against a
        // living balance of 300 passes and leaves 0. On failure only notifi_1 runs and nothing
        // else changes.
        if (furni_price[8] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[8];
            // G_controll follows every balance change in this file, always after the subtraction.
            Money_controll.G_controll();
            furni_lv[8] += 1;
            // The level lives both in furni_lv and in PlayerPrefs under home_lv; the two are
            // updated together so they stay equal.
            PlayerPrefs.SetInt("home_lv", furni_lv[8]);
            // furniture_controll runs after the level is raised, so it sees the new level.
            furniture_controll();
            // This reads, adds one and writes back, starting from 0: the first home upgrade stores
            // 1, the next stores 2.
            int petPoint_Check = PlayerPrefs.GetInt("PetPoint_8", 0);
            petPoint_Check += 1;
            PlayerPrefs.SetInt("PetPoint_8", petPoint_Check);
        }
        else
            notifi_1();
    }

    /// <summary>
    /// Follows the same flow for slot 0, saved as living_lv. The kitchen, bathroom and room1 to
    /// room5 methods below use slots 1 to 7, each with its own key, and the array index must match
    /// the key in each method.
    /// </summary>
    public void btn_up_living()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (furni_price[0] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[0];
            Money_controll.G_controll();
            furni_lv[0] += 1;
            PlayerPrefs.SetInt("living_lv", furni_lv[0]);
            furniture_controll();
        }
        else
            notifi_1();
    }

    /// <summary>
    /// Uses slot 1, saved as kitchen_lv.
    /// </summary>
    public void btn_up_kitchen()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (furni_price[1] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[1];
            Money_controll.G_controll();
            furni_lv[1] += 1;
            PlayerPrefs.SetInt("kitchen_lv", furni_lv[1]);
            furniture_controll();
        }
        else
            notifi_1();
    }

    /// <summary>
    /// Uses slot 2, saved as bathroom_lv.
    /// </summary>
    public void btn_up_bathroom()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (furni_price[2] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[2];
            Money_controll.G_controll();
            furni_lv[2] += 1;
            PlayerPrefs.SetInt("bathroom_lv", furni_lv[2]);
            furniture_controll();
        }
        else
            notifi_1();
    }

    /// <summary>
    /// Uses slots 3 to 7 for room1 to room5, each saved as roomN_lv; this one is slot 3.
    /// </summary>
    public void btn_up_room1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (furni_price[3] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[3];
            Money_controll.G_controll();
            furni_lv[3] += 1;
            PlayerPrefs.SetInt("room1_lv", furni_lv[3]);
            furniture_controll();
        }
        else
            notifi_1();
    }

    public void btn_up_room2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (furni_price[4] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[4];
            Money_controll.G_controll();
            furni_lv[4] += 1;
            PlayerPrefs.SetInt("room2_lv", furni_lv[4]);
            furniture_controll();
        }
        else
            notifi_1();
    }

    public void btn_up_room3()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (furni_price[5] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[5];
            Money_controll.G_controll();
            furni_lv[5] += 1;
            PlayerPrefs.SetInt("room3_lv", furni_lv[5]);
            furniture_controll();
        }
        else
            notifi_1();
    }

    public void btn_up_room4()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (furni_price[6] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[6];
            Money_controll.G_controll();
            furni_lv[6] += 1;
            PlayerPrefs.SetInt("room4_lv", furni_lv[6]);
            furniture_controll();
        }
        else
            notifi_1();
    }
    public void btn_up_room5()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (furni_price[7] <= Money_controll.living)
        {
            Money_controll.living -= furni_price[7];
            Money_controll.G_controll();
            furni_lv[7] += 1;
            PlayerPrefs.SetInt("room5_lv", furni_lv[7]);
            furniture_controll();
        }
        else
            notifi_1();
    }



    /// <summary>
    /// Opens the fancy tab, but only when Tutorial_N is not 0; otherwise the click just plays the
    /// sound. The chosen tab button gets sprite _10 and the other five get _12, the pattern every
    /// tab handler here follows.
    /// </summary>
    public void btn_fany_shop()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            // Exactly one of the six panels is left active.
            panel_fancy.SetActive(true);
            panel_job.SetActive(false);
            panel_food.SetActive(false);
            panel_buff.SetActive(false);
            panel_real.SetActive(false);
            panel_furni.SetActive(false);

            // When ProductCloAnim is false, this object is destroyed and Main_controll.open_shop
            // is called. Unity's Destroy takes effect at the end of the frame, so the flag
            // assignment and the call after it still run on this instance.
            if (!ProductCloAnim)
            {
                Destroy(this.gameObject);
                ProductCloAnim = true;
                Main_controll.open_shop();
            }
        }
    }


    /// <summary>
    /// CancelInvoke with no arguments stops every pending Invoke on each of the four product
    /// components. Each tab handler calls this when leaving while ProductCloAnim is set, then
    /// clears the flag.
    /// </summary>
    public void ProductAnimFalse()
    {
        Product_1_Hair.GetComponent<Product_Hair>().CancelInvoke();
        Product_2_Hair.GetComponent<Product_Hair>().CancelInvoke();
        Product_1_Clo.GetComponent<Product_Clo>().CancelInvoke();
        Product_2_Clo.GetComponent<Product_Clo>().CancelInvoke();

    }

    /// <summary>
    /// Opens the job tab through two branches with the same body. While Tutorial_N is 0 it acts
    /// only at tutorial step 34 and advances the tutorial first; otherwise it also updates
    /// buff_notice. At any other tutorial step the click only plays the sound.
    /// </summary>
    public void btn_job_offer()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 34)
        {
            //기회의 땅
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            money_text();
            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            // Stops the product animations only while the flag is set, then clears it, so repeated
            // tab clicks do not cancel them again.
            if (ProductCloAnim)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }

            panel_fancy.SetActive(false);
            panel_job.SetActive(true);
            panel_food.SetActive(false);
            panel_buff.SetActive(false);
            panel_real.SetActive(false);
            panel_furni.SetActive(false);

            // Locks open cumulatively with the office count: Office_N of 2 hides Vera_T_lock and
            // Act_T_lock, and 4 or more hides all four. This method only hides locks and never
            // shows them again.
            if (office_controll.Office_N >= 1)
            {
                Vera_T_lock.SetActive(false);
            }
            if (office_controll.Office_N >= 2)
            {
                Act_T_lock.SetActive(false);
            }
            if (office_controll.Office_N >= 3)
            {
                Write_T_lock.SetActive(false);
            }
            if (office_controll.Office_N >= 4)
            {
                Comp_T_lock.SetActive(false);
            }


           
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            // The notice shows while any of starter1, starter2 or starter3 is still 0, and a key
            // that was never set also reads as 0. Only when all three are nonzero is it hidden.
            if (PlayerPrefs.GetInt("starter1", 0) == 0 ||
                PlayerPrefs.GetInt("starter2", 0) == 0 || PlayerPrefs.GetInt("starter3", 0) == 0)
            {
                buff_notice.SetActive(true);
            }
            else
            {
                buff_notice.SetActive(false);
            }

            money_text();
            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            if (ProductCloAnim)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }

            panel_fancy.SetActive(false);
            panel_job.SetActive(true);
            panel_food.SetActive(false);
            panel_buff.SetActive(false);
            panel_real.SetActive(false);
            panel_furni.SetActive(false);

            if (office_controll.Office_N >= 1)
            {
                Vera_T_lock.SetActive(false);
            }
            if (office_controll.Office_N >= 2)
            {
                Act_T_lock.SetActive(false);
            }
            if (office_controll.Office_N >= 3)
            {
                Write_T_lock.SetActive(false);
            }
            if (office_controll.Office_N >= 4)
            {
                Comp_T_lock.SetActive(false);
            }




        }
    }

    /// <summary>
    /// Opens the food tab at tutorial step 38 or once Tutorial_N is nonzero. money_text_2 and
    /// food_shop_controll refresh its contents before the panels switch.
    /// </summary>
    public void btn_food_shop()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 38)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            money_text_2();
            food_shop_controll();
            //먹거리 탭
            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            if (ProductCloAnim)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }

            panel_fancy.SetActive(false);
            panel_job.SetActive(false);
            panel_food.SetActive(true);
            panel_buff.SetActive(false);
            panel_real.SetActive(false);
            panel_furni.SetActive(false);


            // FoodImage is switched on together with the food panel.
            FoodImage.SetActive(true);
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (PlayerPrefs.GetInt("starter1", 0) == 0 ||
                PlayerPrefs.GetInt("starter2", 0) == 0 || PlayerPrefs.GetInt("starter3", 0) == 0)
            {
                buff_notice.SetActive(true);
            }
            else
            {
                buff_notice.SetActive(false);
            }

            money_text_2();
            food_shop_controll();
            //먹거리 탭
            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            if (ProductCloAnim)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }


            panel_fancy.SetActive(false);
            panel_job.SetActive(false);
            panel_food.SetActive(true);
            panel_buff.SetActive(false);
            panel_real.SetActive(false);
            panel_furni.SetActive(false);


            FoodImage.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the buff tab at tutorial step 43 or once Tutorial_N is nonzero. buff_notice is hidden
    /// first on every click, even a click that does nothing else.
    /// </summary>
    public void btn_buff_shop()
    {
        buff_notice.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 43)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();

            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            if (ProductCloAnim)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }

            panel_fancy.SetActive(false);
            panel_job.SetActive(false);
            panel_food.SetActive(false);
            panel_buff.SetActive(true);
            panel_real.SetActive(false);
            panel_furni.SetActive(false);

            // buff_shop_controll runs after the buff panel is active.
            buff_shop_controll();
        }


        if (Tutorial_controll.Tutorial_N != 0)
        {
            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            if (ProductCloAnim)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }


            panel_fancy.SetActive(false);
            panel_job.SetActive(false);
            panel_food.SetActive(false);
            panel_buff.SetActive(true);
            panel_real.SetActive(false);
            panel_furni.SetActive(false);

            buff_shop_controll();
        }
    }





    /// <summary>
    /// Opens the property tab at tutorial step 45 or once Tutorial_N is nonzero. It then refreshes
    /// the office button, six more buttons and the money text.
    /// </summary>
    public void btn_real_propertyp()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 45)
        {

            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            //오피스 탭
            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            if (ProductCloAnim)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }

            panel_fancy.SetActive(false);
            panel_job.SetActive(false);
            panel_food.SetActive(false);
            panel_buff.SetActive(false);
            panel_real.SetActive(true);
            panel_furni.SetActive(false);


            // These refreshes run every time the tab opens, so the button states match the current
            // levels and money.
            Office_Btn_Cont();
            Vocal_Btn_Cont();
            Dance_Btn_Cont();
            Enter_Btn_Cont();
            Act_Btn_Cont();
            Lyric_Btn_Cont();
            Comp_Btn_Cont();
            money_text();
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (PlayerPrefs.GetInt("starter1", 0) == 0 ||
                PlayerPrefs.GetInt("starter2", 0) == 0 || PlayerPrefs.GetInt("starter3", 0) == 0)
            {
                buff_notice.SetActive(true);
            }
            else
            {
                buff_notice.SetActive(false);
            }

            //오피스 탭
            btn_fancy.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_job.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_food.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_buff.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");
            btn_real.GetComponent<Image>().sprite = Resources.Load<Sprite>("_10");
            btn_furni.GetComponent<Image>().sprite = Resources.Load<Sprite>("_12");

            if (ProductCloAnim)
            {
                ProductAnimFalse();
                ProductCloAnim = false;
            }

            panel_fancy.SetActive(false);
            panel_job.SetActive(false);
            panel_food.SetActive(false);
            panel_buff.SetActive(false);
            panel_real.SetActive(true);
            panel_furni.SetActive(false);


            Office_Btn_Cont();
            Vocal_Btn_Cont();
            Dance_Btn_Cont();
            Enter_Btn_Cont();
            Act_Btn_Cont();
            Lyric_Btn_Cont();
            Comp_Btn_Cont();
            money_text();
        }
    }




    /// <summary>
    /// Opens the gem confirmation for product 1 hair. Every btn_ok entry is hidden and then only
    /// index 0 is shown, so only the matching confirm button is live. Indices 0 to 3 map to product
    /// 1 hair, product 1 clothing, product 2 hair and product 2 clothing.
    /// </summary>
    public void open_btn_Product_1_Hair()
    {
        // The check compares against Gatcha_Alone as it was last assigned by a purchase or gacha
        // method; the price shown to the player is the literal below.
        if (Gatcha_Alone <= Money_controll.alone)
        {
            for (int i = 0; i < btn_ok.Length; i++)
            {
                btn_ok[i].SetActive(false);
            }
            this.gem_confirm_window.SetActive(true);
            this.btn_ok[0].SetActive(true);
            // string.Format with a plain literal only returns that text, which is shown as the
            // cost.
            gem_text.text = string.Format("500");
        }
        else
            notifi_2();
    }
    /// <summary>
    /// Same dialog, with confirm button index 1 for product 1 clothing at 500.
    /// </summary>
    public void open_btn_Product_1_Clo()
    {
        if (Gatcha_Alone <= Money_controll.alone)
        {
            for (int i = 0; i < btn_ok.Length; i++)
            {
                btn_ok[i].SetActive(false);
            }
            this.gem_confirm_window.SetActive(true);
            this.btn_ok[1].SetActive(true);
            gem_text.text = string.Format("500");
        }
        else
            notifi_2();
    }

    /// <summary>
    /// Product 2 items use confirm indices 2 and 3 and show 1000.
    /// </summary>
    public void open_btn_Product_2_Hair()
    {
        if (Gatcha_Alone <= Money_controll.alone)
        {
            for (int i = 0; i < btn_ok.Length; i++)
            {
                btn_ok[i].SetActive(false);
            }
            this.gem_confirm_window.SetActive(true);
            this.btn_ok[2].SetActive(true);
            gem_text.text = string.Format("1000");
        }
        else
            notifi_2();
    }
    public void open_btn_Product_2_Clo()
    {
        if (Gatcha_Alone <= Money_controll.alone)
        {
            for (int i = 0; i < btn_ok.Length; i++)
            {
                btn_ok[i].SetActive(false);
            }
            this.gem_confirm_window.SetActive(true);
            this.btn_ok[3].SetActive(true);
            gem_text.text = string.Format("1000");
        }
        else
            notifi_2();
    }



    /// <summary>
    /// The confirmed purchase of product 1 hair for 500 alone. It acts only when Tutorial_N is
    /// nonzero and checks the balance again against the fixed price.
    /// </summary>
    public void btn_Product_1_Hair()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Gatcha_Alone = 500;
            if (Gatcha_Alone <= Money_controll.alone)
            {
                Money_controll.alone -= Gatcha_Alone;
                Money_controll.G_controll();
                _FancyShop.Buy_1_Hair();
                this.gem_confirm_window.SetActive(false);
                // A pop_up_check of 0 means no gacha confirmation is pending.
                pop_up_check = 0;
            }
            else
                notifi_2();
        }
    }

    /// <summary>
    /// Product 1 clothing, also 500 alone, handed to Buy_1_Clo.
    /// </summary>
    public void btn_Product_1_Clo()
    {

         GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Gatcha_Alone = 500;
            if (Gatcha_Alone <= Money_controll.alone)
            {
                Money_controll.alone -= Gatcha_Alone;
                Money_controll.G_controll();
                _FancyShop.Buy_1_Clo();
                this.gem_confirm_window.SetActive(false);
                pop_up_check = 0;
            }
            else
                notifi_2();
        }
    }

    /// <summary>
    /// Product 2 costs 1000 instead of 500; the rest of the flow is the same.
    /// </summary>
    public void btn_Product_2_Hair()
    {

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Gatcha_Alone = 1000;
            if (Gatcha_Alone <= Money_controll.alone)
            {
                Money_controll.alone -= Gatcha_Alone;
                Money_controll.G_controll();
                _FancyShop.Buy_2_Hair();
                this.gem_confirm_window.SetActive(false);
                pop_up_check = 0;
            }
            else
                notifi_2();
        }
    }

    /// <summary>
    /// Product 2 clothing at 1000 alone, handed to Buy_2_Clo.
    /// </summary>
    public void btn_Product_2_Clo()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Gatcha_Alone = 1000;
            if (Gatcha_Alone <= Money_controll.alone)
            {
                Money_controll.alone -= Gatcha_Alone;
                Money_controll.G_controll();
                _FancyShop.Buy_2_Clo();
                this.gem_confirm_window.SetActive(false);
                pop_up_check = 0;
            }
            else
                notifi_2();
        }
    }



    /// <summary>
    /// A hair gacha paid from the living balance, with a cost that grows with company level. Level
    /// 3 costs 3 × 50,000,000 = 150,000,000, and level 100 or above is fixed at 5,000,000,000,
    /// which equals the formula at level 100.
    /// </summary>
    public void btn_Hair_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                Gatcha_Living = 5000000000;
            }
            else
            {
                // The cast to long comes before the multiplication: level 50 gives 2,500,000,000,
                // which is past int's limit of 2,147,483,647 and would wrap in int arithmetic.
                Gatcha_Living = (long)Company_controll.Company_Lv * 50000000;
            }
            // Uses the same inclusive check as the upgrades; on failure notifi_1 runs, the notice
            // also used for living-balance upgrades.
            if (Gatcha_Living <= Money_controll.living)
            {
                Money_controll.living -= Gatcha_Living;
                Money_controll.G_controll();
                _FancyShop.GatchaHair();
            }
            else
                notifi_1();
        }
    }

    /// <summary>
    /// Opens the shared confirmation for a 150-alone clothing gacha. A pop_up_check of 2 tells
    /// pre_btn_Hair_2_yes which roll to run, and btn_ok[4] is the confirm button for both gacha
    /// types.
    /// </summary>
    public void pre_btn_Clo_2()
    {
        this.gem_confirm_window.SetActive(true);
        pop_up_check = 2;
        this.btn_ok[4].SetActive(true);
        gem_text.text = string.Format("150");
    }
   

    /// <summary>
    /// The same dialog for the hair gacha, tagged with a pop_up_check of 1.
    /// </summary>
    public void pre_btn_Hair_2()
    {
        this.gem_confirm_window.SetActive(true);
        pop_up_check = 1;
        this.btn_ok[4].SetActive(true);
        gem_text.text = string.Format("150");
    }

    /// <summary>
    /// Cancel closes the dialog and clears the pending choice.
    /// </summary>
    public void pre_btn_Hair_2_no()
    {
        this.gem_confirm_window.SetActive(false);
        pop_up_check = 0;
    }

    /// <summary>
    /// Confirm acts on pop_up_check: 1 runs the hair gacha, 2 the clothing gacha, and 0 or any
    /// other value does nothing. It leaves pop_up_check unchanged.
    /// </summary>
    public void pre_btn_Hair_2_yes()
    {
        if (pop_up_check == 1)
        {
            btn_Hair_2();
        }

        if (pop_up_check == 2)
        {
            btn_Clo_2();
        }
    }



    /// <summary>
    /// Closes the dialog before the tutorial check, so the dialog closes even when no roll happens.
    /// It then charges 150 alone and rolls through GatchaHair.
    /// </summary>
    public void btn_Hair_2()
    {
        this.gem_confirm_window.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Gatcha_Alone = 150;
            if (Gatcha_Alone <= Money_controll.alone)
            {
                Money_controll.alone -= Gatcha_Alone;
                Money_controll.G_controll();
                _FancyShop.GatchaHair();
            }
            else
                notifi_2();
        }
    }


    /// <summary>
    /// The clothing version of btn_Hair_1, with the same level-scaled living cost and the roll done
    /// by GatchaClo.
    /// </summary>
    public void btn_Clo_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                Gatcha_Living = 5000000000;
            }
            else
            {
                // Same long cast as the hair gacha, so that levels of 43 and above do not
                // overflow.
                Gatcha_Living = (long)Company_controll.Company_Lv * 50000000;
            }
            if (Gatcha_Living <= Money_controll.living)
            {
                Money_controll.living -= Gatcha_Living;
                Money_controll.G_controll();
                _FancyShop.GatchaClo();
            }
            else
                notifi_1();
        }
    }

    /// <summary>
    /// The clothing version of btn_Hair_2: it closes the dialog, charges 150 alone and rolls
    /// through GatchaClo.
    /// </summary>
    public void btn_Clo_2()
    {
        this.gem_confirm_window.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Gatcha_Alone = 150;
            if (Gatcha_Alone <= Money_controll.alone)
            {
                Money_controll.alone -= Gatcha_Alone;
                Money_controll.G_controll();
                _FancyShop.GatchaClo();
            }
            else
                notifi_2();
        }
    }



}
