/*
 * When the component starts, it picks one gift at random from a pool that grows with
 * schedule_controll.test_tatal_rank, then shows that gift in the wired Text and Image fields.
 * Twenty-four concept gifts (sup_co_*, sup_cu_*, sup_pt_*, sup_s_*) keep a per-id receive count in
 * PlayerPrefs and, the first time, add their id to an indexed SupportID list whose length is
 * Interior_Support.NumofSupport. Seven sup_N gifts raise the static fan_plus_gift and build a fan
 * message from the saved group name and a fan club name. Start calls fan_setting last to pick
 * matching sprites for hai_imgr and clo_img from the stored group gender.
 */
using UnityEngine;
using UnityEngine.UI;

public class gift_pref : MonoBehaviour
{

    /// <summary>
    /// Gets the localized concept label for concept gifts, or the literal "Fan" for sup_N gifts.
    /// </summary>
    public Text concept_text;
    /// <summary>
    /// Gets the updated receive count for concept gifts, or the fixed "+1%" for sup_N gifts.
    /// </summary>
    public Text concept_n_text;
    /// <summary>
    /// Concept gifts fill this from text row 131. sup_N gifts fill it with a random choice, and the
    /// fan message then reads the value back.
    /// </summary>
    public Text fanclub_name;
    /// <summary>
    /// Gets the gift's message. Concept gifts use one text row each. sup_N gifts assemble it from
    /// the group name, fanclub_name.text and extra text rows.
    /// </summary>
    public Text fan_talk_Text;
    /// <summary>
    /// Concept gifts show a "1" or "2" digit followed by text row 1607. sup_N gifts show "-".
    /// </summary>
    public Text use_text;
    /// <summary>
    /// Filled only by fan_setting from the Group_Gender_ key of the current group. Only the exact
    /// value "m" selects the three-sprite pool.
    /// </summary>
    string gender;

    /// <summary>
    /// Its Image component receives the sprite from Resources path "support/&lt;gift id&gt;" for
    /// the chosen gift.
    /// </summary>
    public GameObject gift_image;

    /// <summary>
    /// Reloaded by every sup_N method from GroupName_&lt;IdolGroup.NowGroup_N&gt; before the fan
    /// message is formatted, so it always holds the current group's saved name.
    /// </summary>
    string Group_Name;
    /// <summary>
    /// Static, so the value outlives this component and is shared with any code that reads
    /// gift_pref.fan_plus_gift. Each sup_N call adds 1. Nothing in this class resets it or saves it
    /// to PlayerPrefs.
    /// </summary>
    public static int fan_plus_gift;
    /// <summary>
    /// fan_setting sets its Image sprite to an "icon_&lt;n&gt;" resource. The clo_img sprite is
    /// always set with the same n.
    /// </summary>
    public GameObject hai_imgr;
    /// <summary>
    /// Always gets the "icon_&lt;n&gt;_3" sprite that pairs with the one placed on hai_imgr.
    /// </summary>
    public GameObject clo_img;
    // Start is called before the first frame update
    void Start()
    {
        // The language key is stored as a string and used as the column index in every
        // text_controll.data[row][lang_int] lookup below. It is set before any gift method runs.
        // CustomProcess_2 on the object named "Text_cont" also runs before any gift method reads
        // text_controll.data. GameObject.Find returns null if no active object has that name, and
        // then the chained GetComponent call throws.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();



        // The seven rank tiers are contiguous half-open ranges [0,500), [500,10000),
        // [10000,100000), [100000,1000000), [1000000,10000000), [10000000,100000000) and
        // [100000000, ∞). So exactly one tier runs for any non-negative rank. A negative rank
        // matches none, so no gift is chosen, but fan_setting still runs.
        if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500)
        {
     
            // The int overload of Random.Range excludes its upper bound, so this draws 0 to 3 and
            // each of the four level-0 gifts has a 1-in-4 chance. Each tier adds four values (one
            // per concept family), so the tier sizes are 4, 8, 12, 16, 20 and 24. The top tier
            // adds 7 more.
            int a = UnityEngine.Random.Range(0, 2 + 2);

            if (a == 0) { sup_co_0(); }
            if (a == 1) { sup_cu_0(); }
            if (a == 2) { sup_pt_0(); }
            if (a == 3) { sup_s_0(); }
        
        }

        // Example: a rank of 750 lands here, Range(0, 8) may return 5, and only the sup_cu_1 line
        // matches.
        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            // Values 4 to 7 add the level-1 gift of each family, so each gift here has a 1-in-8
            // chance. Level-0 gifts become half as likely as in the lowest tier.
            int a = UnityEngine.Random.Range(0, 4 + 4);

            if (a == 0) { sup_co_0(); }
            if (a == 1) { sup_cu_0(); }
            if (a == 2) { sup_pt_0(); }
            if (a == 3) { sup_s_0(); }
            if (a == 4) { sup_co_1(); }
            if (a == 5) { sup_cu_1(); }
            if (a == 6) { sup_pt_1(); }
            if (a == 7) { sup_s_1(); }


        }

        // Adds the level-2 gifts for indexes 8 to 11. The order within each group of four is
        // always co, cu, pt, s.
        if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
        {
            int a = UnityEngine.Random.Range(0, 4 + 4 + 4);

            if (a == 0) { sup_co_0(); }
            if (a == 1) { sup_cu_0(); }
            if (a == 2) { sup_pt_0(); }
            if (a == 3) { sup_s_0(); }
            if (a == 4) { sup_co_1(); }
            if (a == 5) { sup_cu_1(); }
            if (a == 6) { sup_pt_1(); }
            if (a == 7) { sup_s_1(); }
            if (a == 8) { sup_co_2(); }
            if (a == 9) { sup_cu_2(); }
            if (a == 10) { sup_pt_2(); }
            if (a == 11) { sup_s_2(); }

        }


        // Adds the level-3 gifts for indexes 12 to 15. Every drawn value from 0 to 15 maps to
        // exactly one call.
        if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
        {
            int a = UnityEngine.Random.Range(0, 4 + 4 + 4 + 4);

            if (a == 0) { sup_co_0(); }
            if (a == 1) { sup_cu_0(); }
            if (a == 2) { sup_pt_0(); }
            if (a == 3) { sup_s_0(); }
            if (a == 4) { sup_co_1(); }
            if (a == 5) { sup_cu_1(); }
            if (a == 6) { sup_pt_1(); }
            if (a == 7) { sup_s_1(); }
            if (a == 8) { sup_co_2(); }
            if (a == 9) { sup_cu_2(); }
            if (a == 10) { sup_pt_2(); }
            if (a == 11) { sup_s_2(); }
            if (a == 12) { sup_co_3(); }
            if (a == 13) { sup_cu_3(); }
            if (a == 14) { sup_pt_3(); }
            if (a == 15) { sup_s_3(); }

        }

        // Adds the level-4 gifts for indexes 16 to 19. Each gift now has a 1-in-20 chance.
        if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            int a = UnityEngine.Random.Range(0, 4 + 4 + 4 + 4 + 4);

            if (a == 0) { sup_co_0(); }
            if (a == 1) { sup_cu_0(); }
            if (a == 2) { sup_pt_0(); }
            if (a == 3) { sup_s_0(); }
            if (a == 4) { sup_co_1(); }
            if (a == 5) { sup_cu_1(); }
            if (a == 6) { sup_pt_1(); }
            if (a == 7) { sup_s_1(); }
            if (a == 8) { sup_co_2(); }
            if (a == 9) { sup_cu_2(); }
            if (a == 10) { sup_pt_2(); }
            if (a == 11) { sup_s_2(); }
            if (a == 12) { sup_co_3(); }
            if (a == 13) { sup_cu_3(); }
            if (a == 14) { sup_pt_3(); }
            if (a == 15) { sup_s_3(); }
            if (a == 16) { sup_co_4(); }
            if (a == 17) { sup_cu_4(); }
            if (a == 18) { sup_pt_4(); }
            if (a == 19) { sup_s_4(); }

        }


        // Adds the level-5 gifts for indexes 20 to 23. This is the full set of 24 concept gifts.
        if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
        {
            int a = UnityEngine.Random.Range(0, 4 + 4 + 4 + 4 + 4 + 4);

            if (a == 0) { sup_co_0(); }
            if (a == 1) { sup_cu_0(); }
            if (a == 2) { sup_pt_0(); }
            if (a == 3) { sup_s_0(); }
            if (a == 4) { sup_co_1(); }
            if (a == 5) { sup_cu_1(); }
            if (a == 6) { sup_pt_1(); }
            if (a == 7) { sup_s_1(); }
            if (a == 8) { sup_co_2(); }
            if (a == 9) { sup_cu_2(); }
            if (a == 10) { sup_pt_2(); }
            if (a == 11) { sup_s_2(); }
            if (a == 12) { sup_co_3(); }
            if (a == 13) { sup_cu_3(); }
            if (a == 14) { sup_pt_3(); }
            if (a == 15) { sup_s_3(); }
            if (a == 16) { sup_co_4(); }
            if (a == 17) { sup_cu_4(); }
            if (a == 18) { sup_pt_4(); }
            if (a == 19) { sup_s_4(); }
            if (a == 20) { sup_co_5(); }
            if (a == 21) { sup_cu_5(); }
            if (a == 22) { sup_pt_5(); }
            if (a == 23) { sup_s_5(); }
         

        }

        // The open-ended top tier covers every rank from 100000000 up. Only this tier can produce
        // sup_N gifts.
        if (100000000 <= schedule_controll.test_tatal_rank)
        {
            // 4*6+7 = 31, so the draw is 0 to 30. Values 0 to 23 are the 24 concept gifts, and
            // values 24 to 30 are the seven sup_N gifts. Each of the 31 outcomes has a 1-in-31
            // chance, so a sup_N gift comes up 7 times in 31.
            int a = UnityEngine.Random.Range(0, 4 + 4 + 4 + 4 + 4 + 4 + 7);

            if (a == 0) { sup_co_0(); }
            if (a == 1) { sup_cu_0(); }
            if (a == 2) { sup_pt_0(); }
            if (a == 3) { sup_s_0(); }
            if (a == 4) { sup_co_1(); }
            if (a == 5) { sup_cu_1(); }
            if (a == 6) { sup_pt_1(); }
            if (a == 7) { sup_s_1(); }
            if (a == 8) { sup_co_2(); }
            if (a == 9) { sup_cu_2(); }
            if (a == 10) { sup_pt_2(); }
            if (a == 11) { sup_s_2(); }
            if (a == 12) { sup_co_3(); }
            if (a == 13) { sup_cu_3(); }
            if (a == 14) { sup_pt_3(); }
            if (a == 15) { sup_s_3(); }
            if (a == 16) { sup_co_4(); }
            if (a == 17) { sup_cu_4(); }
            if (a == 18) { sup_pt_4(); }
            if (a == 19) { sup_s_4(); }
            if (a == 20) { sup_co_5(); }
            if (a == 21) { sup_cu_5(); }
            if (a == 22) { sup_pt_5(); }
            if (a == 23) { sup_s_5(); }

            // The mapping skips the name sup_4. Value 28 calls sup_5, and values 29 and 30 call
            // sup_6 and sup_7.
            if (a == 24) { sup_0(); }
            if (a == 25) { sup_1(); }
            if (a == 26) { sup_2(); }
            if (a == 27) { sup_3(); }
            if (a == 28) { sup_5(); }
            if (a == 29) { sup_6(); }
            if (a == 30) { sup_7(); }

        }

        // Runs after the gift is shown, whichever tier matched, including when none matched. It
        // depends only on the stored gender, not on the gift.
        fan_setting();

      

    }

    /// <summary>
    /// Concept gift handler, and the pattern every sup_co_*, sup_cu_*, sup_pt_* and sup_s_* method
    /// follows. It shows the sprite, concept label, talk text, fan club name and use text, then
    /// bumps this gift's PlayerPrefs counter. On the first receipt it also appends the id to the
    /// SupportID list. The values specific to this gift are talk row 1459 and use prefix "2".
    /// </summary>
    public void sup_co_0()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_co_0");

        // The label comes from LanguageNative under the key COOL, while the other texts come from
        // the text_controll.data table. These are two separate localization sources.
        concept_text.text = string.Format(LanguageNative.instance.GetText("COOL"));
        fan_talk_Text.text = string.Format("{0}",(string)text_controll.data[1459][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        // The digit is part of the format string, so the result is "2" followed directly by row
        // 1607's text in the current language.
        use_text.text = string.Format("2{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        // GetInt with default 0 treats a missing key as never received, which is the condition for
        // registering the gift below.
        int a = PlayerPrefs.GetInt("sup_co_0", 0);
        if (a == 0)
        {
            // The list length is reread from PlayerPrefs instead of trusting the static field, so
            // the new entry goes at the persisted end. Example: with NumofSupport saved as 3, this
            // writes SupportID3 = "sup_co_0" and saves NumofSupport as 4.
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            // The index is read before the increment, so entries fill SupportID0, SupportID1 and
            // so on, with no gaps.
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_co_0");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        // The increment happens after the registration check, so the first receipt both registers
        // the gift and stores 1. Later receipts only raise the count: 1 becomes 2, and so on.
        a++;
        PlayerPrefs.SetInt("sup_co_0", a);

        // Shows the count after this receipt, so the first receipt of this gift displays 1.
        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_co_0 for id sup_co_1, with talk row 1460 and use prefix "1".
    /// </summary>
    public void sup_co_1()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_co_1");

        concept_text.text = string.Format(LanguageNative.instance.GetText("COOL"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1460][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        // The receive count is keyed by the gift id alone, not by group. All groups share one
        // counter and one SupportID entry per id.
        int a = PlayerPrefs.GetInt("sup_co_1", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_co_1");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_co_1", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_co_0 for id sup_co_2, with talk row 1461 and use prefix "2".
    /// </summary>
    public void sup_co_2()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_co_2");

        concept_text.text = string.Format(LanguageNative.instance.GetText("COOL"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1461][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("2{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_co_2", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_co_2");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_co_2", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_co_0 for id sup_co_3, with talk row 1462 and use prefix "1".
    /// </summary>
    public void sup_co_3()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_co_3");

        concept_text.text = string.Format(LanguageNative.instance.GetText("COOL"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1462][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_co_3", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_co_3");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_co_3", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_co_0 for id sup_co_4, with talk row 1463 and use prefix "2". Start can
    /// reach it only from rank 1000000 up.
    /// </summary>
    public void sup_co_4()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_co_4");

        concept_text.text = string.Format(LanguageNative.instance.GetText("COOL"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1463][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("2{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_co_4", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_co_4");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_co_4", a);

        concept_n_text.text = string.Format("{0}", a);
    }
    /// <summary>
    /// Same flow as sup_co_0 for id sup_co_5, with talk row 1464 and use prefix "1". Start can
    /// reach it only from rank 10000000 up.
    /// </summary>
    public void sup_co_5()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_co_5");

        concept_text.text = string.Format(LanguageNative.instance.GetText("COOL"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1464][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_co_5", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_co_5");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_co_5", a);

        concept_n_text.text = string.Format("{0}", a);
    }


    /// <summary>
    /// Same flow as sup_co_0 for id sup_cu_0, but the concept label uses the CUTE key. Its values
    /// are talk row 1465 and use prefix "1".
    /// </summary>
    public void sup_cu_0()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_cu_0");

        concept_text.text = string.Format(LanguageNative.instance.GetText("CUTE"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1465][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        // Each id has its own counter key, so receiving sup_cu_0 never changes the count shown for
        // any other gift.
        int a = PlayerPrefs.GetInt("sup_cu_0", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_cu_0");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_cu_0", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_cu_0 for id sup_cu_1, with talk row 1466 and use prefix "1".
    /// </summary>
    public void sup_cu_1()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_cu_1");

        concept_text.text = string.Format(LanguageNative.instance.GetText("CUTE"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1466][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_cu_1", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_cu_1");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_cu_1", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_cu_0 for id sup_cu_2, with talk row 1467 and use prefix "1".
    /// </summary>
    public void sup_cu_2()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_cu_2");

        concept_text.text = string.Format(LanguageNative.instance.GetText("CUTE"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1467][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_cu_2", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_cu_2");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_cu_2", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_cu_0 for id sup_cu_3, with talk row 1468 and use prefix "1".
    /// </summary>
    public void sup_cu_3()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_cu_3");

        concept_text.text = string.Format(LanguageNative.instance.GetText("CUTE"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1468][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_cu_3", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_cu_3");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_cu_3", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_cu_0 for id sup_cu_4, with use prefix "1". Its talk text reads row 1468,
    /// the same row sup_cu_3 reads.
    /// </summary>
    public void sup_cu_4()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_cu_4");

        concept_text.text = string.Format(LanguageNative.instance.GetText("CUTE"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1468][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_cu_4", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_cu_4");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_cu_4", a);

        concept_n_text.text = string.Format("{0}", a);
    }
    /// <summary>
    /// Same flow as sup_cu_0 for id sup_cu_5, with talk row 1469 and use prefix "1".
    /// </summary>
    public void sup_cu_5()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_cu_5");

        concept_text.text = string.Format(LanguageNative.instance.GetText("CUTE"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1469][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_cu_5", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_cu_5");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_cu_5", a);

        concept_n_text.text = string.Format("{0}", a);
    }



    /// <summary>
    /// Same flow as sup_co_0 for id sup_pt_0, but the concept label uses the PRETTY key. Its values
    /// are talk row 1470 and use prefix "1".
    /// </summary>
    public void sup_pt_0()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_pt_0");

        concept_text.text = string.Format(LanguageNative.instance.GetText("PRETTY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1470][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_pt_0", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_pt_0");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_pt_0", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_pt_0 for id sup_pt_1, with talk row 1471 and use prefix "2".
    /// </summary>
    public void sup_pt_1()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_pt_1");

        concept_text.text = string.Format(LanguageNative.instance.GetText("PRETTY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1471][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("2{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_pt_1", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_pt_1");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_pt_1", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_pt_0 for id sup_pt_2, with talk row 1472 and use prefix "2".
    /// </summary>
    public void sup_pt_2()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_pt_2");

        concept_text.text = string.Format(LanguageNative.instance.GetText("PRETTY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1472][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("2{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_pt_2", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_pt_2");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_pt_2", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_pt_0 for id sup_pt_3, with talk row 1473 and use prefix "1".
    /// </summary>
    public void sup_pt_3()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_pt_3");

        concept_text.text = string.Format(LanguageNative.instance.GetText("PRETTY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1473][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_pt_3", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_pt_3");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_pt_3", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_pt_0 for id sup_pt_4, with talk row 1474 and use prefix "1".
    /// </summary>
    public void sup_pt_4()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_pt_4");

        concept_text.text = string.Format(LanguageNative.instance.GetText("PRETTY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1474][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_pt_4", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_pt_4");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_pt_4", a);

        concept_n_text.text = string.Format("{0}", a);
    }
    /// <summary>
    /// Same flow as sup_pt_0 for id sup_pt_5, with talk row 1475 and use prefix "1".
    /// </summary>
    public void sup_pt_5()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_pt_5");

        concept_text.text = string.Format(LanguageNative.instance.GetText("PRETTY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1475][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_pt_5", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_pt_5");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_pt_5", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_co_0 for id sup_s_0, but the concept label uses the SEXY key. Its values
    /// are talk row 1476 and use prefix "2".
    /// </summary>
    public void sup_s_0()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_s_0");

        concept_text.text = string.Format(LanguageNative.instance.GetText("SEXY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1476][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("2{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_s_0", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_s_0");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_s_0", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_s_0 for id sup_s_1, with talk row 1477 and use prefix "1".
    /// </summary>
    public void sup_s_1()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_s_1");

        concept_text.text = string.Format(LanguageNative.instance.GetText("SEXY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1477][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_s_1", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_s_1");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_s_1", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_s_0 for id sup_s_2, with talk row 1478 and use prefix "1".
    /// </summary>
    public void sup_s_2()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_s_2");

        concept_text.text = string.Format(LanguageNative.instance.GetText("SEXY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1478][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_s_2", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_s_2");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_s_2", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_s_0 for id sup_s_3, with talk row 1479 and use prefix "1".
    /// </summary>
    public void sup_s_3()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_s_3");

        concept_text.text = string.Format(LanguageNative.instance.GetText("SEXY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1479][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_s_3", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_s_3");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_s_3", a);

        concept_n_text.text = string.Format("{0}", a);
    }

    /// <summary>
    /// Same flow as sup_s_0 for id sup_s_4, with talk row 1480 and use prefix "2".
    /// </summary>
    public void sup_s_4()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_s_4");

        concept_text.text = string.Format(LanguageNative.instance.GetText("SEXY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1480][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("2{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_s_4", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_s_4");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_s_4", a);

        concept_n_text.text = string.Format("{0}", a);
    }
    /// <summary>
    /// Same flow as sup_s_0 for id sup_s_5, with talk row 1481 and use prefix "1". It is the last
    /// concept gift, at index 23 of the top two tiers.
    /// </summary>
    public void sup_s_5()
    {
        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_s_5");

        concept_text.text = string.Format(LanguageNative.instance.GetText("SEXY"));
        fan_talk_Text.text = string.Format("{0}", (string)text_controll.data[1481][setting_controll.lang_int]);
        fanclub_name.text = string.Format("{0}", (string)text_controll.data[131][setting_controll.lang_int]);
        use_text.text = string.Format("1{0}", (string)text_controll.data[1607][setting_controll.lang_int]);
        int a = PlayerPrefs.GetInt("sup_s_5", 0);
        if (a == 0)
        {
            Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
            PlayerPrefs.SetString("SupportID" + Interior_Support.NumofSupport, "sup_s_5");
            Interior_Support.NumofSupport++;
            PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
        }
        a++;
        PlayerPrefs.SetInt("sup_s_5", a);

        concept_n_text.text = string.Format("{0}", a);
    }




    /// <summary>
    /// Fan gift handler, and the pattern for every sup_N method. Unlike the concept gifts, it
    /// writes no PlayerPrefs counter and no SupportID entry. It adds 1 to fan_plus_gift, shows
    /// fixed "Fan", "-" and "+1%" texts, and builds the fan message from the current group's saved
    /// names.
    /// </summary>
    public void sup_0()
    {
        Group_Name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        // This assigns the static manage_company.FanClubName from this group's saved key, so any
        // other code reading that static afterwards sees this group's value.
        manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);


        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_0");

        concept_text.text = string.Format("Fan");
        use_text.text = string.Format("-");

        // Each sup_N receipt adds exactly 1 to the shared static, matching the fixed "+1%" text
        // shown on the next line.
        fan_plus_gift++;
        concept_n_text.text = string.Format("+1%");

        // Draws 0 to 3. Three outcomes show a stock name from rows 1456 to 1458, and 3 shows the
        // group's saved fan club name, so the saved name appears one time in four.
        int a = UnityEngine.Random.Range(0, 4);

        if (a == 0)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1456][setting_controll.lang_int]);
        }
        if (a == 1)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1457][setting_controll.lang_int]);
        }
        if (a == 2)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1458][setting_controll.lang_int]);
        }
        if (a == 3)
        {
            fanclub_name.text = string.Format("{0}", manage_company.FanClubName);
        }

        // This must run after fanclub_name.text is set above, because it reads that value back as
        // {2}. Group_Name fills both {0} slots, so it appears twice. Row 1483 fills both {3} and
        // {4}.
        fan_talk_Text.text = string.Format("{0}{1} {2}{3} {0}{4}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1483][setting_controll.lang_int],(string)text_controll.data[1483][setting_controll.lang_int]);



    }


    /// <summary>
    /// Same flow as sup_0 with sprite support/sup_1. The message uses rows 1484 and 1491 after the
    /// shared row 1482.
    /// </summary>
    public void sup_1()
    {
        Group_Name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);

        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_1");

        concept_text.text = string.Format("Fan");
        use_text.text = string.Format("-");

        fan_plus_gift++;
        concept_n_text.text = string.Format("+1%");

        // Separate from Start's draw, so the fan club name choice does not depend on which gift
        // was picked.
        int a = UnityEngine.Random.Range(0, 4);

        if (a == 0)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1456][setting_controll.lang_int]);
        }
        if (a == 1)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1457][setting_controll.lang_int]);
        }
        if (a == 2)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1458][setting_controll.lang_int]);
        }
        if (a == 3)
        {
            fanclub_name.text = string.Format("{0}", manage_company.FanClubName);
        }

        // Same "{0}{1} {2}{3} {0}{4}" layout as sup_0, placing the group name before the final
        // row.
        fan_talk_Text.text = string.Format("{0}{1} {2}{3} {0}{4}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1484][setting_controll.lang_int], (string)text_controll.data[1491][setting_controll.lang_int]);
    }





    /// <summary>
    /// Same flow as sup_0 with sprite support/sup_2. The message uses rows 1486 and 1493.
    /// </summary>
    public void sup_2()
    {

        Group_Name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N); 
        manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);

        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_2");

        concept_text.text = string.Format("Fan");
        use_text.text = string.Format("-");

        fan_plus_gift++;
        concept_n_text.text = string.Format("+1%");

        // Uniform over 0 to 3, as in every sup_N method. Each of the four fan club name sources is
        // equally likely.
        int a = UnityEngine.Random.Range(0, 4);

        if (a == 0)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1456][setting_controll.lang_int]);
        }
        if (a == 1)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1457][setting_controll.lang_int]);
        }
        if (a == 2)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1458][setting_controll.lang_int]);
        }
        if (a == 3)
        {
            fanclub_name.text = string.Format("{0}", manage_company.FanClubName);
        }

        // The fan club name shown in fanclub_name is the same one embedded in this message,
        // because it is read from the Text after assignment.
        fan_talk_Text.text = string.Format("{0}{1} {2}{3} {0}{4}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1486][setting_controll.lang_int], (string)text_controll.data[1493][setting_controll.lang_int]);
    }


    /// <summary>
    /// Same flow as sup_0 with sprite support/sup_3. The message uses rows 1487 and 1494, and its
    /// word order depends on the language key.
    /// </summary>
    public void sup_3()
    {
        Group_Name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);

        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_3");

        concept_text.text = string.Format("Fan");
        use_text.text = string.Format("-");

        fan_plus_gift++;
        concept_n_text.text = string.Format("+1%");

        int a = UnityEngine.Random.Range(0, 4);

        if (a == 0)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1456][setting_controll.lang_int]);
        }
        if (a == 1)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1457][setting_controll.lang_int]);
        }
        if (a == 2)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1458][setting_controll.lang_int]);
        }
        if (a == 3)
        {
            fanclub_name.text = string.Format("{0}", manage_company.FanClubName);
        }


        // The single | is a non-short-circuit OR. With bool operands it gives the same result as
        // ||.
        if(setting_controll.lang_int == "1" | setting_controll.lang_int == "4")
        {
            // For language keys "1" and "4", the group name comes before row 1494's text.
            fan_talk_Text.text = string.Format("{0}{1} {2}{3} {0}{4}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1487][setting_controll.lang_int], (string)text_controll.data[1494][setting_controll.lang_int]);

        }

        // For keys "2", "3" and "7", the "{4}{0}" order puts the group name after row 1494's text.
        // For any other key, neither branch runs and fan_talk_Text keeps its previous text.
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "7")
        {
            fan_talk_Text.text = string.Format("{0}{1} {2}{3} {4}{0}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1487][setting_controll.lang_int], (string)text_controll.data[1494][setting_controll.lang_int]);

        }



    }

    /// <summary>
    /// Same flow as sup_3 with sprite support/sup_5, including the language-dependent word order.
    /// The message uses rows 1488 and 1495.
    /// </summary>
    public void sup_5()
    {
        Group_Name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);

        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_5");

        concept_text.text = string.Format("Fan");
        use_text.text = string.Format("-");

        fan_plus_gift++;
        concept_n_text.text = string.Format("+1%");
        // Same four-way fan club name pick as the other sup_N methods. Example: a draw of 2 shows
        // row 1458.
        int a = UnityEngine.Random.Range(0, 4);

        if (a == 0)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1456][setting_controll.lang_int]);
        }
        if (a == 1)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1457][setting_controll.lang_int]);
        }
        if (a == 2)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1458][setting_controll.lang_int]);
        }
        if (a == 3)
        {
            fanclub_name.text = string.Format("{0}", manage_company.FanClubName);
        }

        // Language keys "1" and "4" use the group-name-first order.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4")
        {
            fan_talk_Text.text = string.Format("{0}{1} {2}{3} {0}{4}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1488][setting_controll.lang_int], (string)text_controll.data[1495][setting_controll.lang_int]);

        }

        // Keys "2", "3" and "7" put the group name last.
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "7")
        {
            fan_talk_Text.text = string.Format("{0}{1} {2}{3} {4}{0}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1488][setting_controll.lang_int], (string)text_controll.data[1495][setting_controll.lang_int]);

        }
    }


    /// <summary>
    /// Same flow as sup_3 with sprite support/sup_6, with language-dependent order. The message
    /// uses rows 1489 and 1496.
    /// </summary>
    public void sup_6()
    {
        Group_Name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);

        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_6");

        concept_text.text = string.Format("Fan");
        use_text.text = string.Format("-");

        fan_plus_gift++;
        concept_n_text.text = string.Format("+1%");


        // Draws 0 to 3 for the fan club name source. The draw happens after fan_plus_gift is
        // raised, but the two steps do not depend on each other.
        int a = UnityEngine.Random.Range(0, 4);

        if (a == 0)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1456][setting_controll.lang_int]);
        }
        if (a == 1)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1457][setting_controll.lang_int]);
        }
        if (a == 2)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1458][setting_controll.lang_int]);
        }
        if (a == 3)
        {
            fanclub_name.text = string.Format("{0}", manage_company.FanClubName);
        }


        // For keys "1" and "4", row 1496's text follows the repeated group name.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4")
        {
            fan_talk_Text.text = string.Format("{0}{1} {2}{3} {0}{4}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1489][setting_controll.lang_int], (string)text_controll.data[1496][setting_controll.lang_int]);

        }

        // For keys "2", "3" and "7", the group name follows row 1496's text.
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "7")
        {
            fan_talk_Text.text = string.Format("{0}{1} {2}{3} {4}{0}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1489][setting_controll.lang_int], (string)text_controll.data[1496][setting_controll.lang_int]);

        }
    }

    /// <summary>
    /// Same flow as sup_0 with sprite support/sup_7, and the highest draw value, 30, in the top
    /// tier. Like sup_0 to sup_2, it uses one fixed word order for every language.
    /// </summary>
    public void sup_7()
    {

        Group_Name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        manage_company.FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);

        gift_image.GetComponent<Image>().sprite = Resources.Load<Sprite>("support/sup_7");

        concept_text.text = string.Format("Fan");
        use_text.text = string.Format("-");

        fan_plus_gift++;
        concept_n_text.text = string.Format("+1%");

        // The same four-way pick as every sup_N method. Draw 3 shows the saved fan club name.
        int a = UnityEngine.Random.Range(0, 4);

        if (a == 0)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1456][setting_controll.lang_int]);
        }
        if (a == 1)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1457][setting_controll.lang_int]);
        }
        if (a == 2)
        {
            fanclub_name.text = string.Format("{0}", (string)text_controll.data[1458][setting_controll.lang_int]);
        }
        if (a == 3)
        {
            fanclub_name.text = string.Format("{0}", manage_company.FanClubName);
        }


        // Uses rows 1485 and 1492 in the "{0}{1} {2}{3} {0}{4}" layout, so the group name appears
        // before row 1492's text.
        fan_talk_Text.text = string.Format("{0}{1} {2}{3} {0}{4}", Group_Name, (string)text_controll.data[1482][setting_controll.lang_int], fanclub_name.text, (string)text_controll.data[1485][setting_controll.lang_int], (string)text_controll.data[1492][setting_controll.lang_int]);
    }



    /// <summary>
    /// Chooses a random icon pair for hai_imgr and clo_img from the current group's stored gender.
    /// Each branch sets both Images from the same icon number, so the two sprites always match.
    /// </summary>
    public void fan_setting()
    {

        // Reads from the key for IdolGroup.NowGroup_N, so it follows whichever group is current
        // when Start runs.
        gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);

        // Only the exact string "m" takes this branch. Any other stored value, including a missing
        // key, uses the five-pair pool below.
        if (gender == "m")
        {
            // Draws 0 to 2, choosing icons 137, 138 or 139 with equal chance.
            int a = Random.Range(0, 3);

            if (a == 0)
            {

                // Each hai_imgr sprite "icon_<n>" is paired with clo_img sprite "icon_<n>_3".
                hai_imgr.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_3");
            }


            if (a == 1)
            {
                hai_imgr.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_3");
            }

            if (a == 2)
            {
                hai_imgr.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_3");
            }

        }
        else
        {
            // Draws 0 to 4 over icons 136 to 140. This pool contains all three icons of the "m"
            // pool plus icons 136 and 140.
            int aa = Random.Range(0, 5);

            if (aa == 0)
            {

                // Icon 136 is reachable only through this branch.
                hai_imgr.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_3");
            }


            if (aa == 1)
            {
                hai_imgr.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_3");
            }

            if (aa == 2)
            {
                hai_imgr.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_3");
            }
            if (aa == 3)
            {
                hai_imgr.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_3");
            }

            if (aa == 4)
            {
                // Icon 140 is likewise reachable only from this non-"m" pool, as draw value 4.
                hai_imgr.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_3");
            }
        }
    }
}
