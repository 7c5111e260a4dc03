/*
 * Runs the shop buttons that hire trainers and the food shop that prices concept tags, a beverage
 * level and two pills. Every trainer button plays a click, compares one job_offer_money entry with
 * Money_controll.living, raises its level, calls a Job_offer_controller hook, refreshes through
 * job_offer_controll, saves through playerpref_set_controll and deducts the cost; if the player
 * cannot pay, it calls notifi_1 instead. food_shop_controll rebuilds every food-shop price into
 * concept_price from Company_controll.Company_Lv and beverage_lv, and colours each price red when
 * it is unaffordable. The tag plus/minus buttons change one count and reprice only that slot, then
 * food_shop_controll2 copies slots 0–4 of concept_price back into the *_price fields. Some buttons
 * act differently while Tutorial_controll.Tutorial_N is 0, depending on TUTORIAL.Tuto_Step_N.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class shop_controll : MonoBehaviour
{

    /// <summary>
    /// Buys a venue-trainer level priced at job_offer_money[6]. When Tutorial_N is 0 it acts only
    /// at step 37; when Tutorial_N is not 0 it acts at any step. The two Tutorial_N tests exclude
    /// each other, so at most one purchase happens per press, and at other tutorial steps only the
    /// click sound plays.
    /// </summary>
    public void btn_ven_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 37)
        {
            // NextBtn runs before the affordability check, so the tutorial moves on even when the
            // purchase then fails into notifi_1.
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            if (job_offer_money[6] <= Money_controll.living)
            {
                venT_lv++;
                // Ven_N steps up once every ten trainer levels and is capped at 10. For example,
                // venT_lv 25 gives 25/10 + 1 = 3, venT_lv 95 gives 10, and venT_lv 100 gives 11,
                // which is clamped to 10.
                office_controll.Ven_N = venT_lv / 10 + 1;
                if (office_controll.Ven_N > 10)
                {
                    office_controll.Ven_N = 10;
                }
                // Stores Ven_N under the key "Ven_N" and reads it back, so the static field holds
                // exactly the persisted value.
                PlayerPrefs.SetInt("Ven_N", office_controll.Ven_N);
                office_controll.Ven_N = PlayerPrefs.GetInt("Ven_N");
                job_offer_controll();
                playerpref_set_controll();
                // The amount subtracted is job_offer_money[6] as it stands after
                // job_offer_controll and playerpref_set_controll have run, read again at this
                // point rather than reused from the check above.
                Money_controll.living -= job_offer_money[6];
                Money_controll.G_controll();
            }
            else
            {
                notifi_1();
            }
        }
        // This is the normal-play purchase path, with the same steps as the tutorial branch but
        // without NextBtn.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (job_offer_money[6] <= Money_controll.living)
            {
                venT_lv++;
                office_controll.Ven_N = venT_lv / 10 + 1;
                if (office_controll.Ven_N > 10)
                {
                    office_controll.Ven_N = 10;
                }
                PlayerPrefs.SetInt("Ven_N", office_controll.Ven_N);
                office_controll.Ven_N = PlayerPrefs.GetInt("Ven_N");
                job_offer_controll();
                playerpref_set_controll();
                Money_controll.living -= job_offer_money[6];
                Money_controll.G_controll();
            }
            else
            {
                notifi_1();
            }
        }
    }

    /// <summary>
    /// Buys a vocal-trainer level priced at job_offer_money[0]. At tutorial step 36 it moves the
    /// tutorial arrow and sets tutorial_vocal but does not call NextBtn.
    /// </summary>
    public void btn_vocl_upgade()
    {
        DebugExtension.DebugLog("ppppppppp" + vocalT_lv);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 36)
        {
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(609, -524, 0);
            // tutorial_vocal is set before the affordability check, so it becomes true even when
            // the purchase fails. btn_dance_upgade needs this flag at step 36, so vocal must be
            // pressed before dance can advance the tutorial.
            tutorial_vocal = true;
            if (job_offer_money[0] <= Money_controll.living)
            {
                vocalT_lv++;
                Job_offer_controller.VocalTrainer();
                job_offer_controll();
                playerpref_set_controll();
                Money_controll.living -= job_offer_money[0];
                Money_controll.G_controll();
            }
            else
            {
                notifi_1();
            }          
        }
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (job_offer_money[0] <= Money_controll.living)
            {
                vocalT_lv++;
                DebugExtension.DebugLog("pppppppddddddpp" + vocalT_lv);
                Job_offer_controller.VocalTrainer();
                DebugExtension.DebugLog("pppppppddddddpp" + vocalT_lv);
                job_offer_controll();
                DebugExtension.DebugLog("pppppppddddddpp" + vocalT_lv);
                // In this branch the cost is deducted and the money display refreshed before
                // playerpref_set_controll runs. The tutorial branch above saves first and deducts
                // afterwards.
                Money_controll.living -= job_offer_money[0];
                Money_controll.G_controll();
                playerpref_set_controll();
                DebugExtension.DebugLog("pppppppddddddpp" + vocalT_lv);
            }
            else{
                notifi_1();
            }
        }
        DebugExtension.DebugLog("pppppppddddddpp" + vocalT_lv);
    }

    /// <summary>
    /// Buys a dance-trainer level priced at job_offer_money[1]. In the tutorial it only acts at
    /// step 36 after the vocal button has set tutorial_vocal.
    /// </summary>
    public void btn_dance_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 36 && tutorial_vocal)
        {
            // The tutorial advances here whether or not the purchase below succeeds.
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            if (job_offer_money[1] <= Money_controll.living)
            {
                danceT_lv++;
                Job_offer_controller.DanceTrainer();
                job_offer_controll();
                // The tutorial branch deducts money before saving, while the normal branch below
                // saves first and then deducts.
                Money_controll.living -= job_offer_money[1];
                Money_controll.G_controll();
                playerpref_set_controll();
            }
            else
            {
                notifi_1();
            }
        }
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (job_offer_money[1] <= Money_controll.living)
            {
                danceT_lv++;
                Job_offer_controller.DanceTrainer();
                job_offer_controll();
                playerpref_set_controll();
                Money_controll.living -= job_offer_money[1];
                Money_controll.G_controll();
            }
            else
            {
                notifi_1();
            }
        }
    }

    /// <summary>
    /// Buys a variety-trainer level priced at job_offer_money[2]. There is no tutorial check, so it
    /// behaves the same whatever Tutorial_N is.
    /// </summary>
    public void btn_enter_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (job_offer_money[2] <= Money_controll.living)
        {
            enterT_lv++;
            Job_offer_controller.VarietyTrainer();
            job_offer_controll();
            playerpref_set_controll();
            Money_controll.living -= job_offer_money[2];
            Money_controll.G_controll();
        }
        else{
            notifi_1();
        }
        
    }

    /// <summary>
    /// Buys an acting-trainer level priced at job_offer_money[3], with no tutorial check.
    /// </summary>
    public void btn_acting_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (job_offer_money[3] <= Money_controll.living)
        {
            actingT_lv++;
            Job_offer_controller.ActTrainer();
            job_offer_controll();
            playerpref_set_controll();
            Money_controll.living -= job_offer_money[3];
            Money_controll.G_controll();
        }
        else{
            notifi_1();
        }
        
    }

    /// <summary>
    /// Buys a lyric-trainer level priced at job_offer_money[4], with no tutorial check.
    /// </summary>
    public void btn_lyr_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (job_offer_money[4] <= Money_controll.living)
        {
            lyrT_lv++;
            Job_offer_controller.WriteTrainer();
            job_offer_controll();
            playerpref_set_controll();
            Money_controll.living -= job_offer_money[4];
            Money_controll.G_controll();
        }
        else{
            notifi_1();
        }
        
    }

    /// <summary>
    /// Buys a composing-trainer level priced at job_offer_money[5], with no tutorial check.
    /// </summary>
    public void btn_com_upgade()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (job_offer_money[5] <= Money_controll.living)
        {
            comT_lv++;
            Job_offer_controller.CompTrainer();
            job_offer_controll();
            playerpref_set_controll();
            Money_controll.living -= job_offer_money[5];
            Money_controll.G_controll();
        }  
        else{
            notifi_1();
        }
        
    }

    /// <summary>
    /// Every call rebuilds the whole food-shop state from Company_Lv, beverage_lv and living, so
    /// callers use it after any change to those values.
    /// </summary>
    public void food_shop_controll()          //업그레이드 상태에 따른 가격과 컨셉 수치 설정
    {
        // A level of 0 is treated as 1, so the icon bands and beverage_up_price (10,000,000 ×
        // level) never start from 0.
        if (beverage_lv==0)
        {
            beverage_lv = 1;        //식음료 기본 레벨 1로 설정
        }
        // The icon changes every five levels. For example, level 12 falls in the 10–14 band and
        // gets icon_78. A level above 50 matches no band and keeps whatever sprite was set before.
        if (beverage_lv >= 1 && beverage_lv < 5)          //식음료 이미지 1~4 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_76");
        }
        if (beverage_lv>=5 && beverage_lv < 10)          //식음료 이미지 5~9 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_77");
        }
        if (beverage_lv>=10 && beverage_lv < 15)          //식음료 이미지 10~14 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_78");
        }
        if (beverage_lv>=15 && beverage_lv < 20)          //식음료 이미지 15~19 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_79");
        }
        if (beverage_lv>=20 && beverage_lv < 25)          //식음료 이미지 20~24 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_80");
        }
        if (beverage_lv>=25 && beverage_lv < 30)          //식음료 이미지 25~29 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_81");
        }
        if (beverage_lv>=30 && beverage_lv < 35)          //식음료 이미지 30~34 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_82");
        }
        if (beverage_lv>=35 && beverage_lv < 40)          //식음료 이미지 35~39 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_83");
        }
        if (beverage_lv>=40 && beverage_lv < 45)          //식음료 이미지 40~44 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_84");
        }
        if (beverage_lv>=45 && beverage_lv <= 50)          //식음료 이미지 45~50 레벨에 따른 설정
        {
            bever_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_85");
        }
        // The UP marker shows at levels 4, 9, …, 49, which is one level below each new icon band,
        // so the next upgrade will change the picture.
        if (beverage_lv==4 || beverage_lv == 9 || beverage_lv == 14 || beverage_lv == 19 || beverage_lv == 24 ||
            beverage_lv == 29 || beverage_lv == 34 || beverage_lv == 39 || beverage_lv == 44 || beverage_lv == 49)
        {
            UP_img[0].SetActive(true);
        }
        else{
            UP_img[0].SetActive(false);
        }
        // Tag counts go back to 1 on every call, so any counts chosen with the plus/minus buttons
        // are dropped whenever this method runs.
        COOL_N = 1;
        CUTE_N = 1;
        PRETTY_N = 1;
        SEXY_N = 1;
        HP_N = 1;   //컨셉 개수 초기화

        COOL_T.text = string.Format("{0}", COOL_N);
        CUTE_T.text = string.Format("{0}", CUTE_N);
        PRETTY_T.text = string.Format("{0}", PRETTY_N);
        SEXY_T.text = string.Format("{0}", SEXY_N);
        HP_T.text = string.Format("{0}", HP_N);
        if (Tutorial_controll.Tutorial_N != 0)
        {
            // The base tag price is 10,000,000 × Company_Lv, with a flat 1,000,000,000 from level
            // 100 up. For example, Company_Lv 7 gives 70,000,000 for each of the five tags.
            if (Company_controll.Company_Lv >= 100)
            {
                COOL_price = 1000000000;
                CUTE_price = 1000000000;
                PRETTY_price = 1000000000;
                SEXY_price = 1000000000;
                HP_price = 1000000000;
            }
            else
            {
                COOL_price = 10000000L * Company_controll.Company_Lv;
                CUTE_price = 10000000L * Company_controll.Company_Lv;
                PRETTY_price = 10000000L * Company_controll.Company_Lv;
                SEXY_price = 10000000L * Company_controll.Company_Lv;
                HP_price = 10000000L * Company_controll.Company_Lv;
            }
            // The beverage upgrade costs 10,000,000 per current level. For example, level 12 costs
            // 120,000,000.
            beverage_up_price = 10000000L * beverage_lv;

        }
        // When Tutorial_N is 0, every tag price and the beverage upgrade are set to 0, which
        // overrides the branch above.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            COOL_price = 0;
            CUTE_price = 0;
            PRETTY_price = 0;
            SEXY_price = 0;
            HP_price = 0;
            beverage_up_price = 0;
        }
        // HP gain is twice the beverage level. For example, level 12 gives 24.
        beverage_lv_hp = beverage_lv * 2;       //식음료 레벨에 따른 HP 상승치
        concept_price[0] = COOL_price;
        concept_price[1] = CUTE_price;
        concept_price[2] = PRETTY_price;
        concept_price[3] = SEXY_price;
        concept_price[4] = HP_price;
        // The {0:n0} format adds digit-group separators for the current culture, and G_text is
        // appended as the currency suffix.
        concept_price_T[0].text = string.Format("{0:n0}{1}", concept_price[0], text_controll.G_text);
        concept_price_T[1].text = string.Format("{0:n0}{1}", concept_price[1], text_controll.G_text);
        concept_price_T[2].text = string.Format("{0:n0}{1}", concept_price[2], text_controll.G_text);
        concept_price_T[3].text = string.Format("{0:n0}{1}", concept_price[3], text_controll.G_text);
        concept_price_T[4].text = string.Format("{0:n0}{1}", concept_price[4], text_controll.G_text);

        // At level 50 or above, the beverage slot shows MAX, its upgrade button and animator are
        // switched off, and concept_price[5] is left unchanged.
        if (beverage_lv >= 50)            //식음료 업그레이드
        {
            concept_price_T[5].text = string.Format("MAX");
            job_offer_up_btn[6].SetActive(false);
            concept_price_T[5].GetComponent<Text>().color = new Color(255, 0, 0, 255);
            job_offer_ani[6].GetComponent<Animator>().enabled = false;
        }
        else
        {
            concept_price[5] = beverage_up_price;
            concept_price_T[5].text = string.Format("{0:n0}{1}", beverage_up_price, text_controll.G_text);
            // The upgrade price turns red and its animator stops when the player cannot pay;
            // otherwise the text is black and the animator runs.
            if (beverage_up_price > Money_controll.living)
            {
                concept_price_T[5].GetComponent<Text>().color = new Color(255, 0, 0, 255);
                job_offer_ani[6].GetComponent<Animator>().enabled = false;
            }
            else
            {
                concept_price_T[5].GetComponent<Text>().color = new Color(0, 0, 0, 255);
                job_offer_ani[6].GetComponent<Animator>().enabled = true;
            }
        }
        if (COOL_price > Money_controll.living)
        {
            concept_price_T[0].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[0].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }
        if (CUTE_price > Money_controll.living)
        {
            concept_price_T[1].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[1].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }
        if (PRETTY_price > Money_controll.living)
        {
            concept_price_T[2].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[2].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }
        if (SEXY_price > Money_controll.living)
        {
            concept_price_T[3].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[3].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }
        if (HP_price > Money_controll.living)
        {
            concept_price_T[4].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[4].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }

        // Pill price is 10,000,000 × Company_Lv, capped at 1,000,000,000 from level 100, and it is
        // mirrored into pill_price.
        if (Company_controll.Company_Lv >= 100)
        {
            concept_price[6] = 1000000000;
        }
        else
        {
            concept_price[6] = Company_controll.Company_Lv * 10000000L;
        }
        concept_price_T[6].text = string.Format("{0:n0}{1}", concept_price[6], text_controll.G_text);
        pill_price = concept_price[6];
        // The pink pill costs ten times the other pill: 100,000,000 × Company_Lv, or
        // 10,000,000,000 from level 100. For example, Company_Lv 50 gives 5,000,000,000, which is
        // beyond the int range, so this slot relies on long arithmetic.
        if (Company_controll.Company_Lv >= 100)            //핑크 알약
        {
            concept_price[7] = 10000000000;
        }
        else
        {
            concept_price[7] = Company_controll.Company_Lv * 100000000L;
        }
        concept_price_T[7].text = string.Format("{0:n0}{1}", concept_price[7], text_controll.G_text);
        pill_price_2 = concept_price[7];
        // Only the slot-6 pill price is recoloured here; slot 7 keeps its previous colour.
        if (concept_price[6] > Money_controll.living)
        {
            concept_price_T[6].GetComponent<Text>().color = new Color(255, 0, 0, 255);
        }
        else
        {
            concept_price_T[6].GetComponent<Text>().color = new Color(0, 0, 0, 255);
        }
        // The money display refreshes after all prices are set.
        money_text_2();
    }

    /// <summary>
    /// Copies the current concept_price slots 0–4 into the per-tag price fields. After a plus/minus
    /// press these fields therefore hold the total for the chosen count, not the per-unit base.
    /// </summary>
    public void food_shop_controll2()    //업그레이드 상태에 따른 가격 설정
    {
        COOL_price = concept_price[0];
        CUTE_price = concept_price[1];
        PRETTY_price = concept_price[2];
        SEXY_price = concept_price[3];
        HP_price = concept_price[4];
    }

    /// <summary>
    /// Upgrades the beverage level for beverage_up_price. In the tutorial it acts only at step 41,
    /// and it plays no click sound.
    /// </summary>
    public void bever_upgrade()          //식음료 업그레이드
    {
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 41)
        {
            if (beverage_up_price <= Money_controll.living)
            {
                // Payment is taken before the level rises, so the old level's price is paid. For
                // example, level 12 pays 120,000,000, becomes 13, and food_shop_controll then sets
                // the next price to 130,000,000.
                Money_controll.living -= beverage_up_price;
                Money_controll.G_controll();
                beverage_lv++;
                // food_shop_controll also resets every tag count to 1 as part of repricing.
                food_shop_controll();
                playerpref_set_controll();
                // The label is set to "MAX" immediately before shop_text.change_lang runs.
                job_offer_text_label[0].text = string.Format("MAX");
                GetComponent<shop_text>().change_lang();
                // Unlike the trainer buttons, the tutorial advances only after a successful
                // purchase.
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            }
            else
            {
                notifi_1();
            }
        }
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (beverage_up_price <= Money_controll.living)
            {
                Money_controll.living -= beverage_up_price;
                Money_controll.G_controll();
                beverage_lv++;
                food_shop_controll();
                playerpref_set_controll();
                job_offer_text_label[0].text = string.Format("MAX");
                GetComponent<shop_text>().change_lang();
            }
            else{
                notifi_1();
            }
        }
    }

    /// <summary>
    /// Adds 10 to the COOL count, up to 1000, and reprices slot 0. When Tutorial_N is 0, only the
    /// click sound plays.
    /// </summary>
    public void COOL_plus()            //COOL 태그 추가
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[0] = COOL_price * 100;
            }
            else{
                concept_price[0] = COOL_price * Company_controll.Company_Lv;
            }            
            // Counts starting from 1 step through 11, 21, …, 991, and the next press gives 1001,
            // which is clamped to 1000.
            COOL_N += 10;
            if (COOL_N>1000)
            {
                COOL_N = 1000;
            }
            // Price is count × 10,000,000 × Company_Lv, with the level treated as 100 from level
            // 100 up. For example, count 11 at Company_Lv 5 gives 550,000,000. The L suffix keeps
            // this in long arithmetic, since count 1000 at level 100 reaches 1,000,000,000,000.
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[0] = (COOL_N * 10000000L) * 100;
            }
            else{
                concept_price[0] = (COOL_N * 10000000L) * Company_controll.Company_Lv;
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
            // Writes the new slot-0 price back into COOL_price so it matches concept_price[0].
            food_shop_controll2();
        }
    }

    /// <summary>
    /// Removes 10 from the COOL count, with a floor of 0, and reprices slot 0 with the same formula
    /// as COOL_plus.
    /// </summary>
    public void COOL_minus()           //COOL 태그 삭제
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[0] = COOL_price * 100;
            }
            else{
                concept_price[0] = COOL_price * Company_controll.Company_Lv;
            }
            
            // From 21 the count goes to 11, and from 1 it goes to -9, which is clamped to 0, so
            // the price becomes 0.
            COOL_N-=10;
            if (COOL_N<=0)
            {
                COOL_N = 0;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[0] = (COOL_N * 10000000L) * 100;
            }
            else{
                concept_price[0] = (COOL_N * 10000000L) * Company_controll.Company_Lv;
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
    /// Adds 10 to the CUTE count, up to 1000, and reprices slot 1 with the same formula as
    /// COOL_plus.
    /// </summary>
    public void CUTE_plus()            //CUTE 태그 추가
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[1] = CUTE_price * 100;
            }
            else{
                concept_price[1] = CUTE_price * Company_controll.Company_Lv;
            }
            
            CUTE_N+=10;
            if (CUTE_N>1000)
            {
                CUTE_N = 1000;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[1] = (CUTE_N *10000000L) * 100;
            }
            else{
                concept_price[1] = (CUTE_N *10000000L)* Company_controll.Company_Lv;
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
    /// Removes 10 from the CUTE count, with a floor of 0, and reprices slot 1.
    /// </summary>
    public void CUTE_minus()           //CUTE 태그 삭제
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[1] = CUTE_price * 100;
            }
            else{
                concept_price[1] = CUTE_price * Company_controll.Company_Lv;
            }
            
            CUTE_N-=10;
            if (CUTE_N<=0)
            {
                CUTE_N = 0;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[1] = (CUTE_N *10000000L) * 100;
            }
            else{
                concept_price[1] = (CUTE_N *10000000L) * Company_controll.Company_Lv;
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
    /// Adds 10 to the PRETTY count, up to 1000, and reprices slot 2.
    /// </summary>
    public void PRETTY_plus()          //PRETTY 태그 추가
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[2] = PRETTY_price * 100;
            }
            else{
                concept_price[2] = PRETTY_price * Company_controll.Company_Lv;
            }
            
            PRETTY_N+=10;
            if (PRETTY_N>1000)
            {
                PRETTY_N = 1000;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[2] = (PRETTY_N * 10000000L) * 100;
            }
            else{
                concept_price[2] = (PRETTY_N * 10000000L) * Company_controll.Company_Lv;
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
    /// Removes 10 from the PRETTY count and reprices slot 2.
    /// </summary>
    public void PRETTY_minus()         //PRETTY 태그 삭제
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[2] = PRETTY_price * 100;
            }
            else{
                concept_price[2] = PRETTY_price * Company_controll.Company_Lv;
            }
            
            PRETTY_N-=10;
            // Only negative counts are clamped, but a count of exactly 0 is already the floor, so
            // the result matches the other minus buttons.
            if (PRETTY_N<0)
            {
                PRETTY_N = 0;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[2] = (PRETTY_N * 10000000L) * 100;
            }
            else{
                concept_price[2] = (PRETTY_N * 10000000L) * Company_controll.Company_Lv;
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
    /// Adds 10 to the SEXY count, up to 1000, and reprices slot 3.
    /// </summary>
    public void SEXY_plus()            //SEXY 태그 추가
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[3] = SEXY_price * 100;
            }
            else{
                concept_price[3] = SEXY_price * Company_controll.Company_Lv;
            }
            
            SEXY_N+=10;
            if (SEXY_N>1000)
            {
                SEXY_N = 1000;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[3] = (SEXY_N * 10000000L) * 100;
            }
            else{
                concept_price[3] = (SEXY_N * 10000000L) * Company_controll.Company_Lv;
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
    /// Removes 10 from the SEXY count, with a floor of 0, and reprices slot 3.
    /// </summary>
    public void SEXY_minus()           //SEXY 태그 삭제
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[3] = SEXY_price * 100;
            }
            else{
                concept_price[3] = SEXY_price * Company_controll.Company_Lv;
            }
            
            SEXY_N-=10;
            if (SEXY_N<=0)
            {
                SEXY_N = 0;
            }
            if (Company_controll.Company_Lv >= 100)
            {
                concept_price[3] = (SEXY_N * 10000000L) * 100;
            }
            else{
                concept_price[3] = (SEXY_N * 10000000L) * Company_controll.Company_Lv;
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
    /// Adds 10 to the HP count, up to 1000, and reprices slot 4. This button has no Tutorial_N
    /// check, so it also changes counts and prices while Tutorial_N is 0.
    /// </summary>
    public void HP_plus()              //HP 태그 추가
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Company_controll.Company_Lv >= 100)
        {
            concept_price[4] = HP_price * 100;
        }
        else{
            concept_price[4] = HP_price * Company_controll.Company_Lv;
        }

        HP_N+=10;
        if (HP_N > 1000)
        {
            HP_N = 1000;
        }
        if (Company_controll.Company_Lv >= 100)
        {
            concept_price[4] = (HP_N * 10000000L) * 100;
        }
        else{
            // For example, HP_N 21 at Company_Lv 3 gives 21 × 10,000,000 × 3 = 630,000,000.
            concept_price[4] = (HP_N * 10000000L) * Company_controll.Company_Lv;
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
}
