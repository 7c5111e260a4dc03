/*
 * Runs a modal purchase confirmation. Before the dialog starts, callers set the static fields:
 * MonOrGem_i picks the balance to charge, Amount_living, Amount_alone or the BothAmount pair give
 * the price, and BuyOrNot_N says what is being bought. Start loads the language, fills the labels
 * through change_lang and shows the price through SetData, which hands mode 0 to money_text for
 * unit-grouped formatting. OK_Btn checks the chosen balance in Money_controll or the saved event
 * points, deducts the price and calls GiveReward, which dispatches on BuyOrNot_N to methods on
 * other screens found by name. On a shortfall it opens a notification instead, and both paths end
 * in Exit_Btn.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BuyOrNot_controll : MonoBehaviour
{
    /// <summary>
    /// Title, message and button labels, filled by change_lang from text_controll.data rows picked
    /// by setting_controll.lang_int.
    /// </summary>
    public UnityEngine.UI.Text notifi_text;
    public UnityEngine.UI.Text content_text;
    public UnityEngine.UI.Text no_text;
    public UnityEngine.UI.Text ok_text;

    /// <summary>
    /// Runs once, on the first frame after the dialog is instantiated, so the static price and
    /// purpose fields must already be set by then.
    /// </summary>
    void Start() //// notification 화면
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        Main_controll.NotificationOpened = true;
        // Reread after CustomProcess_2 so that change_lang and money_text use the value stored in
        // PlayerPrefs, whatever the call in between did.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        change_lang();
        // Cached so Notification can attach its popup beside this dialog; the popup then survives
        // when Exit_Btn destroys this object.
        parent = this.transform.parent.gameObject;
        // SetData runs last because it only reads the statics and the already-set language.
        SetData();
    }

    /// <summary>
    /// BothObj is shown only for mode 3, where two prices are displayed; SoloObj holds the single
    /// Icon and Amount_t used by every other mode.
    /// </summary>
    public GameObject BothObj;
    public GameObject SoloObj;

    public Text BothObj_GemAmount_t;
    public Text BothObj_PinkAmount_t;

    /// <summary>
    /// Prices for mode 3, charged together against Money_controll.alone and Money_controll.idol;
    /// Exit_Btn resets both to 0.
    /// </summary>
    public static int BothAmount_alone = 0;
    public static int BothAmount_idol = 0;

    public GameObject BothGem_Icon;
    public GameObject BothPink_Icon;

    /// <summary>
    /// Indexed by mode: 0 for mode 0, 1 and 2 for modes 1 and 2 (and the two icons of mode 3), 3
    /// for mode 4, so it needs at least four entries.
    /// </summary>
    public Sprite[] MoneyOrGem_sp;
    public GameObject Icon;
    public Text Amount_t;
    // 0: 금액이 지불 자원, 1 개런티가 지불자원, 2 아티스트 보석 / 3 둘 다 4 ==> 크리스마스 이벤트전 구매
    public static int MonOrGem_i = 0;
    /// <summary>
    /// Price in the Money_controll.living balance; long so that values above the int range can be
    /// shown and compared.
    /// </summary>
    public static long Amount_living = 0;
    /// <summary>
    /// Price shared by modes 1, 2 and 4, compared against alone, idol or the saved x_mas_point
    /// respectively.
    /// </summary>
    public static int Amount_alone = 0;

    public GameObject[] Main_obj;
    
    /// <summary>
    /// Switches the solo or combined layout, then sets the icon sprite, label width and amount text
    /// for the current MonOrGem_i; a mode outside 0 to 4 leaves the icon and text as they are in
    /// the prefab.
    /// </summary>
    public void SetData()
    {
        if (MonOrGem_i == 3)
        {
            BothObj.SetActive(true);
            SoloObj.SetActive(false);
            
        }
        else
        {
            BothObj.SetActive(false);
            SoloObj.SetActive(true);
        }
        
        if (MonOrGem_i == 0)
        {
            // Label width grows with digit count: 5000 gives 199.2, 250000 gives 300 and 50000000
            // gives 450; a negative amount also falls in the first band.
            if (Amount_living <= 9999) //// 만
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(199.2f, 146.6f);
            }
            if (Amount_living > 9999 & Amount_living <= 9999999) // 백만
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(300f, 146.6f);

            }
            // Above 9999999999 no band matches, so the width stays whatever the prefab or an
            // earlier call set.
            if (Amount_living > 9999999 & Amount_living <= 9999999999)
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 146.6f);

            }
            Icon.GetComponent<Image>().sprite = MoneyOrGem_sp[0];
            // Mode 0 text comes from money_text, which groups the amount into unit suffixes
            // instead of plain thousands separators.
            money_text();
        }

        if (MonOrGem_i == 1)
        {
            if (Amount_alone <= 9999) //// 만
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(199.2f, 146.6f);
            }
            if (Amount_alone > 9999 & Amount_alone <= 9999999) // 백만
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(300f, 146.6f);

            }
            // The top band stops at 2099999999, so an int price between that and int.MaxValue
            // keeps the previous width.
            if (Amount_alone > 9999999 & Amount_alone <= 2099999999)
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 146.6f);

            }
            Icon.GetComponent<Image>().sprite = MoneyOrGem_sp[1];
            // "{0:n0}" prints whole numbers with the current culture's group separator, for
            // example 1234567 as 1,234,567.
            Amount_t.text = string.Format("{0:n0}", Amount_alone);
        }
        if (MonOrGem_i == 2)
        {
            if (Amount_alone <= 9999)
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(199.2f, 146.6f);

            }
            if (Amount_alone > 9999 & Amount_alone <= 9999999)
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(300f, 146.6f);

            }
            if (Amount_alone > 9999999 & Amount_alone <= 2099999999)
            {
                Amount_t.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 146.6f);

            }
            Icon.GetComponent<Image>().sprite = MoneyOrGem_sp[2];
            Amount_t.text = string.Format("{0:n0}", Amount_alone);
        }

        if (MonOrGem_i == 3)
        {
            // Mode 3 reuses the sprites of modes 1 and 2 so each of the two prices shows its own
            // currency icon.
            BothGem_Icon.GetComponent<Image>().sprite = MoneyOrGem_sp[1];
            BothObj_GemAmount_t.text = string.Format("{0:n0}", BothAmount_alone);
            BothPink_Icon.GetComponent<Image>().sprite = MoneyOrGem_sp[2];
            BothObj_PinkAmount_t.text = string.Format("{0:n0}", BothAmount_idol);

        }

        if (MonOrGem_i == 4)
        {
            // Mode 4 sets no width, so the label keeps its prefab size whatever the amount.
            Icon.GetComponent<Image>().sprite = MoneyOrGem_sp[3];
            Amount_t.text = string.Format("{0:n0}", Amount_alone);
        }

        // Logs Amount_alone whatever the mode, including modes 0 and 3 where it is not the
        // displayed price.
        DebugExtension.DebugLog("钻石价格：" + Amount_alone);
    }

    public string[] content;

    /// <summary>
    /// Selects both the prompt text in change_lang and the action in GiveReward; Exit_Btn resets it
    /// to 0.
    /// </summary>
    public static int BuyOrNot_N = 0;

    /// <summary>
    /// Lang_int is a string and is used directly as the second index into each text_controll.data
    /// row.
    /// </summary>
    public void change_lang()
    {
        notifi_text.text = String.Format("{0}", (string)text_controll.data[99 /*System_Notice*/][setting_controll.lang_int]);
        no_text.text = String.Format("{0}", (string)text_controll.data[394 /*NO*/][setting_controll.lang_int]);
        ok_text.text = String.Format("{0}", (string)text_controll.data[393 /*YES*/][setting_controll.lang_int]);

        // Only 4 and 5 have their own prompt; 0 and every other value fall through to the generic
        // buy prompt.
        if (BuyOrNot_N == 4)
        {
            content_text.text = String.Format("{0}", (string)text_controll.data[564 /*DoYouSpeedUpSns*/][setting_controll.lang_int]);
        }
        else if (BuyOrNot_N == 5) //// 오디션장
        {
            content_text.text = String.Format("{0}", (string)text_controll.data[1398 /*GetBetter*/][setting_controll.lang_int]);

        }

        else
        {
            content_text.text = String.Format("{0}", (string)text_controll.data[416 /*BuyIt*/][setting_controll.lang_int]);
        }
    }

    //// 돈 수출입에 대한 문제
    public void OK_Btn()
    {
        // OK_Btn compares the balance for the current mode with its price, and on success deducts,
        // calls Money_controll.G_controll, runs GiveReward and plays a sound; on a shortfall it
        // sets a notification number and opens the popup. The balance is never touched on failure.
        if (MonOrGem_i == 0) //// 금액
        {
            // The comparison is >=, so paying the exact balance is allowed: living 500 and price
            // 500 leaves 0.
            if (Money_controll.living >= Amount_living)
            {
                Money_controll.living = Money_controll.living - Amount_living;
                Money_controll.G_controll();
                GiveReward();
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
            }
            else //// 돈 부족시 노티피케이션 1번창
            {
                // The notification number is set before Notification instantiates the prefab, so
                // the popup that opens can pick the right message.
                notification_controll.notifi_N = 1;
                Notification();
            }
        }

       if (MonOrGem_i == 1) //// 아티스트
        {
            if (Money_controll.alone >= Amount_alone)
            {
                Money_controll.alone = Money_controll.alone - Amount_alone;
                Money_controll.G_controll();
                GiveReward();

                // During the tutorial this branch advances the tutorial and tears down the dialog
                // itself, because Exit_Btn does nothing while Tutorial_N is 0.
                if(Tutorial_controll.Tutorial_N == 0)
                {
                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                    Main_controll.NotificationOpened = false;
                    Amount_living = 0;
                    Amount_alone = 0;
                    BuyOrNot_N = 0;
                    // Unity defers Destroy to the end of the frame, so the sound below and the
                    // closing Exit_Btn call still run on this object.
                    Destroy(this.gameObject);
                }
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
            }
            else //// 돈 부족시 노티피케이션 2번창
            {
                notification_controll.notifi_N = 2;
                Notification();
            }
        }

        if (MonOrGem_i == 2) //// 아이돌
        {
            if (Money_controll.idol >= Amount_alone)
            {
                Money_controll.idol = Money_controll.idol - Amount_alone;
                Money_controll.G_controll();
                GiveReward();
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
            }
            else //// 돈 부족시 노티피케이션 2번창
            {
                notification_controll.notifi_N = 2;
                Notification();
            }
        }

        if (MonOrGem_i == 3)
        {
            // Both balances must cover their prices; if either is short, neither is deducted.
            if (Money_controll.alone >= BothAmount_alone && Money_controll.idol >= BothAmount_idol)
            {
                Money_controll.alone = Money_controll.alone - BothAmount_alone;
                Money_controll.idol = Money_controll.idol - BothAmount_idol;
                
                Money_controll.G_controll();
                GiveReward();
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
            }
            else //// 돈 부족시 노티피케이션 2번창
            {
                notification_controll.notifi_N = 2;
                Notification();
            }
        }


        if(MonOrGem_i == 4)
        {
            // Reloaded from PlayerPrefs so the check uses the saved points; the new total is
            // written back at once. This mode does not call G_controll.
            event_x_mas.x_mas_point = PlayerPrefs.GetInt("x_mas_point");
            if(event_x_mas.x_mas_point >= Amount_alone)
            {
                event_x_mas.x_mas_point = event_x_mas.x_mas_point - Amount_alone;
                PlayerPrefs.SetInt("x_mas_point", event_x_mas.x_mas_point);
                GiveReward();
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
            }
            else
            {
                notification_controll.notifi_N = 43;
                Notification();
            }
            
        }

        // Runs after success and failure alike, so the dialog closes even when a shortfall popup
        // was just opened, except during the tutorial.
        Exit_Btn();
        
    }

    GameObject Noti;
    GameObject Noti_r;
    GameObject parent;

    public void Notification()
    {
        // The prefab is loaded once to read its transform as a template and once more to
        // instantiate.
        Noti_r = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Noti = ((GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION")));
        // SetParent keeps world position and scale by default, so the prefab's local position and
        // scale are copied back afterwards.
        Noti.transform.SetParent(parent.transform);
        Noti.transform.localPosition = Noti_r.transform.localPosition;
        Noti.transform.localScale = Noti_r.transform.localScale;
    }

    /// <summary>
    /// Called only after payment has already been taken. Each BuyOrNot_N value calls into another
    /// screen's object located by exact name with GameObject.Find, which only finds active objects.
    /// If the object is absent, GetComponent on the null result throws and the reward is not
    /// applied. Values 0 and above 27 do nothing.
    /// </summary>
    public void GiveReward() //// 구입 성공시 작동될 액션들
    {
        if (BuyOrNot_N == 1) //// idol 벤치마킹
        {
            GameObject.Find("Plus_member").GetComponent<Plus_member>().BtnClick_Plusmember();
            
        }
        if (BuyOrNot_N == 2) //// 추가 아이돌 그룹
        {
            GameObject.Find("IdolGroupPlus").GetComponent<IdolGroupPlus>().PlusGroup_Btn();

        }
        if (BuyOrNot_N == 3) //// 추가 SNS 개설
        {
            GameObject.Find("MANAGE(Clone)").GetComponent<manage_Group>().PlusSNS();

        }
        if (BuyOrNot_N == 4) //// SNS 즉시 레벨업
        {
            GameObject.Find("MANAGE(Clone)").GetComponent<manage_Group>().SNS_Random_LvUP();

        }
        if (BuyOrNot_N == 5) //// SNS 일부 뽑기로 넘어가기
        {
            GameObject.Find("CASTING(Clone)").GetComponent<gacha_controll>().Btn_ChangeNewSS();

        }
        if (BuyOrNot_N == 6)
        {
            GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>().Btn_Trainee_Plus();
            
        }
        if( BuyOrNot_N == 7)
        {
            // The object name comes from the static Sangin_Item_Box.RandomItemName, so that field
            // must name the box being bought.
            GameObject.Find(Sangin_Item_Box.RandomItemName).GetComponent<Sangin_Item_Box>().RealyBuyBtn();
        }
        if( BuyOrNot_N == 8)
        {
            // Case 8 re-dispatches on cashshop_controll.BuyMoney_i 1 to 6; any other value grants
            // nothing.
            if(cashshop_controll.BuyMoney_i == 1)
            {
                GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().rear_btn_money_1();
            }
            if(cashshop_controll.BuyMoney_i == 2)
            {
                GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().rear_btn_money_2();
            }
            if(cashshop_controll.BuyMoney_i == 3)
            {
                GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().rear_btn_money_3();
            }
            if(cashshop_controll.BuyMoney_i == 4)
            {
                GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().rear_btn_money_4();
            }
            if(cashshop_controll.BuyMoney_i == 5)
            {
                GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().rear_btn_money_5();
            }
            if(cashshop_controll.BuyMoney_i == 6)
            {
                GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>().rear_btn_money_6();
            }

        }

        if(BuyOrNot_N == 9)     //// 인테리어 테마 구매
        {
            // Cases 9, 10, 21 and 23 only call SetSkin_20, _21, _22 and _23 on the inventory
            // screen, with no flags set here.
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().SetSkin_20();

        }

        if(BuyOrNot_N == 10)
        {
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().SetSkin_21();
        }


        if(BuyOrNot_N == 11)    //// 인테리어 적용
        {
            // Interior.NowSelectRoom picks the flag set: 0 for the living set, 1 for the toilet
            // set, and 2 or above for the room set; a negative value sets no flag but still calls
            // btn_Fur_20.
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Living_20 = 1;
                // Each unlock flag is saved under a PlayerPrefs key identical to its field name,
                // so it persists as 1.
                PlayerPrefs.SetInt("Skin_Living_20", Interior.Skin_Living_20);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Toilet_20 = 1;
                PlayerPrefs.SetInt("Skin_Toilet_20", Interior.Skin_Toilet_20);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Room_20 = 1;
                PlayerPrefs.SetInt("Skin_Room_20", Interior.Skin_Room_20);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Fur_20();
        }

        if(BuyOrNot_N == 12)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Living_21 = 1;
                PlayerPrefs.SetInt("Skin_Living_21", Interior.Skin_Living_21);
                
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Toilet_21 = 1;
                PlayerPrefs.SetInt("Skin_Toilet_21", Interior.Skin_Toilet_21);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Room_21 = 1;
                PlayerPrefs.SetInt("Skin_Room_21", Interior.Skin_Room_21);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Fur_21();
        }

        if(BuyOrNot_N == 13)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                // Cases 13 to 20 and 25 follow one pattern: case N unlocks wallpaper N + 7 and
                // calls btn_Wallpaper_(N - 8). For example, case 16 sets Skin_Wallpaper_*_23 and
                // calls btn_Wallpaper_8.
                Interior.Skin_Wallpaper_living_20 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_20", Interior.Skin_Wallpaper_living_20);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_20 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_20", Interior.Skin_Wallpaper_toilet_20);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_20 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_20", Interior.Skin_Wallpaper_room_20);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_5();
        }

        if(BuyOrNot_N == 14)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Wallpaper_living_21 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_21", Interior.Skin_Wallpaper_living_21);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_21 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_21", Interior.Skin_Wallpaper_toilet_21);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_21 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_21", Interior.Skin_Wallpaper_room_21);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_6();
        }

        if(BuyOrNot_N == 15)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Wallpaper_living_22 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_22", Interior.Skin_Wallpaper_living_22);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_22 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_22", Interior.Skin_Wallpaper_toilet_22);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_22 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_22", Interior.Skin_Wallpaper_room_22);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_7();
        }

        if(BuyOrNot_N == 16)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Wallpaper_living_23 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_23", Interior.Skin_Wallpaper_living_23);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_23 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_23", Interior.Skin_Wallpaper_toilet_23);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_23 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_23", Interior.Skin_Wallpaper_room_23);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_8();
        }

        if(BuyOrNot_N == 17)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Wallpaper_living_24 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_24", Interior.Skin_Wallpaper_living_24);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_24 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_24", Interior.Skin_Wallpaper_toilet_24);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_24 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_24", Interior.Skin_Wallpaper_room_24);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_9();
        }

        if(BuyOrNot_N == 18)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Wallpaper_living_25 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_25", Interior.Skin_Wallpaper_living_25);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_25 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_25", Interior.Skin_Wallpaper_toilet_25);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_25 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_25", Interior.Skin_Wallpaper_room_25);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_10();
        }

        if(BuyOrNot_N == 19)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Wallpaper_living_26 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_26", Interior.Skin_Wallpaper_living_26);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_26 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_26", Interior.Skin_Wallpaper_toilet_26);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_26 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_26", Interior.Skin_Wallpaper_room_26);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_11();
        }

        if(BuyOrNot_N == 20)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Wallpaper_living_27 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_27", Interior.Skin_Wallpaper_living_27);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_27 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_27", Interior.Skin_Wallpaper_toilet_27);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_27 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_27", Interior.Skin_Wallpaper_room_27);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_12();
        }

        if(BuyOrNot_N == 21)
        {
            // Case 21 pairs with case 22 and case 23 with case 24, as they do for 9 and 11, 10 and
            // 12: one calls SetSkin, the other sets per-room furniture flags and calls btn_Fur.
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().SetSkin_22();
        }
         if(BuyOrNot_N == 22)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Living_22 = 1;
                PlayerPrefs.SetInt("Skin_Living_22", Interior.Skin_Living_22);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Toilet_22 = 1;
                PlayerPrefs.SetInt("Skin_Toilet_22", Interior.Skin_Toilet_22);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Room_22 = 1;
                PlayerPrefs.SetInt("Skin_Room_22", Interior.Skin_Room_22);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Fur_22();
        }


         if(BuyOrNot_N == 23)
        {
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().SetSkin_23();
        }
         if(BuyOrNot_N == 24)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Living_23 = 1;
                PlayerPrefs.SetInt("Skin_Living_23", Interior.Skin_Living_23);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Toilet_23 = 1;
                PlayerPrefs.SetInt("Skin_Toilet_23", Interior.Skin_Toilet_23);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Room_23 = 1;
                PlayerPrefs.SetInt("Skin_Room_23", Interior.Skin_Room_23);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Fur_23();
        }

         // Case 25 breaks the numbering run: it unlocks wallpaper 28 and calls btn_Wallpaper_13.
         if(BuyOrNot_N == 25)
        {
            if(Interior.NowSelectRoom == 0)////거실
            {
                Interior.Skin_Wallpaper_living_28 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_living_28", Interior.Skin_Wallpaper_living_28);
            }
            if(Interior.NowSelectRoom == 1)////욕실
            {
                Interior.Skin_Wallpaper_toilet_28 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_toilet_28", Interior.Skin_Wallpaper_toilet_28);
            }
            if(Interior.NowSelectRoom >= 2)////룸
            {
                Interior.Skin_Wallpaper_room_28 = 1;
                PlayerPrefs.SetInt("Skin_Wallpaper_room_28", Interior.Skin_Wallpaper_room_28);
            }
            GameObject.Find("INVENTORY_FURNI(Clone)").GetComponent<Interior>().btn_Wallpaper_13();
        }   

        if(BuyOrNot_N == 26)
        {
            // The solo item comes from the static HAIR_CLO_PAC_2_Idol.NowBuyingSolo; after
            // applying it, the pack screen rechecks hair and clothes, refreshes its point display
            // and opens notification 37.
            HAIR_CLO_PAC_2_Idol.NowBuyingSolo.GetComponent<HAIR_CLO_PAC_2_Idol>().SetSoloResultN();
            GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().CheckHair();
            GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().CheckClo();
            GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().x_mas_point_renew();
            notification_controll.notifi_N = 37;
            GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().Notification();
        }


        if(BuyOrNot_N == 27)
        {
            // The group item comes from the static Contest_Group_idol.NowBuyingGroup; both the
            // pack screen and the item-package screen must be active, since both point displays
            // are refreshed.
            Contest_Group_idol.NowBuyingGroup.GetComponent<Contest_Group_idol>().SetGroupResultN();
            GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().x_mas_point_renew();
            GameObject.Find("cash_sell_itempackage_2(Clone)").GetComponent<cash_sell_itempakage_2>().x_mas_point_renew();
            notification_controll.notifi_N = 37;
            GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().Notification();
        }

    }

    /// <summary>
    /// Plays the button sound, then, outside the tutorial, clears the prices and purpose and
    /// destroys the dialog.
    /// </summary>
    public void Exit_Btn()  //// 구입창종료
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // While Tutorial_N is 0 the dialog stays open, so in the tutorial, No and failed purchases
        // leave it on screen.
        if(Tutorial_controll.Tutorial_N != 0)
        {
            Main_controll.NotificationOpened = false;
            Amount_living = 0;
            Amount_alone = 0;
            BothAmount_alone = 0;
            BothAmount_idol = 0;
            // MonOrGem_i is not reset here, so every caller must set it before opening the next
            // dialog.
            BuyOrNot_N = 0;
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Writes Amount_living into Amount_t as grouped units with suffixes from Money_controll plus
    /// text_controll.G_text. Languages "1", "4", "5" and "6" group by 10^4, 10^8 and 10^12; every
    /// other language groups by 10^3, 10^6 and 10^9. Within each range block the ifs run in
    /// sequence, so a later, more specific case overwrites the text set by an earlier one.
    /// </summary>
    public void money_text()
    {
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") //// 지원 언어 "조, 억, 만, 원"
        {
            // Remainders give the parts below each unit: 123456789 gives num_4 = 23456789 and
            // num_5 = 6789.
            long num_3 = Amount_living % 1000000000000;
            long num_4 = Amount_living % 100000000;
            long num_5 = Amount_living % 10000;
            long num_7 = Amount_living % 1;

            // A negative amount turns the label red and plays the fail sound; the range blocks
            // below may play it again.
            if (Amount_living < 0)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                Amount_t.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
            }

            // C# remainders keep the dividend's sign, so lower parts come out negative and are
            // multiplied by -1. Only the leading part keeps the minus sign: -123456789 in the next
            // block prints -1, 2,345 and 6,789.
            if (Amount_living <= -1000000000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                if (num_5 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                        Amount_living / 1000000000000, Money_controll.jo_s, num_3 / 100000000 * -1, Money_controll.eok_s, num_4 / 10000 * -1,
                        Money_controll.man_s, text_controll.G_text);
                }
                // When num_4 is 0, num_5 is also 0, so this overwrites the text just set with a
                // shorter one that drops the zero middle part; num_3 == 0 below overwrites again.
                if (num_4 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                        Amount_living / 1000000000000, Money_controll.jo_s, num_3 / 100000000 * -1, Money_controll.eok_s, text_controll.G_text);
                }
                if (num_3 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                         Amount_living / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                }
                // Num_5 nonzero already implies num_4 and num_3 nonzero, so this covers the
                // remaining case and the four branches together handle every amount.
                if (num_5 != 0 & num_4 != 0 & num_3 != 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                        Amount_living / 1000000000000, Money_controll.jo_s, num_3 / 100000000 * -1, Money_controll.eok_s, num_4 / 10000 * -1,
                        Money_controll.man_s, num_5 * -1, text_controll.G_text);

                }
            }
            if (Amount_living > -1000000000000 & Amount_living <= -100000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                if (num_5 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                        Amount_living / 100000000, Money_controll.eok_s, num_4 / 10000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (num_4 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (num_5 != 0 & num_4 != 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                        Amount_living / 100000000, Money_controll.eok_s, num_4 / 10000 * -1, Money_controll.man_s, num_5 * -1, text_controll.G_text);

                }
            }

            if (Amount_living > -100000000 & Amount_living <= -10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                if (num_5 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}",
                        Amount_living / 10000, Money_controll.man_s, num_5 * -1, text_controll.G_text);

                }
            }

            // Amounts between -9999 and -1 are printed whole with no unit suffix.
            if (0 > Amount_living & Amount_living > -10000) ////만
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                Amount_t.text = string.Format("{0:n0}{1}", Amount_living, text_controll.G_text);
            }

            // Example: 1000200000000 has num_3 = 200000000, num_4 = 0 and num_5 = 0, so the num_4
            // branch wins and prints 1, jo_s, 2, eok_s and G_text.
            if (Amount_living >= 1000000000000) // 조
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (num_5 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                        Amount_living / 1000000000000, Money_controll.jo_s, num_3 / 100000000, Money_controll.eok_s, num_4 / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (num_4 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                        Amount_living / 1000000000000, Money_controll.jo_s, num_3 / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (num_3 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (num_5 != 0 & num_4 != 0 & num_3 != 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                        Amount_living / 1000000000000, Money_controll.jo_s, num_3 / 100000000, Money_controll.eok_s, num_4 / 10000, Money_controll.man_s, num_5, text_controll.G_text);

                }
            }
            // Example: 123456789 leaves no zero part, so the last branch prints 1, eok_s, 2,345,
            // man_s, 6,789 and G_text.
            if (Amount_living < 1000000000000 & Amount_living >= 100000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (num_5 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                        Amount_living / 100000000, Money_controll.eok_s, num_4 / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (num_4 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (num_5 != 0 & num_4 != 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                        Amount_living / 100000000, Money_controll.eok_s, num_4 / 10000, Money_controll.man_s, num_5, text_controll.G_text);

                }
            }

            // Example: 50000 prints 5, man_s and G_text; 56789 prints 5, man_s, 6,789 and G_text.
            if (Amount_living < 100000000 & Amount_living >= 10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (num_5 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}",
                        Amount_living / 10000, Money_controll.man_s, num_5, text_controll.G_text);

                }
            }

            // Amounts from 0 to 9999 are printed whole with only G_text appended.
            if (Amount_living >= 0 & Amount_living < 10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                Amount_t.text = string.Format("{0:n0}{1}", Amount_living, text_controll.G_text);
            }
        }


        else
        {
            // This group plays no sounds inside its range blocks; only the shared negative check
            // at the end does.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            // Same scheme on thousand-based units, reusing the same suffix fields: 1234567 gives
            // num_1 = 1234567, num_2 = 234567 and num_6 = 567.
            long num_1 = Amount_living % 1000000000;
            long num_2 = Amount_living % 1000000;
            long num_6 = Amount_living % 1000;
            long num_8 = Amount_living % 1;


            if (Amount_living <= -1000000000)
            {
                if (num_6 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                        Amount_living / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, num_2 / 1000,
                        Money_controll.man_s, text_controll.G_text);
                }
                if (num_2 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                        Amount_living / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (num_1 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 1000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (num_6 != 0 & num_2 != 0 & num_1 != 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                        Amount_living / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, num_2 / 1000,
                        Money_controll.man_s, num_6, text_controll.G_text);

                }
            }
            // In this block and the next, lower parts are multiplied by -1 so only the leading
            // part shows the minus sign.
            if (Amount_living > -1000000000 & Amount_living <= -1000000)
            {

                if (num_6 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                        Amount_living / 1000000, Money_controll.eok_s, num_2 / 1000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (num_2 == 0)
                {

                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 1000000, Money_controll.eok_s, text_controll.G_text);

                }
                if (num_6 != 0 & num_2 != 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                        Amount_living / 1000000, Money_controll.eok_s, num_2 / 1000 * -1, Money_controll.man_s, num_6 * -1, text_controll.G_text);

                }
            }

            if (Amount_living > -1000000 & Amount_living <= -1000)
            {
                if (num_6 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}",
                        Amount_living / 1000, Money_controll.man_s, num_6 * -1, text_controll.G_text);
                }
            }

            if (0 > Amount_living & Amount_living > -1000)
            {
                Amount_t.text = string.Format("{0:n0}{1}", Amount_living, text_controll.G_text);
            }

            // Example: 1234567890 prints 1, jo_s, 234, eok_s, 567, man_s, 890 and G_text;
            // 2000000000 hits num_1 == 0 last and prints 2, jo_s and G_text.
            if (Amount_living >= 1000000000)
            {
                if (num_6 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                        Amount_living / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (num_2 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                        Amount_living / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (num_1 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 1000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (num_6 != 0 & num_2 != 0 & num_1 != 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                        Amount_living / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, num_6, text_controll.G_text);

                }
            }
            // Example: 1234567 prints 1, eok_s, 234, man_s, 567 and G_text; 3000000 prints 3,
            // eok_s and G_text.
            if (Amount_living < 1000000000 & Amount_living >= 1000000)
            {
                if (num_6 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                        Amount_living / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (num_2 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (num_6 != 0 & num_2 != 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                        Amount_living / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, num_6, text_controll.G_text);
                }
            }

            // Example: 4500 has num_6 = 500, so it prints 4, man_s, 500 and G_text.
            if (Amount_living < 1000000 & Amount_living >= 1000)
            {
                if (num_6 == 0)
                {
                    Amount_t.text = string.Format("{0:n0}{1}{2}",
                        Amount_living / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Amount_t.text = string.Format("{0:n0}{1} {2:n0}{3}",
                        Amount_living / 1000, Money_controll.man_s, num_6, text_controll.G_text);
                }
            }

            // Amounts from 0 to 999 are printed whole with only G_text appended.
            if (Amount_living >= 0 & Amount_living < 1000)
            {
                Amount_t.text = string.Format("{0:n0}{1}", Amount_living, text_controll.G_text);
            }

        }

        // Shared by both language groups, so a negative price is always shown red; for the
        // grouped-by-10^4 languages the fail sound may already have played above.
        if (Amount_living < 0)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
            Amount_t.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
        }



    }
}
