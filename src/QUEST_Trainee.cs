/*
 * Builds a quest screen in which each of sixteen quests needs a set of idol unlock flags from
 * PlayerPrefs, plus "book" pages that show hair and clothing categories with four tabs each.
 * Rq_Start is the entry point: it picks a language suffix, shows the quest page, loads each
 * quest's saved status through Btn_Lv1 and SetBtnLv1_t, and then runs SetQuest_0 to SetQuest_15 to
 * tint idol slots, fill in names and promote quests whose flags are all set. Each quest's status
 * lives in a PlayerPrefs key "Complete_N_i": 0 until every required flag is 1, then 1 once
 * SetQuest_N sees that, then 2 after the claim button is pressed. The private Complete fields
 * cache these values between SetBtnLv1_t and the SetQuest methods. Btn_Quest_0 to Btn_Quest_15
 * store status 2, refresh the notice badges, add the gem reward and play an animation, while the
 * book and tab methods share all_panel_false to hide pages before showing one.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Component that must sit on a GameObject that also carries QUEST_ITEM, because CheckNotice_Lv1
/// and every Btn_Quest method call GetComponent&lt;QUEST_ITEM&gt;() on this same object. The public
/// fields are wired in the Inspector and the methods index them at fixed positions. The arrays
/// therefore need at least the lengths used below: five claim buttons for each of the first two
/// levels, six for the third, and four idol slots per quest except quest 4, which uses two.
/// </summary>
public class QUEST_Trainee : MonoBehaviour
{
    /// <summary>
    /// Badge whose active state SetQuest_Rq copies into the "Quest_Rq" preference. Rq_Start turns
    /// it on when that preference is already 1 but never turns it off.
    /// </summary>
    public GameObject Rq_Notice;

    /// <summary>
    /// Cached copies of the sixteen "Complete_N_i" preferences. They are loaded only in SetBtnLv1_t
    /// and read by SetQuest_N, so SetBtnLv1_t (through Btn_Lv1) has to run first. Neither
    /// SetQuest_N nor Btn_Quest_N writes these fields back; both write only to PlayerPrefs.
    /// </summary>
    int Complete_0_i;
    int Complete_1_i;
    int Complete_2_i;
    int Complete_3_i;
    int Complete_4_i;
    int Complete_5_i;
    int Complete_6_i;
    int Complete_7_i;
    int Complete_8_i;
    int Complete_9_i;
    int Complete_10_i;
    int Complete_11_i;
    int Complete_12_i;
    int Complete_13_i;
    int Complete_14_i;
    int Complete_15_i;



    /// <summary>
    /// Top-level pages. Only Panel[0], the quest page, is used here: Rq_Start and Btn_Lv1 show it
    /// and all_panel_false hides it.
    /// </summary>
    public GameObject[] Panel;

    /// <summary>
    /// Level tab buttons. Only Btn_Lv_1 is changed by this class, in Rq_Start.
    /// </summary>
    public Button Btn_Lv_1;
    public Button Btn_Lv_2;
    public Button Btn_Lv_3;

    //Panel 0
    //Lv1
    public Text[] Title_Lv1_t;
    /// <summary>
    /// Claim buttons for quests 0 to 4, by position. Btn_Lv1_t holds their labels at the same
    /// positions and Title_Lv1_t holds the quest titles.
    /// </summary>
    public Button[] Quest_Btn_Lv1;
    public Text[] Btn_Lv1_t;

    //Content_0
    public GameObject[] Quest_Idol_0;
    /// <summary>
    /// Each Quest_Idol_N entry is one idol slot of quest N, and SetQuest_N tints the Image on every
    /// child object of that slot. The Quest_Idol_N_t entry at the same index receives the idol's
    /// name or "???".
    /// </summary>
    public Text[] Quest_Idol_0_t;

    //Content_1
    public GameObject[] Quest_Idol_1;
    public Text[] Quest_Idol_1_t;

    //Content_2
    public GameObject[] Quest_Idol_2;
    public Text[] Quest_Idol_2_t;

    //Content_3
    public GameObject[] Quest_Idol_3;
    public Text[] Quest_Idol_3_t;

    //Content_4
    public GameObject[] Quest_Idol_4;
    public Text[] Quest_Idol_4_t;




    //Lv2
    public Text[] Title_Lv2_t;
    /// <summary>
    /// Claim buttons for quests 5 to 9 at positions 0 to 4, so quest 5 + i uses Quest_Btn_Lv2[i]
    /// and Btn_Lv2_t[i].
    /// </summary>
    public Button[] Quest_Btn_Lv2;
    public Text[] Btn_Lv2_t;

    //Content_5
    public GameObject[] Quest_Idol_5;
    public Text[] Quest_Idol_5_t;

    //Content_6
    public GameObject[] Quest_Idol_6;
    public Text[] Quest_Idol_6_t;

    //Content_7
    public GameObject[] Quest_Idol_7;
    public Text[] Quest_Idol_7_t;

    //Content_8
    public GameObject[] Quest_Idol_8;
    public Text[] Quest_Idol_8_t;

    //Content_9
    public GameObject[] Quest_Idol_9;
    public Text[] Quest_Idol_9_t;



    //Lv3
    public Text[] Title_Lv3_t;
    /// <summary>
    /// Claim buttons for quests 10 to 15 at positions 0 to 5. This level has six quests, so
    /// Quest_Btn_Lv3, Btn_Lv3_t and Title_Lv3_t need at least six entries each.
    /// </summary>
    public Button[] Quest_Btn_Lv3;
    public Text[] Btn_Lv3_t;

    //Content_10
    public GameObject[] Quest_Idol_10;
    public Text[] Quest_Idol_10_t;

    //Content_11
    public GameObject[] Quest_Idol_11;
    public Text[] Quest_Idol_11_t;

    //Content_12
    public GameObject[] Quest_Idol_12;
    public Text[] Quest_Idol_12_t;

    //Content_13
    public GameObject[] Quest_Idol_13;
    public Text[] Quest_Idol_13_t;

    //Content_14
    public GameObject[] Quest_Idol_14;
    public Text[] Quest_Idol_14_t;

    //Content_15
    public GameObject[] Quest_Idol_15;
    public Text[] Quest_Idol_15_t;


    /// <summary>
    /// Price labels that Rq_Start fills with the gems constant, so every label shows 10 whatever
    /// its quest.
    /// </summary>
    public Text[] Quest_price;


    /// <summary>
    /// Language suffix appended to "BCD_N_&lt;id&gt;_name_" keys when idol names are read. Only
    /// Rq_Start sets it, from setting_controll.lang_int. It stays null until Rq_Start runs and
    /// keeps its previous value when lang_int is outside "1" to "9".
    /// </summary>
    string National;

    //퀘스트 완료시 수급 조각
    const int gems = 10;

    /// <summary>
    /// Heading text for the book pages, filled in by Rq_Start.
    /// </summary>
    public Text book1_text;
    /// <summary>
    /// Four book groups: Btn_Lv2 shows index 0, Btn_Lv3 index 1, Btn_Lv4 index 2 and Btn_Lv5 index
    /// 3. Unity serializes public arrays, so the size-4 initializers are replaced by whatever the
    /// Inspector holds. The tab methods use indices 0 to 3 directly and need four entries.
    /// </summary>
    public GameObject[] book_set = new GameObject[4];
    /// <summary>
    /// Tab pages inside each book group, in the order cool, cute, pretty, sexy that the hair_ and
    /// clo_ handlers use for indices 0 to 3.
    /// </summary>
    public GameObject[] book_hair_w_panel = new GameObject[4];
    public GameObject[] book_hair_m_panel = new GameObject[4];
    public GameObject[] book_clo_w_panel = new GameObject[4];
    public GameObject[] book_clo_m_panel = new GameObject[4];
    /// <summary>
    /// Tab buttons that match the pages above one for one. The selected tab's Image gets sprite
    /// "_27" and every other tab's Image gets "_30_1".
    /// </summary>
    public GameObject[] book_hair_w_btn = new GameObject[4];
    public GameObject[] book_hair_m_btn = new GameObject[4];
    public GameObject[] book_clo_w_btn = new GameObject[4];
    public GameObject[] book_clo_m_btn = new GameObject[4];


    /// <summary>
    /// Entry point that builds the whole quest screen in one pass. Call it only after
    /// setting_controll.lang_int and text_controll.data are ready, because every label reads from
    /// them.
    /// </summary>
    public void Rq_Start()
    {
        // Maps the language code string to the suffix used in name keys. For example, lang_int "2"
        // gives "eng", so idol 25's name is read from "BCD_N_25_name_eng". The checks are separate
        // ifs and at most one of them matches.
        if (setting_controll.lang_int == "1")
        {
            National = "kr";
        }
        if (setting_controll.lang_int == "2")
        {
            National = "eng";
        }
        if (setting_controll.lang_int == "3")
        {
            National = "port";
        }
        if (setting_controll.lang_int == "4")
        {
            National = "jp";
        }
        if (setting_controll.lang_int == "5")
        {
            National = "ch";
        }
        if (setting_controll.lang_int == "6")
        {
            National = "ch_b";
        }
        if (setting_controll.lang_int == "7")
        {
            National = "tl";
        }
        if (setting_controll.lang_int == "8")
        {
            National = "ind";
        }
        if (setting_controll.lang_int == "9")
        {
            National = "eps";
        }

        // Shows the quest page. Btn_Lv1 below hides it through all_panel_false and then shows it
        // again.
        Panel[0].SetActive(true);
        // The book heading is entry 539 of the text table for the current language, followed by a
        // literal "1".
        book1_text.text = $"{ text_controll.data[539][setting_controll.lang_int]}1";


        // After these four steps, Btn_Lv_1 is interactable and its Image is white.
        Btn_Lv_1.interactable = false;
        Btn_Lv_1.GetComponent<Image>().color = Color.grey;
        Btn_Lv_1.interactable = true;
        Btn_Lv_1.GetComponent<Image>().color = Color.white;

        // Btn_Lv1 must run before the SetQuest calls, because its SetBtnLv1_t call loads the
        // Complete fields that each SetQuest method checks. In the other order, the fields would
        // still read 0 for a quest already claimed. If all of that quest's flags were 1, SetQuest
        // would re-enable its button and overwrite the stored 2 with 1.
        Btn_Lv1();
        // Each SetQuest_N tints its slots and writes names. For a quest still at status 0 whose
        // flags are all 1, it also enables the button and stores status 1. Their relative order
        // does not matter, because each touches only its own quest's button and key.
        SetQuest_0();
        SetQuest_1();
        SetQuest_2();
        SetQuest_3();
        SetQuest_4();
        SetQuest_5();
        SetQuest_6();
        SetQuest_7();
        SetQuest_8();
        SetQuest_9();
        SetQuest_10();
        SetQuest_11();
        SetQuest_12();
        SetQuest_13();
        SetQuest_14();
        SetQuest_15();

        // Every price label shows the same number, which is also the amount each Btn_Quest handler
        // adds to Money_controll.alone.
        foreach (Text t in Quest_price)
        {
            t.text = "" + gems;
        }

        // Reloads the shared Main_controll.Quest_Rq from its preference (default 0) and shows the
        // badge when it is 1. A 0 leaves Rq_Notice in whatever state it was already in.
        Main_controll.Quest_Rq = PlayerPrefs.GetInt("Quest_Rq", 0);
        if (Main_controll.Quest_Rq == 1)
        {
            Rq_Notice.SetActive(true);
        }
        // Runs after the SetQuest calls so that a quest they have just moved to status 1 lights
        // the trainee notice and raises "Quest_Rq".
        CheckNotice_Lv1();

    }


    /// <summary>
    /// Recomputes the trainee notice from storage alone. It switches the notice off, then back on
    /// if any of the sixteen "Complete_i_i" preferences equals 1. Status 2 does not count, so
    /// claiming the last ready quest leaves the notice off.
    /// </summary>
    public void CheckNotice_Lv1()
    {
        GetComponent<QUEST_ITEM>().Notice_Trainee.SetActive(false);
        for (int i = 0; i < 16; i++)
        {
            // The key is built the same way SetQuest_N and Btn_Quest_N write it; for example, i =
            // 7 reads "Complete_7_i". A missing key reads as 0 and is ignored.
            int value = PlayerPrefs.GetInt("Complete_" + i + "_i", 0);
            if (value == 1)
            {
                GetComponent<QUEST_ITEM>().Notice_Trainee.SetActive(true);

                // This method only ever raises "Quest_Rq". Nothing here lowers it when no quest is
                // ready; that happens only in SetQuest_Rq.
                PlayerPrefs.SetInt("Quest_Rq", 1);
            }
        }
    }


    /// <summary>
    /// Mirrors the Rq_Notice badge into the "Quest_Rq" preference (1 when active in the hierarchy,
    /// 0 otherwise) and copies that value into Main_controll.Quest_Rq. It then asks the
    /// Main_controll on the Main_panel object to refresh its quest notice.
    /// </summary>
    public void SetQuest_Rq()
    {
        // activeInHierarchy is false whenever a parent is inactive, even if the badge itself is
        // active. So if the badge's parent is hidden before this call, 0 is stored.
        if (Rq_Notice.activeInHierarchy == true)
        {
            PlayerPrefs.SetInt("Quest_Rq", 1);
        }
        if (Rq_Notice.activeInHierarchy == false)
        {
            PlayerPrefs.SetInt("Quest_Rq", 0);
        }

        // Reads back the value just written, so the static field and storage hold the same number.
        Main_controll.Quest_Rq = PlayerPrefs.GetInt("Quest_Rq", 0);

        // GameObject.Find only returns active objects, so Main_panel must be active in the scene
        // when this runs.
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
    }




    /// <summary>
    /// Shows the level-1 quest page, fills in titles for all three levels from the text table and
    /// refreshes the claim buttons through SetBtnLv1_t. It does not run the SetQuest methods, so
    /// idol tints, names and quest promotion stay as they were last drawn.
    /// </summary>
    public void Btn_Lv1()
    {


        // Hides the quest page and every book page first, so only the quest page ends up visible.
        all_panel_false();
        Panel[0].SetActive(true);

        // Lv1 titles use text entries 521 to 525 in order for the current language. A "{0}" format
        // just copies the entry unchanged.
        Title_Lv1_t[0].text = string.Format("{0}", text_controll.data[521][setting_controll.lang_int]);
        Title_Lv1_t[1].text = string.Format("{0}", text_controll.data[522][setting_controll.lang_int]);
        Title_Lv1_t[2].text = string.Format("{0}", text_controll.data[523][setting_controll.lang_int]);
        Title_Lv1_t[3].text = string.Format("{0}", text_controll.data[524][setting_controll.lang_int]);
        Title_Lv1_t[4].text = string.Format("{0}", text_controll.data[525][setting_controll.lang_int]);

        // Lv2 titles take entries 532, 526, 527, 528 and 530 at positions 0 to 4, so the first Lv2
        // quest shows entry 532, not 526.
        Title_Lv2_t[0].text = string.Format("{0}", text_controll.data[532][setting_controll.lang_int]);
        Title_Lv2_t[1].text = string.Format("{0}", text_controll.data[526][setting_controll.lang_int]);
        Title_Lv2_t[2].text = string.Format("{0}", text_controll.data[527][setting_controll.lang_int]);
        Title_Lv2_t[3].text = string.Format("{0}", text_controll.data[528][setting_controll.lang_int]);
        Title_Lv2_t[4].text = string.Format("{0}", text_controll.data[530][setting_controll.lang_int]);


        // Lv3 has six titles: entries 529 and 531, then a LanguageNative lookup, then entries 533,
        // 534 and 535.
        Title_Lv3_t[0].text = string.Format("{0}", text_controll.data[529][setting_controll.lang_int]);
        Title_Lv3_t[1].text = string.Format("{0}", text_controll.data[531][setting_controll.lang_int]);
        // The third Lv3 title comes from LanguageNative with the key "ChineseMen" instead of from
        // text_controll.data.
        Title_Lv3_t[2].text = string.Format("{0}", LanguageNative.instance.GetText("ChineseMen"));
        Title_Lv3_t[3].text = string.Format("{0}", text_controll.data[533][setting_controll.lang_int]);
        Title_Lv3_t[4].text = string.Format("{0}", text_controll.data[534][setting_controll.lang_int]);
        Title_Lv3_t[5].text = string.Format("{0}", text_controll.data[535][setting_controll.lang_int]);



        // Loads the cached statuses and locks quests that have already been claimed; SetQuest_N
        // depends on the fields this loads.
        SetBtnLv1_t();
    }

    /// <summary>
    /// Opens book group 0 with its first hair_w page shown and its first tab button highlighted.
    /// Once the group is visible, this gives the same tab state as hair_w_cool.
    /// </summary>
    public void Btn_Lv2()
    {
        all_panel_false();

        // Both the tab page and its group parent must be active for the page to appear, and
        // all_panel_false has just switched both off.
        book_hair_w_panel[0].SetActive(true);
        book_set[0].SetActive(true);

        // Every tab button in the group first gets the unselected sprite, then button 0 gets the
        // selected one. An empty array would make the index 0 below throw.
        for (int i = 0; i < book_hair_w_btn.Length; i++)
        {
            book_hair_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        // The sprite is loaded by name from a Resources folder on every call. Resources.Load
        // returns null when no sprite with that name exists, which leaves the Image without a
        // sprite.
        book_hair_w_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// Same steps as Btn_Lv2 for book group 1, using the hair_m pages and buttons.
    /// </summary>
    public void Btn_Lv3()
    {
        all_panel_false();

        book_hair_m_panel[0].SetActive(true);
        book_set[1].SetActive(true);

        for (int i = 0; i < book_hair_m_btn.Length; i++)
        {
            book_hair_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_m_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }

    /// <summary>
    /// Same steps as Btn_Lv2 for book group 2, using the clo_w pages and buttons.
    /// </summary>
    public void Btn_Lv4()
    {
        all_panel_false();

        book_clo_w_panel[0].SetActive(true);
        book_set[2].SetActive(true);

        for (int i = 0; i < book_clo_w_btn.Length; i++)
        {
            book_clo_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_w_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// Same steps as Btn_Lv2 for book group 3, using the clo_m pages and buttons.
    /// </summary>
    public void Btn_Lv5()
    {
        all_panel_false();

        book_clo_m_panel[0].SetActive(true);
        book_set[3].SetActive(true);

        for (int i = 0; i < book_clo_m_btn.Length; i++)
        {
            book_clo_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_m_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }







    /// <summary>
    /// Tab handler for hair_w page 0: hides every hair_w page, shows page 0 and highlights button
    /// 0. It does not touch book_set, so the group must already be visible from Btn_Lv2.
    /// </summary>
    public void hair_w_cool()
    {
        // Hiding all four pages before showing one keeps exactly one page active, whichever tab
        // was open before.
        for (int i = 0; i < book_hair_w_panel.Length; i++)
        {
            book_hair_w_panel[i].SetActive(false);
        };
        book_hair_w_panel[0].SetActive(true);
        // Button sprites are reset the same way as the pages: all to "_30_1", then the chosen
        // index to "_27".
        for (int i = 0; i < book_hair_w_btn.Length; i++)
        {
            book_hair_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_w_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// hair_w tab 1: hides the other pages and highlights only the page and button at index 1.
    /// </summary>
    public void hair_w_cute()
    {
        for (int i = 0; i < book_hair_w_panel.Length; i++)
        {
            book_hair_w_panel[i].SetActive(false);
        };
        book_hair_w_panel[1].SetActive(true);
        for (int i = 0; i < book_hair_w_btn.Length; i++)
        {
            book_hair_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_w_btn[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// hair_w tab 2: the page and button at index 2 become the only active ones.
    /// </summary>
    public void hair_w_pretty()
    {
        for (int i = 0; i < book_hair_w_panel.Length; i++)
        {
            book_hair_w_panel[i].SetActive(false);
        };
        book_hair_w_panel[2].SetActive(true);
        for (int i = 0; i < book_hair_w_btn.Length; i++)
        {
            book_hair_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_w_btn[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// hair_w tab 3, the last index of a four-entry array; a shorter array would make this index
    /// throw.
    /// </summary>
    public void hair_w_sexy()
    {
        for (int i = 0; i < book_hair_w_panel.Length; i++)
        {
            book_hair_w_panel[i].SetActive(false);
        };
        book_hair_w_panel[3].SetActive(true);
        for (int i = 0; i < book_hair_w_btn.Length; i++)
        {
            book_hair_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_w_btn[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// hair_m tab 0, the state Btn_Lv3 opens book_set[1] with.
    /// </summary>
    public void hair_m_cool()
    {
        for (int i = 0; i < book_hair_m_panel.Length; i++)
        {
            book_hair_m_panel[i].SetActive(false);
        };
        book_hair_m_panel[0].SetActive(true);
        for (int i = 0; i < book_hair_m_btn.Length; i++)
        {
            book_hair_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_m_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// hair_m tab 1: shows the page and highlights the button at index 1 of the hair_m arrays.
    /// </summary>
    public void hair_m_cute()
    {
        for (int i = 0; i < book_hair_m_panel.Length; i++)
        {
            book_hair_m_panel[i].SetActive(false);
        };
        book_hair_m_panel[1].SetActive(true);
        for (int i = 0; i < book_hair_m_btn.Length; i++)
        {
            book_hair_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_m_btn[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// hair_m tab 2: shows the page and highlights the button at index 2 of the hair_m arrays.
    /// </summary>
    public void hair_m_pretty()
    {
        for (int i = 0; i < book_hair_m_panel.Length; i++)
        {
            book_hair_m_panel[i].SetActive(false);
        };
        book_hair_m_panel[2].SetActive(true);
        for (int i = 0; i < book_hair_m_btn.Length; i++)
        {
            book_hair_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_m_btn[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// hair_m tab 3: shows the page and highlights the button at index 3 of the hair_m arrays.
    /// </summary>
    public void hair_m_sexy()
    {
        for (int i = 0; i < book_hair_m_panel.Length; i++)
        {
            book_hair_m_panel[i].SetActive(false);
        };
        book_hair_m_panel[3].SetActive(true);
        for (int i = 0; i < book_hair_m_btn.Length; i++)
        {
            book_hair_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_hair_m_btn[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// clo_w tab 0, the state Btn_Lv4 opens book_set[2] with.
    /// </summary>
    public void clo_w_cool()
    {
        for (int i = 0; i < book_clo_w_panel.Length; i++)
        {
            book_clo_w_panel[i].SetActive(false);
        };
        book_clo_w_panel[0].SetActive(true);
        for (int i = 0; i < book_clo_w_btn.Length; i++)
        {
            book_clo_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_w_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// clo_w tab 1: shows the page and highlights the button at index 1 of the clo_w arrays.
    /// </summary>
    public void clo_w_cute()
    {
        for (int i = 0; i < book_clo_w_panel.Length; i++)
        {
            book_clo_w_panel[i].SetActive(false);
        };
        book_clo_w_panel[1].SetActive(true);
        for (int i = 0; i < book_clo_w_btn.Length; i++)
        {
            book_clo_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_w_btn[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// clo_w tab 2: shows the page and highlights the button at index 2 of the clo_w arrays.
    /// </summary>
    public void clo_w_pretty()
    {
        for (int i = 0; i < book_clo_w_panel.Length; i++)
        {
            book_clo_w_panel[i].SetActive(false);
        };
        book_clo_w_panel[2].SetActive(true);
        for (int i = 0; i < book_clo_w_btn.Length; i++)
        {
            book_clo_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_w_btn[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// clo_w tab 3: shows the page and highlights the button at index 3 of the clo_w arrays.
    /// </summary>
    public void clo_w_sexy()
    {
        for (int i = 0; i < book_clo_w_panel.Length; i++)
        {
            book_clo_w_panel[i].SetActive(false);
        };
        book_clo_w_panel[3].SetActive(true);
        for (int i = 0; i < book_clo_w_btn.Length; i++)
        {
            book_clo_w_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_w_btn[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// clo_m tab 0, the state Btn_Lv5 opens book_set[3] with.
    /// </summary>
    public void clo_m_cool()
    {
        for (int i = 0; i < book_clo_m_panel.Length; i++)
        {
            book_clo_m_panel[i].SetActive(false);
        };
        book_clo_m_panel[0].SetActive(true);
        for (int i = 0; i < book_clo_m_btn.Length; i++)
        {
            book_clo_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_m_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// clo_m tab 1: shows the page and highlights the button at index 1 of the clo_m arrays.
    /// </summary>
    public void clo_m_cute()
    {
        for (int i = 0; i < book_clo_m_panel.Length; i++)
        {
            book_clo_m_panel[i].SetActive(false);
        };
        book_clo_m_panel[1].SetActive(true);
        for (int i = 0; i < book_clo_m_btn.Length; i++)
        {
            book_clo_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_m_btn[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// clo_m tab 2: shows the page and highlights the button at index 2 of the clo_m arrays.
    /// </summary>
    public void clo_m_pretty()
    {
        for (int i = 0; i < book_clo_m_panel.Length; i++)
        {
            book_clo_m_panel[i].SetActive(false);
        };
        book_clo_m_panel[2].SetActive(true);
        for (int i = 0; i < book_clo_m_btn.Length; i++)
        {
            book_clo_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_m_btn[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }
    /// <summary>
    /// clo_m tab 3: shows the page and highlights the button at index 3 of the clo_m arrays.
    /// </summary>
    public void clo_m_sexy()
    {
        for (int i = 0; i < book_clo_m_panel.Length; i++)
        {
            book_clo_m_panel[i].SetActive(false);
        };
        book_clo_m_panel[3].SetActive(true);
        for (int i = 0; i < book_clo_m_btn.Length; i++)
        {
            book_clo_m_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_30_1"); //버튼 이미지
        }
        book_clo_m_btn[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("_27"); //버튼 이미지
    }





















    /// <summary>
    /// Hides the quest page, each book group and every tab page in all four groups, so callers can
    /// then switch on exactly what they need. Panel entries after index 0 are not touched.
    /// </summary>
    void all_panel_false() //모든 패널을 끄라니깐!!!
    {
        Panel[0].SetActive(false);

        // These loops use each array's Length, so they follow whatever size the Inspector sets.
        // The tab handlers, by contrast, index 0 to 3 directly.
        for (int i = 0; i < book_set.Length; i++)
        {
            book_set[i].SetActive(false);
        };

        for (int i = 0; i < book_hair_w_panel.Length; i++)
        {
            book_hair_w_panel[i].SetActive(false);
        };
        for (int i = 0; i < book_hair_m_panel.Length; i++)
        {
            book_hair_m_panel[i].SetActive(false);
        };
        for (int i = 0; i < book_clo_w_panel.Length; i++)
        {
            book_clo_w_panel[i].SetActive(false);
        };
        for (int i = 0; i < book_clo_m_panel.Length; i++)
        {
            book_clo_m_panel[i].SetActive(false);
        };
    }


    //수련생 퀘스트
    public void SetBtnLv1_t()
    {
        // Loads the statuses of quests 0 to 4 into the cached fields. For each quest already at 2,
        // it disables the claim button and sets the label to text entry 520. Quests at 0 or 1 are
        // left alone here, so their button state comes from SetQuest_N or from how the button
        // already stood.
        Complete_0_i = PlayerPrefs.GetInt("Complete_0_i", 0);
        Complete_1_i = PlayerPrefs.GetInt("Complete_1_i", 0);
        Complete_2_i = PlayerPrefs.GetInt("Complete_2_i", 0);
        Complete_3_i = PlayerPrefs.GetInt("Complete_3_i", 0);
        Complete_4_i = PlayerPrefs.GetInt("Complete_4_i", 0);

        // Only status 2 changes anything here. Status 1 does not enable the button; that happens
        // in SetQuest_N in the same run that stores the 1.
        if (Complete_0_i == 2)
        {
            Quest_Btn_Lv1[0].interactable = false;
            Btn_Lv1_t[0].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_1_i == 2)
        {
            Quest_Btn_Lv1[1].interactable = false;
            Btn_Lv1_t[1].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_2_i == 2)
        {
            Quest_Btn_Lv1[2].interactable = false;
            Btn_Lv1_t[2].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_3_i == 2)
        {
            Quest_Btn_Lv1[3].interactable = false;
            Btn_Lv1_t[3].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_4_i == 2)
        {
            Quest_Btn_Lv1[4].interactable = false;
            Btn_Lv1_t[4].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }



        // Quests 5 to 9 map to Lv2 positions 0 to 4: quest 5 + i uses Quest_Btn_Lv2[i] and
        // Btn_Lv2_t[i].
        Complete_5_i = PlayerPrefs.GetInt("Complete_5_i", 0);
        Complete_6_i = PlayerPrefs.GetInt("Complete_6_i", 0);
        Complete_7_i = PlayerPrefs.GetInt("Complete_7_i", 0);
        Complete_8_i = PlayerPrefs.GetInt("Complete_8_i", 0);
        Complete_9_i = PlayerPrefs.GetInt("Complete_9_i", 0);
        // Same check as the Lv1 block; for example, Complete_7_i = 2 disables Quest_Btn_Lv2[2] and
        // relabels Btn_Lv2_t[2].
        if (Complete_5_i == 2)
        {
            Quest_Btn_Lv2[0].interactable = false;
            Btn_Lv2_t[0].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_6_i == 2)
        {
            Quest_Btn_Lv2[1].interactable = false;
            Btn_Lv2_t[1].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_7_i == 2)
        {
            Quest_Btn_Lv2[2].interactable = false;
            Btn_Lv2_t[2].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_8_i == 2)
        {
            Quest_Btn_Lv2[3].interactable = false;
            Btn_Lv2_t[3].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_9_i == 2)
        {
            Quest_Btn_Lv2[4].interactable = false;
            Btn_Lv2_t[4].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }

        // Quests 10 to 15 map to Lv3 positions 0 to 5, six quests instead of five.
        Complete_10_i = PlayerPrefs.GetInt("Complete_10_i", 0);
        Complete_11_i = PlayerPrefs.GetInt("Complete_11_i", 0);
        Complete_12_i = PlayerPrefs.GetInt("Complete_12_i", 0);
        Complete_13_i = PlayerPrefs.GetInt("Complete_13_i", 0);
        Complete_14_i = PlayerPrefs.GetInt("Complete_14_i", 0);
        Complete_15_i = PlayerPrefs.GetInt("Complete_15_i", 0);
        if (Complete_10_i == 2)
        {
            Quest_Btn_Lv3[0].interactable = false;
            Btn_Lv3_t[0].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_11_i == 2)
        {
            Quest_Btn_Lv3[1].interactable = false;
            Btn_Lv3_t[1].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_12_i == 2)
        {
            Quest_Btn_Lv3[2].interactable = false;
            Btn_Lv3_t[2].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_13_i == 2)
        {
            Quest_Btn_Lv3[3].interactable = false;
            Btn_Lv3_t[3].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        if (Complete_14_i == 2)
        {
            Quest_Btn_Lv3[4].interactable = false;
            Btn_Lv3_t[4].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }
        // Quest 15 is the only one at position 5, which is why the Lv3 button and label arrays
        // need six entries.
        if (Complete_15_i == 2)
        {
            Quest_Btn_Lv3[5].interactable = false;
            Btn_Lv3_t[5].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        }



    }


    /// <summary>
    /// Claim handler for quest 0 (Lv1 position 0). It plays a sound, locks the button, stores
    /// status 2, recomputes the notices, pays the gems and plays the effect. Disabling the button
    /// is what prevents a second claim in this session; after a restart, SetBtnLv1_t disables it
    /// again from the stored 2.
    /// </summary>
    public void Btn_Quest_0()
    {
        // Plays the reward sound through the audio_controll on the "BGM_cont" object, which Find
        // only locates while it is active.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        // The button is locked before any other step, and its label becomes text entry 520, the
        // same label SetBtnLv1_t applies to stored claims.
        Quest_Btn_Lv1[0].interactable = false;
        Btn_Lv1_t[0].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        // Writing 2 makes CheckNotice_Lv1 stop counting this quest, and it keeps SetQuest_0's
        // promotion block from running once SetBtnLv1_t has reloaded the field. The Complete_0_i
        // field itself is not updated here.
        PlayerPrefs.SetInt("Complete_0_i", 2);
        // Must come after the SetInt above. If it ran earlier, it would still see this quest at 1
        // and keep the trainee notice on.
        CheckNotice_Lv1();
        // Lets QUEST_ITEM re-evaluate its own notice now that this quest's status has changed.
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        // Adds the reward of 10 to the static Money_controll.alone, then calls
        // Money_controll.G_controll.
        Money_controll.alone += gems;
        Money_controll.G_controll();

        // Spawns the gem animation and schedules it for removal one second later.
        gem_effect();
    }
    /// <summary>
    /// Claim for quest 1 (Lv1 position 1). SetQuest_1 enables its button once idols 5, 12, 18 and
    /// 17 are all flagged.
    /// </summary>
    public void Btn_Quest_1()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv1[1].interactable = false;
        Btn_Lv1_t[1].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        // Key "Complete_1_i" must match the key read by SetBtnLv1_t and CheckNotice_Lv1, or the
        // claim would not persist.
        PlayerPrefs.SetInt("Complete_1_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 2 (Lv1 position 2). SetQuest_2 enables its button once idols 7, 11, 22 and
    /// 23 are all flagged.
    /// </summary>
    public void Btn_Quest_2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv1[2].interactable = false;
        Btn_Lv1_t[2].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_2_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 3 (Lv1 position 3). SetQuest_3 enables its button once idols 8, 28, 38 and
    /// 53 are all flagged.
    /// </summary>
    public void Btn_Quest_3()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv1[3].interactable = false;
        Btn_Lv1_t[3].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_3_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 4 (Lv1 position 4), the only quest that needs just two idols, 141 and 144.
    /// It pays the same 10 gems as the others.
    /// </summary>
    public void Btn_Quest_4()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv1[4].interactable = false;
        Btn_Lv1_t[4].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_4_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    //lv2
    public void Btn_Quest_5()
    {
        // Claim for quest 5, the first Lv2 quest (position 0). SetQuest_5 enables it once idols
        // 98, 115, 133 and 134 are all flagged.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv2[0].interactable = false;
        Btn_Lv2_t[0].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        // Stores the claim under quest number 5, even though the button sits at Lv2 index 0.
        PlayerPrefs.SetInt("Complete_5_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 6 (Lv2 position 1). SetQuest_6 enables it once idols 41, 88, 92 and 93 are
    /// all flagged.
    /// </summary>
    public void Btn_Quest_6()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv2[1].interactable = false;
        Btn_Lv2_t[1].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_6_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 7 (Lv2 position 2). SetQuest_7 enables it once idols 122, 124, 135 and 138
    /// are all flagged.
    /// </summary>
    public void Btn_Quest_7()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv2[2].interactable = false;
        Btn_Lv2_t[2].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_7_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 8 (Lv2 position 3). SetQuest_8 enables it once idols 125, 129, 139 and 144
    /// are all flagged.
    /// </summary>
    public void Btn_Quest_8()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv2[3].interactable = false;
        Btn_Lv2_t[3].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_8_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 9 (Lv2 position 4). SetQuest_9 enables it once idols 30, 73, 131 and 134 are
    /// all flagged.
    /// </summary>
    public void Btn_Quest_9()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv2[4].interactable = false;
        Btn_Lv2_t[4].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_9_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    //lv3
    public void Btn_Quest_10()
    {
        // Claim for quest 10, the first Lv3 quest (position 0). SetQuest_10 enables it once idols
        // 24, 76, 103 and 145 are all flagged.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv3[0].interactable = false;
        Btn_Lv3_t[0].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        // Stores the claim under quest number 10, even though the button sits at Lv3 index 0.
        PlayerPrefs.SetInt("Complete_10_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 11 (Lv3 position 1). SetQuest_11 enables it once idols 6, 14, 31 and 64 are
    /// all flagged.
    /// </summary>
    public void Btn_Quest_11()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv3[1].interactable = false;
        Btn_Lv3_t[1].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_11_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 12 (Lv3 position 2). SetQuest_12 enables it once idols 2, 56, 76 and 94 are
    /// all flagged.
    /// </summary>
    public void Btn_Quest_12()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv3[2].interactable = false;
        Btn_Lv3_t[2].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령
        PlayerPrefs.SetInt("Complete_12_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 13 (Lv3 position 3). SetQuest_13 enables it once idols 24, 41, 76 and 132
    /// are all flagged.
    /// </summary>
    public void Btn_Quest_13()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv3[3].interactable = false;
        Btn_Lv3_t[3].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_13_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 14 (Lv3 position 4). SetQuest_14 enables it once idols 37, 67, 69 and 97 are
    /// all flagged.
    /// </summary>
    public void Btn_Quest_14()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv3[4].interactable = false;
        Btn_Lv3_t[4].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        PlayerPrefs.SetInt("Complete_14_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    /// <summary>
    /// Claim for quest 15 (Lv3 position 5, the sixth Lv3 button). SetQuest_15 enables it once idols
    /// 130, 131, 135 and 136 are all flagged.
    /// </summary>
    public void Btn_Quest_15()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
          
        Quest_Btn_Lv3[5].interactable = false;
        Btn_Lv3_t[5].text = string.Format("{0}", text_controll.data[520][setting_controll.lang_int]);  //수령

        // Claiming does not change any idol flag, so the slots stay tinted and named as before.
        PlayerPrefs.SetInt("Complete_15_i", 2);
        CheckNotice_Lv1();
        GetComponent<QUEST_ITEM>().CheckRQNotice();

        // Every claim pays the same gems constant; with all sixteen quests claimed, the total
        // added is 160.
        Money_controll.alone += gems;
        Money_controll.G_controll();

        gem_effect();
    }
    //Set 퀘스트
    public void SetQuest_0()
    {

        // Quest 0 needs idols 25, 66, 78 and 80. Each flag is checked against 0 and 1 only: 0
        // darkens the slot and hides the name, 1 whitens it and shows the name. Any other value
        // leaves both the tint and the label as they were.
        string _name_0, _name_1, _name_2, _name_3;

        // A missing "Quest_Idol_N_<id>" key reads as 0, so an idol that was never recorded counts
        // as not collected.
        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_25", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_66", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_78", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_80", 0);



        // Only a quest whose cached status is still 0 can be promoted; at 1 or 2 this block is
        // skipped entirely. For example, flags 1, 1, 1, 0 keep the button disabled and the status
        // at 0. Once the fourth flag is 1, the next run enables the button and stores 1.
        if (Complete_0_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv1[0].interactable = true;
                // The stored 1 is what CheckNotice_Lv1 looks for. The cached field stays 0 until
                // SetBtnLv1_t reloads it.
                PlayerPrefs.SetInt("Complete_0_i", 1);
            }
            else
            {
                Quest_Btn_Lv1[0].interactable = false;
            }
        }


        // Every child of the slot gets the same tint, so a slot can hold several Images. A child
        // without an Image component makes GetComponent return null and the assignment throw.
        foreach (Transform child in Quest_Idol_0[0].transform)
        {
            if (A_1 == 0)
            {
                // Opaque dark gray, multiplied onto each child's sprite colors.
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // The key is "BCD_N_" + idol id + "_name_" + National; for example, "BCD_N_25_name_kr"
        // when lang_int is "1". If the key is missing, the given default is used.
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 25 + "_name_" + National, "");
        if (A_1 == 0)
        {
            // An uncollected idol shows "???" even when a name is stored for it.
            Quest_Idol_0_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_0_t[0].text = _name_0;
        }



        // Slot 1 follows idol 66's flag (A_2) with the same tint rule as slot 0.
        foreach (Transform child in Quest_Idol_0[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Example key for idol 66 with lang_int "5": "BCD_N_66_name_ch".
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 66 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_0_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_0_t[1].text = _name_1;
        }



        // Slot 2 follows idol 78's flag (A_3).
        foreach (Transform child in Quest_Idol_0[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 78 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_0_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_0_t[2].text = _name_2;
        }



        // Slot 3 follows idol 80's flag (A_4), the last of the four slots in Quest_Idol_0.
        foreach (Transform child in Quest_Idol_0[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 80 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_0_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_0_t[3].text = _name_3;
        }



    }
    //퀘스트 1
    public void SetQuest_1()
    {

        // Quest 1 needs idols 5, 12, 18 and 17. Slot order follows the order of the reads below,
        // so slot 2 is idol 18 and slot 3 is idol 17.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_5", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_12", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_18", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_17", 0);



        // Promotion uses the cached Complete_1_i. For example, with all four flags at 1 and the
        // cache at 0, Quest_Btn_Lv1[1] is enabled and "Complete_1_i" becomes 1.
        if (Complete_1_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv1[1].interactable = true;
                // From the next SetBtnLv1_t onward, the cache reads 1, so this block no longer
                // runs for quest 1.
                PlayerPrefs.SetInt("Complete_1_i", 1);
            }
            else
            {
                Quest_Btn_Lv1[1].interactable = false;
            }
        }


        // Tints the children of slot 0 from idol 5's flag.
        foreach (Transform child in Quest_Idol_1[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // For idol 5 with lang_int "4", the key is "BCD_N_5_name_jp".
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 5 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_1_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_1_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_1[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 12 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_1_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_1_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_1[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 18 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_1_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_1_t[2].text = _name_2;
        }



        // The last slot uses idol 17, read fourth even though its id is lower than 18.
        foreach (Transform child in Quest_Idol_1[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 17 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_1_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_1_t[3].text = _name_3;
        }



    }
    //퀘스트 2
    public void SetQuest_2()
    {

        // Quest 2 needs idols 7, 11, 22 and 23, none of which any other quest here uses.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_7", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_11", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_22", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_23", 0);



        // Enables Quest_Btn_Lv1[2] and stores 1 only when all four flags are 1 and the cached
        // status is 0; otherwise, at status 0, the button is disabled.
        if (Complete_2_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv1[2].interactable = true;
                PlayerPrefs.SetInt("Complete_2_i", 1);
            }
            else
            {
                Quest_Btn_Lv1[2].interactable = false;
            }
        }


        // Tints the children of slot 0 from idol 7's flag.
        foreach (Transform child in Quest_Idol_2[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 7, for example "BCD_N_7_name_port" when lang_int is "3".
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 7 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_2_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_2_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_2[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 11 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_2_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_2_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_2[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 22 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_2_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_2_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_2[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 23 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_2_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_2_t[3].text = _name_3;
        }



    }
    //퀘스트 3
    public void SetQuest_3()
    {

        // Quest 3 needs idols 8, 28, 38 and 53, again not shared with other quests here.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_8", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_28", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_38", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_53", 0);



        // Same promotion rule, targeting Quest_Btn_Lv1[3] and "Complete_3_i".
        if (Complete_3_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv1[3].interactable = true;
                PlayerPrefs.SetInt("Complete_3_i", 1);
            }
            else
            {
                Quest_Btn_Lv1[3].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_3[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 8, for example "BCD_N_8_name_tl" when lang_int is "7".
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 8 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_3_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_3_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_3[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 28 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_3_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_3_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_3[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 38 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_3_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_3_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_3[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 53 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_3_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_3_t[3].text = _name_3;
        }



    }
    //퀘스트 4
    public void SetQuest_4()
    {

        // Quest 4 needs only idols 141 and 144, so it uses only Quest_Idol_4[0..1] and
        // Quest_Idol_4_t[0..1]. Idol 144 also counts toward quest 8, so setting that one flag can
        // move both quests forward.
        string _name_0, _name_1;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_141", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_144", 0);



        if (Complete_4_i == 0)
        {
            // Both flags must be 1. For example, 141 at 1 and 144 at 0 keeps Quest_Btn_Lv1[4]
            // disabled while the status is 0.
            if (A_1 == 1 && A_2 == 1)
            {
                Quest_Btn_Lv1[4].interactable = true;
                PlayerPrefs.SetInt("Complete_4_i", 1);
            }
            else
            {
                Quest_Btn_Lv1[4].interactable = false;
            }
        }


        // Slot 0 follows idol 141's flag.
        foreach (Transform child in Quest_Idol_4[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 141 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_4_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_4_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_4[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 144, the same key SetQuest_8 reads for its last slot.
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 144 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_4_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_4_t[1].text = _name_1;
        }



    }
    //퀘스트 5
    public void SetQuest_5()
    {

        // Quest 5, the first Lv2 quest, needs idols 98, 115, 133 and 134. Idol 134 is also
        // required by quest 9.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_98", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_115", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_133", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_134", 0);



        // Promotion targets Quest_Btn_Lv2[0] and the key "Complete_5_i", using the Lv2 offset of
        // five.
        if (Complete_5_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv2[0].interactable = true;
                PlayerPrefs.SetInt("Complete_5_i", 1);
            }
            else
            {
                Quest_Btn_Lv2[0].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_5[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 98, for example "BCD_N_98_name_ind" when lang_int is "8".
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 98 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_5_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_5_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_5[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 115 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_5_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_5_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_5[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 133 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_5_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_5_t[2].text = _name_2;
        }



        // Slot 3 follows idol 134, so this slot and quest 9's slot 3 always share the same tint
        // and name.
        foreach (Transform child in Quest_Idol_5[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 134 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_5_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_5_t[3].text = _name_3;
        }



    }
    //퀘스트 6
    public void SetQuest_6()
    {

        // Quest 6 needs idols 41, 88, 92 and 93. Idol 41 is also part of quest 13.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_41", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_88", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_92", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_93", 0);



        // Promotion targets Quest_Btn_Lv2[1] and "Complete_6_i".
        if (Complete_6_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv2[1].interactable = true;
                PlayerPrefs.SetInt("Complete_6_i", 1);
            }
            else
            {
                Quest_Btn_Lv2[1].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_6[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 41, also read by SetQuest_13 for its slot 1.
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 41 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_6_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_6_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_6[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 88 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_6_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_6_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_6[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 92 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_6_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_6_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_6[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 93 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_6_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_6_t[3].text = _name_3;
        }



    }
    //퀘스트 7
    public void SetQuest_7()
    {

        // Quest 7 needs idols 122, 124, 135 and 138. Idol 135 is also part of quest 15.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_122", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_124", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_135", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_138", 0);



        // Promotion targets Quest_Btn_Lv2[2] and "Complete_7_i".
        if (Complete_7_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv2[2].interactable = true;
                PlayerPrefs.SetInt("Complete_7_i", 1);
            }
            else
            {
                Quest_Btn_Lv2[2].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_7[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 122 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_7_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_7_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_7[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 124 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_7_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_7_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_7[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 135, also read by SetQuest_15 for its slot 2.
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 135 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_7_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_7_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_7[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 138 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_7_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_7_t[3].text = _name_3;
        }



    }
    //퀘스트 8
    public void SetQuest_8()
    {

        // Quest 8 needs idols 125, 129, 139 and 144, sharing idol 144 with quest 4.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_125", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_129", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_139", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_144", 0);



        // Promotion targets Quest_Btn_Lv2[3] and "Complete_8_i". Quest 4 and quest 8 can both
        // reach status 1 in the same Rq_Start pass once 144 is set.
        if (Complete_8_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv2[3].interactable = true;
                PlayerPrefs.SetInt("Complete_8_i", 1);
            }
            else
            {
                Quest_Btn_Lv2[3].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_8[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 125 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_8_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_8_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_8[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 129 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_8_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_8_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_8[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 139 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_8_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_8_t[2].text = _name_2;
        }



        // Slot 3 follows idol 144 with the same flag SetQuest_4 uses for its slot 1.
        foreach (Transform child in Quest_Idol_8[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 144 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_8_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_8_t[3].text = _name_3;
        }



    }
    //퀘스트 9
    public void SetQuest_9()
    {

        // Quest 9 needs idols 30, 73, 131 and 134, sharing 134 with quest 5 and 131 with quest 15.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_30", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_73", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_131", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_134", 0);



        // Promotion targets Quest_Btn_Lv2[4] and "Complete_9_i", the last Lv2 position.
        if (Complete_9_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv2[4].interactable = true;
                PlayerPrefs.SetInt("Complete_9_i", 1);
            }
            else
            {
                Quest_Btn_Lv2[4].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_9[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 30, for example "BCD_N_30_name_eps" when lang_int is "9".
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 30 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_9_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_9_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_9[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 73 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_9_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_9_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_9[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 131 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_9_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_9_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_9[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 134 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_9_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_9_t[3].text = _name_3;
        }



    }
    //퀘스트 10
    public void SetQuest_10()
    {

        // Quest 10, the first Lv3 quest, needs idols 24, 76, 103 and 145. Idol 24 is shared with
        // quest 13, and idol 76 with quests 12 and 13.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_24", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_76", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_103", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_145", 0);



        // Promotion targets Quest_Btn_Lv3[0] and "Complete_10_i".
        if (Complete_10_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv3[0].interactable = true;
                PlayerPrefs.SetInt("Complete_10_i", 1);
            }
            else
            {
                Quest_Btn_Lv3[0].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_10[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 24 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_10_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_10_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_10[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 76, the idol that appears in the most quests here (10, 12 and 13).
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 76 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_10_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_10_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_10[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 103 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_10_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_10_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_10[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 145 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_10_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_10_t[3].text = _name_3;
        }


    }

    //퀘스트 11
    public void SetQuest_11()
    {

        // Quest 11 needs idols 6, 14, 31 and 64, none of which another quest here uses.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_6", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_14", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_31", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_64", 0);



        // Promotion targets Quest_Btn_Lv3[1] and "Complete_11_i".
        if (Complete_11_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv3[1].interactable = true;
                PlayerPrefs.SetInt("Complete_11_i", 1);
            }
            else
            {
                Quest_Btn_Lv3[1].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_11[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 6, for example "BCD_N_6_name_ch_b" when lang_int is "6".
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 6 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_11_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_11_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_11[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 14 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_11_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_11_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_11[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 31 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_11_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_11_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_11[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 64 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_11_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_11_t[3].text = _name_3;
        }



    }
    //퀘스트 12
    public void SetQuest_12()
    {

        // Quest 12 needs idols 2, 56, 76 and 94, with idol 76 in slot 2 here rather than slot 1 as
        // in quest 10.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_2", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_56", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_76", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_94", 0);



        // Promotion targets Quest_Btn_Lv3[2] and "Complete_12_i".
        if (Complete_12_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv3[2].interactable = true;
                PlayerPrefs.SetInt("Complete_12_i", 1);
            }
            else
            {
                Quest_Btn_Lv3[2].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_12[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 2.
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 2 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_12_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_12_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_12[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 56 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_12_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_12_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_12[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 76 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_12_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_12_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_12[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 94 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_12_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_12_t[3].text = _name_3;
        }



    }
    //퀘스트 13
    public void SetQuest_13()
    {

        // Quest 13 needs idols 24, 41, 76 and 132, overlapping quest 6 (41), quest 10 (24 and 76)
        // and quest 12 (76). Collecting 24 and 76 therefore moves three quests forward at once.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_24", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_41", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_76", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_132", 0);



        // Promotion targets Quest_Btn_Lv3[3] and "Complete_13_i".
        if (Complete_13_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv3[3].interactable = true;
                PlayerPrefs.SetInt("Complete_13_i", 1);
            }
            else
            {
                Quest_Btn_Lv3[3].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_13[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 24, the same key SetQuest_10 reads for its slot 0.
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 24 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_13_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_13_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_13[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 41 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_13_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_13_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_13[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 76 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_13_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_13_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_13[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 132 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_13_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_13_t[3].text = _name_3;
        }



    }
    //퀘스트 14
    public void SetQuest_14()
    {

        // Quest 14 needs idols 37, 67, 69 and 97, none of which another quest here uses.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_37", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_67", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_69", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_97", 0);



        // Promotion targets Quest_Btn_Lv3[4] and "Complete_14_i".
        if (Complete_14_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv3[4].interactable = true;
                PlayerPrefs.SetInt("Complete_14_i", 1);
            }
            else
            {
                Quest_Btn_Lv3[4].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_14[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 37.
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 37 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_14_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_14_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_14[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 67 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_14_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_14_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_14[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 69 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_14_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_14_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_14[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 97 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_14_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_14_t[3].text = _name_3;
        }



    }
    //퀘스트 15
    public void SetQuest_15()
    {

        // Quest 15 needs idols 130, 131, 135 and 136, sharing 131 with quest 9 and 135 with quest
        // 7.
        string _name_0, _name_1, _name_2, _name_3;

        int A_1 = PlayerPrefs.GetInt("Quest_Idol_N_130", 0);
        int A_2 = PlayerPrefs.GetInt("Quest_Idol_N_131", 0);
        int A_3 = PlayerPrefs.GetInt("Quest_Idol_N_135", 0);
        int A_4 = PlayerPrefs.GetInt("Quest_Idol_N_136", 0);



        // Promotion targets Quest_Btn_Lv3[5], the sixth Lv3 button, and "Complete_15_i".
        if (Complete_15_i == 0)
        {
            if (A_1 == 1 && A_2 == 1 && A_3 == 1 && A_4 == 1)
            {
                Quest_Btn_Lv3[5].interactable = true;
                PlayerPrefs.SetInt("Complete_15_i", 1);
            }
            else
            {
                Quest_Btn_Lv3[5].interactable = false;
            }
        }


        foreach (Transform child in Quest_Idol_15[0].transform)
        {
            if (A_1 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_1 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 130, for example "BCD_N_130_name_kr" when lang_int is "1".
        _name_0 = PlayerPrefs.GetString("BCD_N_" + 130 + "_name_" + National, "");
        if (A_1 == 0)
        {
            Quest_Idol_15_t[0].text = "???";
        }

        if (A_1 == 1)
        {
            Quest_Idol_15_t[0].text = _name_0;
        }



        foreach (Transform child in Quest_Idol_15[1].transform)
        {
            if (A_2 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_2 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_1 = PlayerPrefs.GetString("BCD_N_" + 131 + "_name_" + National, "");
        if (A_2 == 0)
        {
            Quest_Idol_15_t[1].text = "???";
        }

        if (A_2 == 1)
        {
            Quest_Idol_15_t[1].text = _name_1;
        }



        foreach (Transform child in Quest_Idol_15[2].transform)
        {
            if (A_3 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_3 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        _name_2 = PlayerPrefs.GetString("BCD_N_" + 135 + "_name_" + National, "");
        if (A_3 == 0)
        {
            Quest_Idol_15_t[2].text = "???";
        }

        if (A_3 == 1)
        {
            Quest_Idol_15_t[2].text = _name_2;
        }



        foreach (Transform child in Quest_Idol_15[3].transform)
        {
            if (A_4 == 0)
            {
                child.GetComponent<Image>().color = new Color32(43, 43, 43, 255);
            }
            if (A_4 == 1)
            {
                child.GetComponent<Image>().color = Color.white;
            }

        }
        // Key for idol 136, the final slot of the final quest.
        _name_3 = PlayerPrefs.GetString("BCD_N_" + 136 + "_name_" + National, "");
        if (A_4 == 0)
        {
            Quest_Idol_15_t[3].text = "???";
        }

        if (A_4 == 1)
        {
            Quest_Idol_15_t[3].text = _name_3;
        }



    }


    //보석 이펙트
    public void gem_effect()
    {
        // Loads the "Prefab/gem_ani" asset from Resources into Main_controll._child2 and puts a
        // new instance of it in Main_controll._child. The instance goes under the object named
        // "content" at local position (-145, -234.4, 0) with the prefab's own scale. An object
        // named "gem_ani(Clone)" is then scheduled for destruction one second later.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
        // Instantiate names the copy "gem_ani(Clone)", which is the name the Destroy call below
        // searches for.
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/gem_ani"));
        // With a single argument, SetParent keeps the world position, rotation and scale, so the
        // local values are set after parenting.
        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        Main_controll._child.transform.localPosition = (new Vector3(-145, -234.4f, 0));
        // Resetting localScale to the prefab's value undoes the scale change SetParent made to
        // keep the world scale.
        Main_controll._child.transform.localScale = (Main_controll._child2.transform.localScale);

        // The 1f delay removes the object one second after this call. GameObject.Find returns a
        // single active object with that name.
        Destroy(GameObject.Find("gem_ani(Clone)"),1f);
    }

    
}
