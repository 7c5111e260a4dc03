/*
 * Builds and runs a popup for one event, picked by Event_N. SetData turns on the layout for
 * EventType and resolves the idol's display name. It then chooses an icon, a cost or reward and a
 * yes-button label, and calls the event's own setup method. Event_N, EventGroupRank and the price
 * fields set there are read again later by the button handlers, so SetData must run before any
 * button is pressed. The handlers route by the same Event_N ranges: 0–4 and 44 use Yes/No, 5–21
 * use Yes/No with a rank-based price, and 22–43 and 45–95 use a single OK. Each handler then shows
 * the result panel and plays a good or bad sound. ExitBtn destroys the popup and asks the event
 * controller on Main_panel to schedule another random event.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Event : MonoBehaviour {

    public void SetData() {
        // EventType indexes EventType_obj, so it must lie within that array or this throws. Only
        // the matching layout is switched on here; nothing in this method turns the others off.
        EventType_obj[EventType].SetActive(true);

        // A custom stage name saved for this idol overrides the localized default. For example,
        // EventNumber_st "3" reads the key "Me_Idol_stagename3". PlayerPrefs.GetString returns an
        // empty string for a missing key, so a length of 0 means no custom name is stored and the
        // language branch below is used.
        string KeepName_s = PlayerPrefs.GetString("Me_Idol_stagename" + EventNumber_st);
        if(KeepName_s.Length > 0) {
            // Reads the same key a second time, so the result equals KeepName_s.
            EventIdol_Name = PlayerPrefs.GetString("Me_Idol_stagename" + EventNumber_st);
        }
        else { 
            // lang_int is compared as a string from "1" to "9", and each value picks a suffix for
            // the key "BCD_N_<number>_stagename_<suffix>". For example, "2" with EventNumber_st
            // "3" reads "BCD_N_3_stagename_eng". Any other lang_int leaves EventIdol_Name holding
            // whatever it had before this call.
            if(setting_controll.lang_int == "1") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_kr");
            } 
            if(setting_controll.lang_int == "2") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_eng");            
            } 
            if(setting_controll.lang_int == "3") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_port");            
            } 
            if(setting_controll.lang_int == "4") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_jp");            
            } 
            if(setting_controll.lang_int == "5") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_ch");            
            } 
            if(setting_controll.lang_int == "6") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_ch_b");            
            } 
            if(setting_controll.lang_int == "7") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_tl");            
            } 
            if(setting_controll.lang_int == "8") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_ind");            
            } 
            if(setting_controll.lang_int == "9") {
                EventIdol_Name = PlayerPrefs.GetString("BCD_N_" + EventNumber_st + "_stagename_esp");            
            } 
        }
        // Runs for every event once the name has been resolved, and before the Event_N-specific
        // setup below.
        SetIdolImg();

        // Type 3 shows its text in a second field. This copy runs before the event_N call further
        // down, so Content_t_3 receives Content_t's text as it stands now, not anything written to
        // Content_t afterward.
        if(EventType == 3) {
            SetGroupIdols();
            Content_t_3.gameObject.SetActive(true);
            Content_t_3.text = Content_t.text;
            Content_t.gameObject.SetActive(false);
        }
        else {
            Content_t.gameObject.SetActive(true);
            Content_t_3.gameObject.SetActive(false);        
        }

        // This default label stays for every event except 0–4, which replace it with localized
        // entry 1427.
        Cancel_t.text = string.Format("No");

        // Events 0–4 follow one pattern: cancel label 1427, icon 0, a fixed Price_alone, the
        // event's setup, then a yes label. Price_alone is 1000 for events 0–2 and 2000 for events
        // 3–4. The label is entry 849 for 0–3 and entry 850 for 4. Price_alone is assigned before
        // event_N runs. These blocks are separate ifs rather than else-ifs, so each is checked by
        // equality against Event_N.
        if(Event_N == 0) {
            Cancel_t.text = string.Format("{0}", text_controll.data[1427][setting_controll.lang_int]);

            Price_icon.sprite = Price_icon_sp[0];
            // Yes_Btn later routes these events to event_Yes_Alone, which runs after this value
            // has been set.
            Price_alone = 1000;
            
            event_0();

            YesBtnText.text = string.Format("{0}", text_controll.data[849][setting_controll.lang_int]);
        }

        if(Event_N == 1) {
            Cancel_t.text = string.Format("{0}", text_controll.data[1427][setting_controll.lang_int]);

            Price_icon.sprite = Price_icon_sp[0];
            Price_alone = 1000;

            event_1();

            YesBtnText.text = string.Format("{0}", text_controll.data[849][setting_controll.lang_int]);
        }
        if(Event_N == 2) {
            Cancel_t.text = string.Format("{0}", text_controll.data[1427][setting_controll.lang_int]);

            Price_icon.sprite = Price_icon_sp[0];
            Price_alone = 1000;

            event_2();

            YesBtnText.text = string.Format("{0}", text_controll.data[849][setting_controll.lang_int]);
        }
        if(Event_N == 3) {
            Cancel_t.text = string.Format("{0}", text_controll.data[1427][setting_controll.lang_int]);

            Price_icon.sprite = Price_icon_sp[0];
            Price_alone = 2000;

            event_3();

            YesBtnText.text = string.Format("{0}", text_controll.data[849][setting_controll.lang_int]);
        }
        if(Event_N == 4) {
            Cancel_t.text = string.Format("{0}", text_controll.data[1427][setting_controll.lang_int]);

            Price_icon.sprite = Price_icon_sp[0];
            Price_alone = 2000;

            event_4();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }

        // Events 5–19 and 21 use icon 1 and a Price_living chosen by group rank through
        // article_price. Their yes label is entry 850, except event 13 (entry 851), 14 (entry 852)
        // and 15 (entry 853). They keep the plain "No" cancel label.
        if(Event_N == 5) {
            Price_icon.sprite = Price_icon_sp[1];
            // Must run before event_5, so that Price_living already holds the rank price when the
            // event's setup runs.
            article_price();
            
            event_5();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 6) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_6();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 7) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_7();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 8) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_8();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 9) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_9();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
         if(Event_N == 10) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_10();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 11) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_11();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 12) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_12();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 13) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_13();

            YesBtnText.text = string.Format("{0}", text_controll.data[851][setting_controll.lang_int]);
        }
        if(Event_N == 14) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_14();


            YesBtnText.text = string.Format("{0}", text_controll.data[852][setting_controll.lang_int]);
        }
        if(Event_N == 15) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_15();

            YesBtnText.text = string.Format("{0}", text_controll.data[853][setting_controll.lang_int]);
        }
        if(Event_N == 16) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_16();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 17) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_17();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 18) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_18();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 19) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_19();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        // Event 20 has its own rank table in place of article_price, and every rank's price is
        // lower than the one article_price would give. For example, rank F costs 150,000 here but
        // 10,000,000 there, and rank P costs 150,000,000 here against 1,000,000,000. Any rank
        // outside F, D, C, B, A, S, SS and P leaves Price_living unchanged.
        if(Event_N == 20) {
            Price_icon.sprite = Price_icon_sp[1];

            if(EventGroupRank == "F") {
                Price_living = 150000;
            }
            if(EventGroupRank == "D") {
                Price_living = 750000;
            }
            if(EventGroupRank == "C") {
                Price_living = 1500000;
            }
            if(EventGroupRank == "B") {
                Price_living = 3000000;
            }
            if(EventGroupRank == "A") {
                Price_living = 7500000;
            }
            if(EventGroupRank == "S") {
                Price_living = 15000000;
            }
            if(EventGroupRank == "SS") {
                Price_living = 75000000;
            }
            if(EventGroupRank == "P") {
                Price_living = 150000000;
            }

            event_20();

            // Event 20 is the only event that uses label entry 854.
            YesBtnText.text = string.Format("{0}", text_controll.data[854][setting_controll.lang_int]);
        }

        
        if(Event_N == 21) {
            Price_icon.sprite = Price_icon_sp[1];
            article_price();

            event_21();

            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }

        // Events 22–43 and 45–95 all take icon 0, set Get_Alone to 5 and call their setup. They
        // set no YesBtnText, because these events are answered through Ok_Btn rather than Yes_Btn.
        if(Event_N == 22) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_22();
        }
        if(Event_N == 23) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_23();
        }
        if(Event_N == 24) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_24();
        }
        if(Event_N == 25) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_25();
        }
        if(Event_N == 26) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_26();
        }
        if(Event_N == 27) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_27();
        }
        if(Event_N == 28) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_28();
        }
        if(Event_N == 29) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_29();
        }
        if(Event_N == 30) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_30();
        }
        if(Event_N == 31) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_31();
        }
        if(Event_N == 32) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_32();
        }
        if(Event_N == 33) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_33();
        }
        if(Event_N == 34) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_34();
        }

        if(Event_N == 35) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_35();
        }
        if(Event_N == 36) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_36();
        }
        if(Event_N == 37) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_37();
        }
        if(Event_N == 38) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_38();
        }
        if(Event_N == 39) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_39();
        }
        if(Event_N == 40) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_40();
        }
        if(Event_N == 41) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_41();
        }
        if(Event_N == 42) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_42();
        }
        if(Event_N == 43) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_43();
        }
        // Event 44 sits inside the OK-only range but is handled like events 0–4: Price_alone is
        // 1000 and the label is entry 850. Yes_Btn and NO_Btn both list it together with 0–4, and
        // Ok_Btn skips it.
        if(Event_N == 44) {
            Price_icon.sprite = Price_icon_sp[0];
            Price_alone = 1000;

            event_44();

            // Any Event_N below 0 or above 95 matches no block, so only the layout, name, image
            // and content setup above take effect.
            YesBtnText.text = string.Format("{0}", text_controll.data[850][setting_controll.lang_int]);
        }
        if(Event_N == 45) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_45();
        }
        if(Event_N == 46) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_46();
        }
        if(Event_N == 47) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_47();
        }
        if(Event_N == 48) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_48();
        }
        if(Event_N == 49) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_49();
        }
        if(Event_N == 50) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_50();
        }
        if(Event_N == 51) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_51();
        }
        if(Event_N == 52) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_52();
        }
        if(Event_N == 53) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_53();
        }
        if(Event_N == 54) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_54();
        }
        if(Event_N == 55) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_55();
        }
        if(Event_N == 56) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_56();
        }
        if(Event_N == 57) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_57();
        }
        if(Event_N == 58) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_58();
        }
         if(Event_N == 59) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_59();
        }
        if(Event_N == 60) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_60();
        }
        if(Event_N == 61) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_61();
        }
        if(Event_N == 62) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_62();
        }
        if(Event_N == 63) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_63();
        }
        if(Event_N == 64) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_64();
        }
        if(Event_N == 65) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_65();
        }
        if(Event_N == 66) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_66();
        }
        if(Event_N == 67) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_67();
        }
        if(Event_N == 68) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_68();
        }
        if(Event_N == 69) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_69();
        }
        if(Event_N == 70) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_70();
        }
        if(Event_N == 71) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_71();
        }
        if(Event_N == 72) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_72();
        }
        if(Event_N == 73) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_73();
        }
        if(Event_N == 74) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_74();
        }
        if(Event_N == 75) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_75();
        }
        if(Event_N == 76) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_76();
        }
        if(Event_N == 77) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_77();
        }
        if(Event_N == 78) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_78();
        }
        if(Event_N == 79) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_79();
        }
         if(Event_N == 80) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_80();
        }
        if(Event_N == 81) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_81();
        }

        if(Event_N == 82) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_82();
        }
        if(Event_N == 83) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_83();
        }
        if(Event_N == 84) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_84();
        }
        if(Event_N == 85) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_85();
        }
        if(Event_N == 86) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_86();
        }
        if(Event_N == 87) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_87();
        }
        if(Event_N == 88) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_88();
        }
        if(Event_N == 89) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_89();
        }
         if(Event_N == 90) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_90();
        }
        if(Event_N == 91) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_91();
        }
        if(Event_N == 92) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_92();
        }
        if(Event_N == 93) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_93();
        }
        if(Event_N == 94) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_94();
        }
        if(Event_N == 95) {
            Price_icon.sprite = Price_icon_sp[0];
            Get_Alone = 5;

            event_95();
        }
    }

    /// <summary>
    /// Maps EventGroupRank to Price_living, and the price rises with rank: F 10,000,000, D
    /// 20,000,000, C 40,000,000, B 80,000,000, A 150,000,000, S 300,000,000, SS 500,000,000 and P
    /// 1,000,000,000. The comparison is exact and case-sensitive, so "ss" or an empty rank matches
    /// nothing. In that case Price_living keeps whatever an earlier call left in it.
    /// </summary>
    public void article_price() {
        if(EventGroupRank == "F") {
            Price_living = 10000000;
        }
        if(EventGroupRank == "D") {
            Price_living = 20000000;
        }
        if(EventGroupRank == "C") {
            Price_living = 40000000;
        }
        if(EventGroupRank == "B") {
            Price_living = 80000000;
        }
        if(EventGroupRank == "A") {
            Price_living = 150000000;
        }
        if(EventGroupRank == "S") {
            Price_living = 300000000;
        }
        if(EventGroupRank == "SS") {
            Price_living = 500000000;
        }
        if(EventGroupRank == "P") {
            Price_living = 1000000000;
        }
    }

    /// <summary>
    /// Decline path: plays the click sound, runs the event's own decline method for events 0–21 and
    /// 44, then shows the result. Result and BGM_Bad run for every Event_N, including values that
    /// have no decline method here.
    /// </summary>
    public void NO_Btn() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if(Event_N == 0) {
            event_0_No();
        }

        if(Event_N == 1) {
            event_1_No();
        }

        if(Event_N == 2) {
            event_2_No();
        }

        if(Event_N == 3) {
            event_3_No();
        }

        if(Event_N == 4) {
            event_4_No();
        }

        if(Event_N == 5) {

            event_5_No();
        }

        if(Event_N == 6) {
            event_6_No();
        }

        if(Event_N == 7) {

            event_7_No();
        }

        if(Event_N == 8) {

            event_8_No();
        }

        if(Event_N == 9) {

            event_9_No();
        }

        if(Event_N == 10) {

            event_10_No();
        }

        if(Event_N == 11) {

            event_11_No();
        }

        if(Event_N == 12) {

            event_12_No();
        }

        if(Event_N == 13) {
            event_13_No();
        }

        if(Event_N == 14) {

            event_14_No();
        }

        if(Event_N == 15) {

            event_15_No();
        }

        if(Event_N == 16) {

            event_16_No();
        }

        if(Event_N == 17) {

            event_17_No();
        }

        if(Event_N == 18) {

            event_18_No();
        }

        if(Event_N == 19) {

            event_19_No();
        }

        if(Event_N == 20) {

            event_20_No();
        }

        if(Event_N == 21) {

            event_21_No();
        }

        if(Event_N == 44) {
            event_44_No();
        }
        
        // Shows the result panel and hides the choice buttons, so the same popup cannot be
        // declined twice.
        Result();

        // Declining always plays the fail sound, even for events whose Yes sound would be good.
        BGM_Bad();

    }
    /// <summary>
    /// Accept path for the Yes/No events. Unlike NO_Btn and Ok_Btn, it neither calls Result nor
    /// plays a good or bad sound itself; it only routes the event. Events 0–4 and 44 go to
    /// event_Yes_Alone, and events 5–21 go to event_Yes_Living.
    /// </summary>
    public void Yes_Btn() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if(Event_N >= 0 && Event_N <= 4) { //이벤트_혼자 1~5
            event_Yes_Alone();
        }

        // Events 5–21 are the ones whose price SetData took from EventGroupRank, through
        // article_price or event 20's own table.
        if(Event_N >= 5 && Event_N <= 21) {
            event_Yes_Living();
        }

        // Event 44 shares the alone path because SetData gave it a Price_alone, as it does for
        // events 0–4.
        if(Event_N == 44) {
            event_Yes_Alone();
        }
    }

    /// <summary>
    /// Alternative accept that shows a video ad instead. VideoADs_N is set to 2 before ShowAds is
    /// called, so the selector is already in place when the ad is requested.
    /// </summary>
    public void Yes_Btn_Ad() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        UnityAds_controller.VideoADs_N = 2;
        UnityAds_controller.ShowAds();
    }

    /// <summary>
    /// OK path for the single-button events, 22–43 and 45–95, which are the ones SetData gave
    /// Get_Alone = 5. Event 44 is left out of both ranges because it is answered with Yes/No.
    /// </summary>
    public void Ok_Btn() {
        if(Event_N >= 22 && Event_N <= 43) {
            event_Ok_Alone();
        }

        if(Event_N >= 45 && Event_N <= 95) {
            event_Ok_Alone();
        }

        // Result and OK_Btn_Sound run whatever Event_N is. For an event outside the two ranges,
        // only the panel change happens, since OK_Btn_Sound has no branch for it.
        Result();

        OK_Btn_Sound();
        
    }

    /// <summary>
    /// Result is shown first, then event_Yes_Result runs, then the sound. OK_Btn_Sound only has
    /// branches for events 22–43 and 45–95, so a popup from events 0–21 or 44 that ends here closes
    /// silently.
    /// </summary>
    public void HP_OK_btn() {
        Result();
        event_Yes_Result();
        OK_Btn_Sound();
    }

    /// <summary>
    /// Chooses the accept sound for the Yes/No events. Events 0–3, 14 and 20 play the good sound.
    /// Events 4–13, 16–19, 21 and 44 play the fail sound. Any Event_N without a branch plays
    /// nothing.
    /// </summary>
    public void Yes_Btn_Sound() {

        if(Event_N == 0) {

            BGM_Good();
        }

        if(Event_N == 1) {

            BGM_Good();
        }

        if(Event_N == 2) {

            BGM_Good();
        }

        if(Event_N == 3) {

            BGM_Good();
        }

        if(Event_N == 4) {

            BGM_Bad();
        }

        if(Event_N == 5) {

            BGM_Bad();
        }

        if(Event_N == 6) {

            BGM_Bad();
        }

        if(Event_N == 7) {

            BGM_Bad();
        }

        if(Event_N == 8) {

            BGM_Bad();
        }

        if(Event_N == 9) {

            BGM_Bad();
        }

        if(Event_N == 10) {

            BGM_Bad();
        }

        if(Event_N == 11) {

            BGM_Bad();
        }

        if(Event_N == 12) {

            BGM_Bad();
        }

        if(Event_N == 13) {

            BGM_Bad();
        }

        if(Event_N == 14) {

            BGM_Good();
        }
        if(Event_N == 16) {

            BGM_Bad();
        }

        if(Event_N == 17) {

            BGM_Bad();
        }

        if(Event_N == 18) {

            BGM_Bad();
        }

        if(Event_N == 19) {

            BGM_Bad();
        }

        if(Event_N == 20) {

            BGM_Good();
        }

        if(Event_N == 21) {

            BGM_Bad();
        }

        if(Event_N == 44) {

            BGM_Bad();
        }
    }

    /// <summary>
    /// Chooses the sound for the OK-only events. Events 22–28, 31–39, 43, 51, 58–82, 87–89 and
    /// 91–94 play the good sound. Events 29–30, 40–42, 45–50, 52–57, 83–86, 90 and 95 play the fail
    /// sound. Event 44 and any value outside 22–95 play nothing.
    /// </summary>
    public void OK_Btn_Sound() {
        if(Event_N == 22) {

            BGM_Good();
        }

        if(Event_N == 23) {

            BGM_Good();
        }

        if(Event_N == 24) {

            BGM_Good();
        }

        if(Event_N == 25) {

            BGM_Good();
        }

        if(Event_N == 26) {

            BGM_Good();
        }

        if(Event_N == 27) {

            BGM_Good();
        }

        if(Event_N == 28) {

            BGM_Good();
        }

        if(Event_N == 29) {

            BGM_Bad();
        }

        if(Event_N == 30) {

            BGM_Bad();
        }

        if(Event_N == 31) {

            BGM_Good();
        }

        if(Event_N == 32) {

            BGM_Good();
        }

        if(Event_N == 33) {

            BGM_Good();
        }

        if(Event_N == 34) {

            BGM_Good();
        }

        if(Event_N == 35) {

            BGM_Good();
        }

        if(Event_N == 36) {

            BGM_Good();
        }

        if(Event_N == 37) {

            BGM_Good();
        }

        if(Event_N == 38) {

            BGM_Good();
        }

        if(Event_N == 39) {

            BGM_Good();
        }

        if(Event_N == 40) {

            BGM_Bad();
        }

        if(Event_N == 41) {

            BGM_Bad();
        }

        if(Event_N == 42) {

            BGM_Bad();
        }

        if(Event_N == 43) {

            BGM_Good();
        }

        if(Event_N == 45) {

            BGM_Bad();
        }

        if(Event_N == 46) {

            BGM_Bad();
        }

        if(Event_N == 47) {

            BGM_Bad();
        }

        if(Event_N == 48) {

            BGM_Bad();
        }

        if(Event_N == 49) {

            BGM_Bad();
        }

        if(Event_N == 50) {

            BGM_Bad();
        }

        if(Event_N == 51) {

            BGM_Good();
        }

        if(Event_N == 52) {

            BGM_Bad();
        }

        if(Event_N == 53) {

            BGM_Bad();
        }

        if(Event_N == 54) {

            BGM_Bad();
        }

        if(Event_N == 55) {

            BGM_Bad();
        }

        if(Event_N == 56) {

            BGM_Bad();
        }

        if(Event_N == 57) {

            BGM_Bad();
        }

        if(Event_N == 58) {

            BGM_Good();
        }

        if(Event_N == 59) {

            BGM_Good();
        }

        if(Event_N == 60) {

            BGM_Good();
        }

        if(Event_N == 61) {

            BGM_Good();
        }


        if(Event_N == 62) {

            BGM_Good();
        }

        if(Event_N == 63) {

            BGM_Good();
        }

        if(Event_N == 64) {

            BGM_Good();
        }

        if(Event_N == 65) {

            BGM_Good();
        }

        if(Event_N == 66) {

            BGM_Good();
        }

        if(Event_N == 67) {

            BGM_Good();
        }

        if(Event_N == 68) {

            BGM_Good();
        }

        if(Event_N == 69) {

            BGM_Good();
        }

        if(Event_N == 70) {

            BGM_Good();
        }

        if(Event_N == 71) {

            BGM_Good();
        }

        if(Event_N == 72) {

            BGM_Good();
        }

        if(Event_N == 73) {

            BGM_Good();
        }

        if(Event_N == 74) {

            BGM_Good();
        }

        if(Event_N == 75) {

            BGM_Good();
        }

        if(Event_N == 76) {

            BGM_Good();
        }

        if(Event_N == 77) {

            BGM_Good();
        }

        if(Event_N == 78) {

            BGM_Good();
        }

        if(Event_N == 79) {

            BGM_Good();
        }

        if(Event_N == 80) {

            BGM_Good();
        }
        if(Event_N == 81) {

            BGM_Good();
        }

        if(Event_N == 82) {

            BGM_Good();
        }

        if(Event_N == 83) {

            BGM_Bad();
        }

        if(Event_N == 84) {

            BGM_Bad();
        }

        if(Event_N == 85) {

            BGM_Bad();
        }

        if(Event_N == 86) {

            BGM_Bad();
        }

        if(Event_N == 87) {

            BGM_Good();
        }

        if(Event_N == 88) {

            BGM_Good();
        }

        if(Event_N == 89) {

            BGM_Good();
        }

        if(Event_N == 90) {

            BGM_Bad();
        }

        if(Event_N == 91) {

            BGM_Good();
        }

        if(Event_N == 92) {

            BGM_Good();
        }

        if(Event_N == 93) {

            BGM_Good();
        }

        if(Event_N == 94) {

            BGM_Good();
        }

        if(Event_N == 95) {
            BGM_Bad();
        }
    }

    /// <summary>
    /// Looks up the "BGM_cont" object by name on every call. GameObject.Find returns null when no
    /// active object has that name, and GetComponent would then throw a NullReferenceException.
    /// </summary>
    public void BGM_Good() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
    }

    /// <summary>
    /// Uses the same name lookup as BGM_Good, so it needs the same "BGM_cont" object to be present.
    /// </summary>
    public void BGM_Bad() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
    }

    /// <summary>
    /// Switches the popup to its result state by showing EventResult and hiding the buttons at
    /// Btn_obj indices 0–2. Btn_obj therefore needs at least three entries. NO_Btn, Ok_Btn and
    /// HP_OK_btn each call this method.
    /// </summary>
    public void Result() {
        EventResult.SetActive(true);
        Btn_obj[0].SetActive(false);
        Btn_obj[1].SetActive(false);
        Btn_obj[2].SetActive(false);
    }

    /// <summary>
    /// Closes the popup and hands control back to the event controller. The click sound plays
    /// first, while "BGM_cont" is still looked up from this object.
    /// </summary>
    public void ExitBtn() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        Event_controller.NoEventFalse();

        // Clears the stored object name to an empty string.
        Main_controll.GameOBJ_name = string.Empty;
        

        // Runs before Destroy, while this component's fields still hold this event's values.
        SetTopic();

        // Object.Destroy takes effect only at the end of the current frame, so the resets and the
        // rescheduling below still run on this component.
        Destroy(this.gameObject);
        EventIdol_Number = 0;
        Calculate_AD = false;
        // NowEvent is cleared before the next timer is started, so the controller does not see
        // this event as still open when it schedules the next one.
        Event_controller.NowEvent = false;

        // The controller is found through the "Main_panel" object rather than through
        // Event_controller. A missing object or component throws here, after this popup has
        // already been marked for destruction.
        Event_controller ivnt_c = GameObject.Find("Main_panel").GetComponent<Event_controller>();
        ivnt_c.InvokeRandomTimeEvent();
    }
}
