/*
 * Writes localized strings into the shop screen's Text labels. Start groups the eight textZ arrays
 * into one list, loads the saved language key into the static setting_controll.lang_int, runs
 * CustomProcess_2 on the text_controll attached to the "Text_cont" object, and then calls
 * change_lang. change_lang fills most labels from text_controll.data[index][lang_int], sometimes
 * joining two entries or appending fixed numbers, and fills a few from
 * LanguageNative.instance.GetText keys. RealProperty_Up_Btn relabels the upgrade buttons and
 * switches a button to "FULL" once a shop_controll level reaches a cap computed from
 * office_controll.Office_N. Both public methods rewrite their labels on every call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class shop_text : MonoBehaviour {

    /// <summary>
    /// The single labels are assigned in the inspector; change_lang writes to each of them, so one
    /// left unassigned makes it throw partway through and leaves the later labels in the old
    /// language.
    /// </summary>
    public Text shop_text2;
    public Text fancy_text;
    public Text joboffer_text;
    public Text foodshop_text;
    public Text buffshop_text;
    public Text realproperty_text;
    public Text hair_gatcha_text;
    public Text clo_gatcha_text;
    public Text vocal_tra_text;
    public Text dance_tra_text;
    public Text enter_tra_text;
    public Text acting_tra_text;
    public Text lyticism_tra_text;
    public Text composing_tra_text;
    /// <summary>
    /// The *_EXP_text labels take table entries 70 to 75 and the *2_EXP_text labels take 110 to
    /// 115, both in vocal, dance, enter, acting, lyticism, composing order.
    /// </summary>
    public Text vocal_EXP_text;
    public Text dance_EXP_text;
    public Text enter_EXP_text;
    public Text acting_EXP_text;
    public Text lyticism_EXP_text;
    public Text composing_EXP_text;
    public Text vocal2_EXP_text;
    public Text dance2_EXP_text;
    public Text enter2_EXP_text;
    public Text acting2_EXP_text;
    public Text lyticism2_EXP_text;
    public Text composing2_EXP_text;
    /// <summary>
    /// comlv_1 to comlv_4 combine entries 94 to 97 with entry 480, in an order chosen by the
    /// language key; see the branches in change_lang.
    /// </summary>
    public Text comlv_1;
    public Text comlv_2;
    public Text comlv_3;
    public Text comlv_4;
    /// <summary>
    /// beverage_text also embeds shop_controll.beverage_lv_hp, so the number it shows is the value
    /// at the last change_lang call, not a live value.
    /// </summary>
    public Text beverage_text;
    public Text COOLf_text;
    public Text CUTEf_text;
    public Text PRETTYf_text;
    public Text SEXYf_text;
    public Text HPf_text;
    public Text pill_2_text;
    public Text pill_text;
    public Text gamespeed_text;
    public Text expriance_text;
    public Text removead_text;
    public Text incomeup_text;
    /// <summary>
    /// The room labels use entries 92 to 97; the rp_* and comlv labels reuse these same keys as
    /// their item names.
    /// </summary>
    public Text vocal_Room_text;
    public Text dance_Room_text;
    public Text enter_Room_text;
    public Text acting_Room_text;
    public Text lyticism_Room_text;
    public Text composing_Room_text;
    public Text feed_text;
    public Text feed_title;
    public Text lobby_text;
    public Text lobby_text_content;
    public Text ven_tra_text;
    public Text ven_EXP_text;
    public Text body_text;
    public Text auto_buff_text;
    /// <summary>
    /// Every element of use_ads_text, use_money_text and use_gem_text receives one shared string
    /// (entries 61, 62 and 63), so these arrays may have any length, including zero.
    /// </summary>
    public Text[] use_ads_text;
    public Text[] use_money_text;
    public Text[] use_gem_text;
    /// <summary>
    /// The sizes 4, 5, 6 and 7 match exactly the elements change_lang writes; a shorter array
    /// throws IndexOutOfRangeException there, and extra elements are never written.
    /// </summary>
    public Text[] rp_ent = new Text[4];
    public Text[] rp_act = new Text[5];
    public Text[] rp_lyr = new Text[6];
    public Text[] rp_com = new Text[7];
    /// <summary>
    /// Every buy_text element receives entry 17, so its length is free.
    /// </summary>
    public Text[] buy_text;
    /// <summary>
    /// RealProperty_Up_Btn fills every element with entry 58 and then may write indices 14 to 20,
    /// so this array needs at least 21 elements.
    /// </summary>
    public Text[] upgrade_text;

    public Text restore_text;

    public Text allbuff;

    public Text furni_text;

    /// <summary>
    /// living_r_text, kitchen_r_text and bath_text take entries 1429 to 1431; furni_text takes 1428
    /// and home_text takes 771.
    /// </summary>
    public Text living_r_text;
    public Text kitchen_r_text;
    public Text bath_text;

    /// <summary>
    /// room1_text to room5_text all use entry 1432 with their room number appended directly, with
    /// no space.
    /// </summary>
    public Text room1_text;
    public Text room2_text;
    public Text room3_text;
    public Text room4_text;
    public Text room5_text;
    public Text home_text;


    /// <summary>
    /// furni_comp_1 to 4 and 9 show entry 76 with 10; furni_comp_5 to 8 show entry 771 with 25, 50,
    /// 75 and 100.
    /// </summary>
    public Text furni_comp_1;
    public Text furni_comp_2;
    public Text furni_comp_3;
    public Text furni_comp_4;
    public Text furni_comp_5;
    public Text furni_comp_6;
    public Text furni_comp_7;
    public Text furni_comp_8;
    public Text furni_comp_9;

    /// <summary>
    /// Every more_info_text element receives entry 1263.
    /// </summary>
    public Text[] more_info_text;

    /// <summary>
    /// Start collects these eight arrays, and change_lang sets elements 0 to 3 of each, so each
    /// needs at least four elements; any element past index 3 is never written.
    /// </summary>
    public Text[] textZ1;
    public Text[] textZ2;
    public Text[] textZ3;
    public Text[] textZ4;
    public Text[] textZ5;
    public Text[] textZ6;
    public Text[] textZ7;
    public Text[] textZ8;

    /// <summary>
    /// Null until Start builds it from textZ1 to textZ8 in that order, so change_lang throws if it
    /// runs before Start.
    /// </summary>
    public List<Text[]> textZ;

    /// <summary>
    /// In each rank row, label 1 is a composed title, and labels 2 and 3 pair a localized prefix
    /// with a fixed amount.
    /// </summary>
    public Text a_rank_1;
    public Text a_rank_2;
    public Text a_rank_3;
    public Text s_rank_1;
    public Text s_rank_2;
    public Text s_rank_3;
    public Text ss_rank_1;
    public Text ss_rank_2;
    public Text ss_rank_3;
    /// <summary>
    /// starter_1 to starter_3 use entry 1609 with the digit appended directly.
    /// </summary>
    public Text starter_1;
    public Text starter_2;
    public Text starter_3;
    /// <summary>
    /// Each theme pair shares one name entry (1610, 1611, 1612 or 1615); the _w label adds entry
    /// 357 and the _m label adds entry 356.
    /// </summary>
    public Text theme_w;
    public Text theme_m;
    public Text Blacktheme_w;
    public Text Blacktheme_m;
    public Text Yellowtheme_w;
    public Text Yellowtheme_m;
    public Text Bluetheme_w;
    public Text Bluetheme_m;




    // Use this for initialization
    void Start () {
        // The list must exist before change_lang, whose last loop walks it; Start rebuilds it on
        // each run, so earlier contents are replaced.
        textZ = new List<Text[]>();
        textZ.Add(textZ1);
        textZ.Add(textZ2);
        textZ.Add(textZ3);
        textZ.Add(textZ4);
        textZ.Add(textZ5);
        textZ.Add(textZ6);
        textZ.Add(textZ7);
        textZ.Add(textZ8);

        // Copies the saved key into the static field that every lookup below indexes with. It must
        // come before change_lang, and it replaces any key already set this session with the
        // stored one.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");


        // GameObject.Find only finds active objects by name; if none named "Text_cont" is active,
        // the GetComponent call throws and change_lang never runs. CustomProcess_2 is called
        // before change_lang reads text_controll.data.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();

    }




    /// <summary>
    /// Sets every upgrade label to entry 58 first and then marks capped ones "FULL". The reset
    /// makes each call recompute from current levels instead of keeping an earlier FULL.
    /// </summary>
    public void RealProperty_Up_Btn()
    {
        for (int i = 0; i < upgrade_text.Length; i++)
        {
            upgrade_text[i].text = string.Format("{0}", text_controll.data[58][setting_controll.lang_int]);
        }

        // Office, vocal and dance share the cap (Office_N + 1) * 10. With Office_N = 2 the cap is
        // 30, so a level of 30 or more shows FULL at index 14, 15 or 16.
        if (shop_controll.officeS_lv >= (office_controll.Office_N + 1) * 10)
        {
            upgrade_text[14].text = "FULL";
        }
        if (shop_controll.vocalS_lv >= (office_controll.Office_N + 1) * 10)
        {
            upgrade_text[15].text = "FULL";
        }
        if (shop_controll.danceS_lv >= (office_controll.Office_N + 1) * 10)
        {
            upgrade_text[16].text = "FULL";
        }
        // Each later category unlocks one office later, and its cap trails by 10 per step: enter
        // Office_N * 10, acting (Office_N - 1) * 10, lyticism (Office_N - 2) * 10, composing
        // (Office_N - 3) * 10. The guards keep each checked cap at 10 or more; without them a cap
        // of zero or below would mark level 0 as FULL.
        if (office_controll.Office_N >= 1)
        {
            if (shop_controll.enterS_lv >= (office_controll.Office_N) * 10)
            {
                upgrade_text[17].text = "FULL";
            }
        }

        // Example with Office_N = 2: the enter cap is 20 and the acting cap is 10. The lyticism
        // and composing checks are skipped, so indices 19 and 20 keep the upgrade text.
        if (office_controll.Office_N >= 2)
        {
            if (shop_controll.actingS_lv >= (office_controll.Office_N - 1) * 10)
            {
                upgrade_text[18].text = "FULL";
            }
        }
        if (office_controll.Office_N >= 3)
        {
            if (shop_controll.lyrS_lv >= (office_controll.Office_N - 2) * 10)
            {
                upgrade_text[19].text = "FULL";
            }
        }
        if (office_controll.Office_N >= 4)
        {
            if (shop_controll.comS_lv >= (office_controll.Office_N - 3) * 10)
            {
                upgrade_text[20].text = "FULL";
            }
        }

    }



    /// <summary>
    /// Rewrites every label for the current setting_controll.lang_int. The key is read at call
    /// time, so it must be set before this is called.
    /// </summary>
    public void change_lang()
    {

        // These four loops write one shared string per array, so they work for any array length.
        for (int i = 0; i < buy_text.Length; i++)
        {
            buy_text[i].text = string.Format("{0}", text_controll.data[17][setting_controll.lang_int]);
        }
        for (int i = 0; i < use_ads_text.Length; i++)
        {
            use_ads_text[i].text = string.Format("{0}", text_controll.data[61][setting_controll.lang_int]);
        }
        for (int i = 0; i < use_money_text.Length; i++)
        {
            use_money_text[i].text = string.Format("{0}", text_controll.data[62][setting_controll.lang_int]);
        }
        for (int i = 0; i < use_gem_text.Length; i++)
        {
            use_gem_text[i].text = string.Format("{0}", text_controll.data[63][setting_controll.lang_int]);
        }

        // Theme labels read "name (suffix)"; the suffix is entry 357 for the _w labels and 356 for
        // the _m labels.
        theme_w.text = string.Format(
            "{0} ({1})",
            text_controll.data[1610][setting_controll.lang_int],
            text_controll.data[357][setting_controll.lang_int]);
        theme_m.text = string.Format(
            "{0} ({1})",
            text_controll.data[1610][setting_controll.lang_int],
            text_controll.data[356][setting_controll.lang_int]);

        Blacktheme_w.text = string.Format(
            "{0} ({1})",
            text_controll.data[1611][setting_controll.lang_int],
            text_controll.data[357][setting_controll.lang_int]);
        Blacktheme_m.text = string.Format(
            "{0} ({1})",
            text_controll.data[1611][setting_controll.lang_int],
            text_controll.data[356][setting_controll.lang_int]);

        Yellowtheme_w.text = string.Format(
            "{0} ({1})",
            text_controll.data[1612][setting_controll.lang_int],
            text_controll.data[357][setting_controll.lang_int]);
        Yellowtheme_m.text = string.Format(
            "{0} ({1})",
            text_controll.data[1612][setting_controll.lang_int],
            text_controll.data[356][setting_controll.lang_int]);

        Bluetheme_w.text = string.Format(
            "{0} ({1})",
            text_controll.data[1615][setting_controll.lang_int],
            text_controll.data[357][setting_controll.lang_int]);
        Bluetheme_m.text = string.Format(
            "{0} ({1})",
            text_controll.data[1615][setting_controll.lang_int],
            text_controll.data[356][setting_controll.lang_int]);

        // The letters A, S and SS are literal text placed between entries 716, 132 and 135, so
        // they stay the same in every language.
        a_rank_1.text = string.Format("{0} A{1} {2}",
        text_controll.data[716][setting_controll.lang_int],
        text_controll.data[132][setting_controll.lang_int],
        text_controll.data[135][setting_controll.lang_int]);

        s_rank_1.text = string.Format("{0} S{1} {2}",
        text_controll.data[716][setting_controll.lang_int],
        text_controll.data[132][setting_controll.lang_int],
        text_controll.data[135][setting_controll.lang_int]);

        ss_rank_1.text = string.Format("{0} SS{1} {2}",
        text_controll.data[716][setting_controll.lang_int],
        text_controll.data[132][setting_controll.lang_int],
        text_controll.data[135][setting_controll.lang_int]);

        // The amounts are literal strings with a comma separator and are not formatted per locale.
        a_rank_2.text = string.Format(
            "{0} 1,000",
            text_controll.data[542][setting_controll.lang_int]);
        s_rank_2.text = string.Format(
            "{0} 2,000",
            text_controll.data[542][setting_controll.lang_int]);
        ss_rank_2.text = string.Format(
            "{0} 5,000",
            text_controll.data[542][setting_controll.lang_int]);

        // Each rank_3 amount is double its rank_2 amount: 1,000 to 2,000, 2,000 to 4,000, and
        // 5,000 to 10,000.
        a_rank_3.text = string.Format(
            "{0} 2,000",
            text_controll.data[768][setting_controll.lang_int]);
        s_rank_3.text = string.Format(
            "{0} 4,000",
            text_controll.data[768][setting_controll.lang_int]);
        ss_rank_3.text = string.Format(
            "{0} 10,000",
            text_controll.data[768][setting_controll.lang_int]);

        // The digit follows entry 1609 with no space, giving entry 1609 plus "1", "2" or "3".
        starter_1.text = string.Format("{0}1", text_controll.data[1609][setting_controll.lang_int]);
        starter_2.text = string.Format("{0}2", text_controll.data[1609][setting_controll.lang_int]);
        starter_3.text = string.Format("{0}3", text_controll.data[1609][setting_controll.lang_int]);

        restore_text.text = string.Format("{0}",
            text_controll.data[1369][setting_controll.lang_int]);


        // The shop tab titles use entries 7, 53 to 57, 59 and 60; entry 58 is used by the upgrade
        // labels instead.
        shop_text2.text = string.Format("{0}",
            text_controll.data[7][setting_controll.lang_int]);
        fancy_text.text = string.Format("{0}",
            text_controll.data[53][setting_controll.lang_int]);
        joboffer_text.text = string.Format("{0}",
            text_controll.data[54][setting_controll.lang_int]);
        foodshop_text.text = string.Format("{0}",
            text_controll.data[55][setting_controll.lang_int]);
        buffshop_text.text = string.Format("{0}",
            text_controll.data[56][setting_controll.lang_int]);
        realproperty_text.text = string.Format("{0}",
            text_controll.data[57][setting_controll.lang_int]);
        hair_gatcha_text.text = string.Format("{0}",
            text_controll.data[59][setting_controll.lang_int]);
        clo_gatcha_text.text = string.Format("{0}",
            text_controll.data[60][setting_controll.lang_int]);

        // The training labels use entries 64 to 69, in the same order as the EXP labels below.
        vocal_tra_text.text = string.Format("{0}",
            text_controll.data[64][setting_controll.lang_int]);
        dance_tra_text.text = string.Format("{0}",
            text_controll.data[65][setting_controll.lang_int]);
        enter_tra_text.text = string.Format("{0}",
            text_controll.data[66][setting_controll.lang_int]);
        acting_tra_text.text = string.Format("{0}",
            text_controll.data[67][setting_controll.lang_int]);
        lyticism_tra_text.text = string.Format("{0}",
            text_controll.data[68][setting_controll.lang_int]);
        composing_tra_text.text = string.Format("{0}",
            text_controll.data[69][setting_controll.lang_int]);

        vocal_EXP_text.text = string.Format("{0}",
            text_controll.data[70][setting_controll.lang_int]);
        dance_EXP_text.text = string.Format("{0}",
            text_controll.data[71][setting_controll.lang_int]);
        enter_EXP_text.text = string.Format("{0}",
            text_controll.data[72][setting_controll.lang_int]);
        acting_EXP_text.text = string.Format("{0}",
            text_controll.data[73][setting_controll.lang_int]);
        lyticism_EXP_text.text = string.Format("{0}",
            text_controll.data[74][setting_controll.lang_int]);
        composing_EXP_text.text = string.Format("{0}",
            text_controll.data[75][setting_controll.lang_int]);

        // Keys "1", "4", "5" and "6" put the room name before entry 480. The | operator evaluates
        // every comparison, but on bools it gives the same result as ||.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            comlv_1.text = string.Format("{0} {1}",
                  text_controll.data[94][setting_controll.lang_int],
                   text_controll.data[480][setting_controll.lang_int]);
            comlv_2.text = string.Format("{0} {1}",
                  text_controll.data[95][setting_controll.lang_int],
                   text_controll.data[480][setting_controll.lang_int]);
            comlv_3.text = string.Format("{0} {1}",
                  text_controll.data[96][setting_controll.lang_int],
                   text_controll.data[480][setting_controll.lang_int]);
            comlv_4.text = string.Format("{0} {1}",
                  text_controll.data[97][setting_controll.lang_int],
                   text_controll.data[480][setting_controll.lang_int]);
        }


        // Keys "2" and "3" put entry 480 first, and their two branches build identical strings.
        // For any key other than "1" to "6", none of the three branches runs and the comlv labels
        // keep their previous text.
        if (setting_controll.lang_int == "2")
        {
            comlv_1.text = string.Format("{0} {1}",
                                        text_controll.data[480][setting_controll.lang_int],
                text_controll.data[94][setting_controll.lang_int]
                 );

            comlv_2.text = string.Format("{0} {1}",
                                                        text_controll.data[480][setting_controll.lang_int],
                text_controll.data[95][setting_controll.lang_int]
                        );
            comlv_3.text = string.Format("{0} {1}",
                                                        text_controll.data[480][setting_controll.lang_int],
                text_controll.data[96][setting_controll.lang_int]
                        );
            comlv_4.text = string.Format("{0} {1}",
                                                        text_controll.data[480][setting_controll.lang_int],
                text_controll.data[97][setting_controll.lang_int]
                        );
        }


        if (setting_controll.lang_int == "3")
        {

            comlv_1.text = string.Format("{0} {1}",
                                        text_controll.data[480][setting_controll.lang_int],
                 text_controll.data[94][setting_controll.lang_int]
                 );

            comlv_2.text = string.Format("{0} {1}",
                                                        text_controll.data[480][setting_controll.lang_int],
                 text_controll.data[95][setting_controll.lang_int]
                        );
            comlv_3.text = string.Format("{0} {1}",
                                                        text_controll.data[480][setting_controll.lang_int],
                 text_controll.data[96][setting_controll.lang_int]
                        );
            comlv_4.text = string.Format("{0} {1}",
                                                        text_controll.data[480][setting_controll.lang_int],
                 text_controll.data[97][setting_controll.lang_int]
                        );
        }

        // The ven labels take entries 108 and 109.
        ven_tra_text.text = string.Format("{0}",
            text_controll.data[108][setting_controll.lang_int]);
        ven_EXP_text.text = string.Format("{0}",
            text_controll.data[109][setting_controll.lang_int]);
        // Logs the active language key through DebugExtension each time the labels are rebuilt.
        DebugExtension.DebugLog("robin语言：" + (setting_controll.lang_int));

        // The level number sits directly between entries 80 and 81 with no spaces. For example, a
        // beverage_lv_hp of 5 gives entry 80, then "5", then entry 81.
        beverage_text.text = string.Format("{0}{1}{2}",
            text_controll.data[80][setting_controll.lang_int],
            shop_controll.beverage_lv_hp,
            text_controll.data[81][setting_controll.lang_int]);
        // The food labels take entries 82 to 86 in COOL, CUTE, PRETTY, SEXY, HP order.
        COOLf_text.text = string.Format("{0}",
            text_controll.data[82][setting_controll.lang_int]);
        CUTEf_text.text = string.Format("{0}",
            text_controll.data[83][setting_controll.lang_int]);
        PRETTYf_text.text = string.Format("{0}",
            text_controll.data[84][setting_controll.lang_int]);
        SEXYf_text.text = string.Format("{0}",
            text_controll.data[85][setting_controll.lang_int]);
        HPf_text.text = string.Format("{0}",
            text_controll.data[86][setting_controll.lang_int]);

        feed_text.text = string.Format("{0}",
            text_controll.data[98][setting_controll.lang_int]);

        // feed_title reuses entry 55, the same string as foodshop_text.
        feed_title.text = string.Format("{0}",
            text_controll.data[55][setting_controll.lang_int]);

        // pill_2_text uses entry 1391, while the other labels in this block use entries 87 to 91,
        // 287 and 414.
        pill_2_text.text = string.Format("{0}", text_controll.data[1391][setting_controll.lang_int]);
        pill_text.text = string.Format("{0}", text_controll.data[87][setting_controll.lang_int]);
        gamespeed_text.text = string.Format("{0}", text_controll.data[88][setting_controll.lang_int]);
        expriance_text.text = string.Format("{0}", text_controll.data[89][setting_controll.lang_int]);
        removead_text.text = string.Format("{0}", text_controll.data[90][setting_controll.lang_int]);
        incomeup_text.text = string.Format("{0}", text_controll.data[91][setting_controll.lang_int]);
        body_text.text = string.Format("{0}", text_controll.data[287][setting_controll.lang_int]);
        auto_buff_text.text = string.Format("{0}", text_controll.data[414][setting_controll.lang_int]);

        // Every more_info_text element gets the same entry, so any length works.
        for (int i = 0; i < more_info_text.Length; i++)
        {
            more_info_text[i].text = string.Format("{0}", text_controll.data[1263][setting_controll.lang_int]);
        }



        // Each rp_* label reads "name " followed by entry 1763 with the number appended directly.
        // The names come from the sequence 76, 92, 478, 93, 94, 95, 96, and each array goes one
        // name further along it. rp_ent uses the first four names, all with 10.
        rp_ent[0].text = string.Format("{0} {1}10",
                text_controll.data[76][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        rp_ent[1].text = string.Format("{0} {1}10",
            text_controll.data[92][setting_controll.lang_int],
             text_controll.data[1763][setting_controll.lang_int]);
        rp_ent[2].text = string.Format("{0} {1}10",
            text_controll.data[478][setting_controll.lang_int],
             text_controll.data[1763][setting_controll.lang_int]);
        rp_ent[3].text = string.Format("{0} {1}10",
            text_controll.data[93][setting_controll.lang_int],
             text_controll.data[1763][setting_controll.lang_int]);

        // rp_act uses 20 for its first four names and 10 for the fifth, entry 94.
        rp_act[0].text = string.Format("{0} {1}20",
                text_controll.data[76][setting_controll.lang_int],
                 text_controll.data[1763][setting_controll.lang_int]);
        rp_act[1].text = string.Format("{0} {1}20",
                text_controll.data[92][setting_controll.lang_int],
                 text_controll.data[1763][setting_controll.lang_int]);
        rp_act[2].text = string.Format("{0} {1}20",
                text_controll.data[478][setting_controll.lang_int],
                 text_controll.data[1763][setting_controll.lang_int]);
        rp_act[3].text = string.Format("{0} {1}20",
                text_controll.data[93][setting_controll.lang_int],
                 text_controll.data[1763][setting_controll.lang_int]);
        rp_act[4].text = string.Format("{0} {1}10",
                text_controll.data[94][setting_controll.lang_int],
                 text_controll.data[1763][setting_controll.lang_int]);

        // rp_lyr uses 30 for its first four names, then 20 for entry 94 and 10 for entry 95.
        rp_lyr[0].text = string.Format("{0} {1}30",
                                text_controll.data[76][setting_controll.lang_int],
                                 text_controll.data[1763][setting_controll.lang_int]);
        rp_lyr[1].text = string.Format("{0} {1}30",
                                text_controll.data[92][setting_controll.lang_int],
                                 text_controll.data[1763][setting_controll.lang_int]);
        rp_lyr[2].text = string.Format("{0} {1}30",
                                text_controll.data[478][setting_controll.lang_int],
                                 text_controll.data[1763][setting_controll.lang_int]);
        rp_lyr[3].text = string.Format("{0} {1}30",
                                text_controll.data[93][setting_controll.lang_int],
                                 text_controll.data[1763][setting_controll.lang_int]);
        rp_lyr[4].text = string.Format("{0} {1}20",
                                text_controll.data[94][setting_controll.lang_int],
                                 text_controll.data[1763][setting_controll.lang_int]);
        rp_lyr[5].text = string.Format("{0} {1}10",
                                text_controll.data[95][setting_controll.lang_int],
                                 text_controll.data[1763][setting_controll.lang_int]);

        // rp_com uses 40, 50, 50, 40, 30, 20 and 10 across its seven names, ending with entry 96.
        rp_com[0].text = string.Format("{0} {1}40",
                                           text_controll.data[76][setting_controll.lang_int],
                                            text_controll.data[1763][setting_controll.lang_int]);
        rp_com[1].text = string.Format("{0} {1}50",
                                    text_controll.data[92][setting_controll.lang_int],
                                   text_controll.data[1763][setting_controll.lang_int]);
        rp_com[2].text = string.Format("{0} {1}50",
                                    text_controll.data[478][setting_controll.lang_int],
                                     text_controll.data[1763][setting_controll.lang_int]);
        rp_com[3].text = string.Format("{0} {1}40",
                                   text_controll.data[93][setting_controll.lang_int],
                                    text_controll.data[1763][setting_controll.lang_int]);
        rp_com[4].text = string.Format("{0} {1}30",
                                   text_controll.data[94][setting_controll.lang_int],
                                    text_controll.data[1763][setting_controll.lang_int]);
        rp_com[5].text = string.Format("{0} {1}20",
                                   text_controll.data[95][setting_controll.lang_int],
                                    text_controll.data[1763][setting_controll.lang_int]);
        rp_com[6].text = string.Format("{0} {1}10",
                                   text_controll.data[96][setting_controll.lang_int],
                                    text_controll.data[1763][setting_controll.lang_int]);

        // lobby_text uses entry 478, the same name that appears at index 2 of every rp_* array;
        // lobby_text_content takes entry 479.
        lobby_text.text = string.Format("{0}", text_controll.data[478][setting_controll.lang_int]);
        lobby_text_content.text = string.Format("{0}", text_controll.data[479][setting_controll.lang_int]);

        // These take entries 110 to 115, a separate set from the *_EXP_text labels above.
        vocal2_EXP_text.text = string.Format("{0}", text_controll.data[110][setting_controll.lang_int]);
        dance2_EXP_text.text = string.Format("{0}", text_controll.data[111][setting_controll.lang_int]);
        enter2_EXP_text.text = string.Format("{0}", text_controll.data[112][setting_controll.lang_int]);
        acting2_EXP_text.text = string.Format("{0}", text_controll.data[113][setting_controll.lang_int]);
        lyticism2_EXP_text.text = string.Format("{0}", text_controll.data[114][setting_controll.lang_int]);
        composing2_EXP_text.text = string.Format("{0}", text_controll.data[115][setting_controll.lang_int]);

        // The room labels take entries 92 to 97, the same keys used as item names in the rp_* and
        // comlv labels.
        vocal_Room_text.text = string.Format("{0}", text_controll.data[92][setting_controll.lang_int]);
        dance_Room_text.text = string.Format("{0}", text_controll.data[93][setting_controll.lang_int]);
        enter_Room_text.text = string.Format("{0}", text_controll.data[94][setting_controll.lang_int]);
        acting_Room_text.text = string.Format("{0}", text_controll.data[95][setting_controll.lang_int]);
        lyticism_Room_text.text = string.Format("{0}", text_controll.data[96][setting_controll.lang_int]);
        composing_Room_text.text = string.Format("{0}", text_controll.data[97][setting_controll.lang_int]);

        // home_text uses entry 771, which furni_comp_5 to 8 also use as their name.
        furni_text.text = string.Format("{0}", text_controll.data[1428][setting_controll.lang_int]);
        home_text.text = string.Format("{0}", text_controll.data[771][setting_controll.lang_int]);
        living_r_text.text = string.Format("{0}", text_controll.data[1429][setting_controll.lang_int]);
        kitchen_r_text.text = string.Format("{0}", text_controll.data[1430][setting_controll.lang_int]);
        bath_text.text = string.Format("{0}", text_controll.data[1431][setting_controll.lang_int]);

        // The room number is appended directly after entry 1432.
        room1_text.text = string.Format("{0}1", text_controll.data[1432][setting_controll.lang_int]);
        room2_text.text = string.Format("{0}2", text_controll.data[1432][setting_controll.lang_int]);
        room3_text.text = string.Format("{0}3", text_controll.data[1432][setting_controll.lang_int]);
        room4_text.text = string.Format("{0}4", text_controll.data[1432][setting_controll.lang_int]);
        room5_text.text = string.Format("{0}5", text_controll.data[1432][setting_controll.lang_int]);

        // furni_comp_1 to 4 are identical strings: entry 76, then entry 1763 followed by 10.
        furni_comp_1.text = string.Format("{0} {1}10",
                text_controll.data[76][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        furni_comp_2.text = string.Format("{0} {1}10",
                text_controll.data[76][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        furni_comp_3.text = string.Format("{0} {1}10",
                text_controll.data[76][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        furni_comp_4.text = string.Format("{0} {1}10",
                text_controll.data[76][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        // furni_comp_5 to 8 step the number by 25, from 25 up to 100, after entry 771.
        furni_comp_5.text = string.Format("{0} {1}25",
                text_controll.data[771][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        furni_comp_6.text = string.Format("{0} {1}50",
                text_controll.data[771][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        furni_comp_7.text = string.Format("{0} {1}75",
                text_controll.data[771][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        furni_comp_8.text = string.Format("{0} {1}100",
                text_controll.data[771][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);
        // furni_comp_9 repeats the furni_comp_1 text.
        furni_comp_9.text = string.Format("{0} {1}10",
                text_controll.data[76][setting_controll.lang_int],
                text_controll.data[1763][setting_controll.lang_int]);

        // This label comes from LanguageNative.instance by string key, not from the numeric table,
        // so it depends on that instance existing when change_lang runs.
        allbuff.text = (string.Format("{0}", LanguageNative.instance.GetText("allbuff")));

        // Writes indices 0 to 3 of each textZ array. A null or shorter array throws here and ends
        // the method, so the arrays after it keep their old text.
        foreach (var item in textZ)
        {
            item[0].text = (string.Format("{0}", LanguageNative.instance.GetText("Cool")));
            item[1].text = (string.Format("{0}", LanguageNative.instance.GetText("Cute")));
            item[2].text = (string.Format("{0}", LanguageNative.instance.GetText("Pretty")));
            item[3].text = (string.Format("{0}", LanguageNative.instance.GetText("Sexy")));
        }


    }


}
