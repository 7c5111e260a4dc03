/*
 * Shows a schedule message popup. Start picks an icon and a set of text entries based on which
 * schedule clone is active in the scene, writes a randomly chosen localized line into talk_text,
 * and may spawn a love, music or bad effect as a child of this object. Start drives the whole
 * flow: it loads the idol count and the language key, calls change_lang or change_lang_2, and
 * schedules _destroy two seconds later. State is shared through statics of schedule_controll,
 * text_controll, setting_controll and Main_controll.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;


    public class love_wapp_controll : MonoBehaviour
    {
        /// <summary>
        /// Number of idols in the current group, read in Start. It bounds the group loop in
        /// change_lang and change_lang_2; a missing PlayerPrefs key gives 0, so that loop then sets
        /// no text.
        /// </summary>
        int NumofIdols;
        public GameObject click_text;
        public Text talk_text;
        public Image icon;

        void Start()
        {
            // The key is suffixed with IdolGroup.NowGroup_N, so each group keeps its own count.
            NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

            // lang_int is loaded as a string and later used as the second index into
            // text_controll.data, so it must be set before change_lang or change_lang_2 runs.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            // Runs before the text_controll.data lookups made below.
            GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
            // A UnityEngine.Object converts to true only when it exists and is not destroyed, and
            // GameObject.Find returns only active objects. So this branch is taken when any of the
            // seven listed clones is active, and each name must match the instantiated object
            // exactly, including the "(Clone)" suffix and spacing.
            if (GameObject.Find("pre_drama_shooting(Clone)") == true||GameObject.Find("pre_photo_shoot (Clone)") == true ||GameObject.Find("pre_bever_CF(Clone)")|| GameObject.Find("pre_Cinematography(Clone)") || GameObject.Find("pre_audio_star(Clone)") || GameObject.Find("pre_knowing_sis(Clone)") || GameObject.Find("pre_runinng_w(Clone)"))
            {
                // These schedules use the icon_62_ sprite and the entries chosen by change_lang_2.
                icon.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_62_");
                change_lang_2();
            }
            else
            {
                // Every other schedule uses icon_122 and the entries chosen by change_lang.
                icon.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
                change_lang();
            }
            // Removes the popup after two seconds; destroying it also destroys effects that
            // love_up or hate_up parented to it.
            Invoke("_destroy", 2f);
        }
        /// <summary>
        /// Rolls Random.Range(0, 6), which returns 0 to 5. The love effect and the music effect
        /// each appear with a 1 in 6 chance, and results 2 to 5 spawn nothing.
        /// </summary>
        public void love_up()
        {
            int ran_index_1 = UnityEngine.Random.Range(0, 6);

            //호감+
            if (ran_index_1 == 0)
            {
                // _child2 keeps the prefab asset so its scale can be copied after parenting, and
                // _child is the live instance. Both are shared statics that are overwritten on
                // every spawn.
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/love");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/love"));
                // SetParent keeps the world transform by default, which changes localScale under a
                // scaled parent; the localScale assignment below restores the prefab's own scale.
                Main_controll._child.transform.SetParent(gameObject.transform);
                // Places the effect 16 units right of this object's local origin.
                Main_controll._child.transform.localPosition = new Vector3(16f, 0f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }

            //호감도2
            if (ran_index_1 == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/music");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/music"));
                Main_controll._child.transform.SetParent(gameObject.transform);
                Main_controll._child.transform.localPosition = new Vector3(16f, 0f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            
        }
        /// <summary>
        /// Uses the same roll as love_up but has a single outcome: the bad effect spawns only on 0,
        /// a 1 in 6 chance, and results 1 to 5 spawn nothing.
        /// </summary>
        public void hate_up()
        {
            int ran_index_0 = UnityEngine.Random.Range(0, 6);

            //비호감+
            if (ran_index_0 == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/bad");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/bad"));
                Main_controll._child.transform.SetParent(gameObject.transform);
                Main_controll._child.transform.localPosition = new Vector3(16f, 0f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }

            
        }
        /// <summary>
        /// Picks a line from entries 317 to 329 and 344 to 347. If choice_N for the current week is
        /// below 20, it runs once per idol up to NumofIdols; otherwise it runs once for the idol at
        /// i_solo. The two conditions exclude each other, so exactly one branch runs. what_week_int
        /// must be at least 1 because it is used minus one as an index.
        /// </summary>
        public void change_lang()
        {   
            if (schedule_controll.choice_N[schedule_controll.what_week_int- 1] < 20)
            {
                    // Every pass overwrites talk_text, so only the line picked for the last idol
                    // stays visible. love_up or hate_up still runs once per idol, so three idols
                    // give three effect rolls.
                    for (int i = 0; i < NumofIdols; i++)
                    {
                        // An idol with no HP gets entry 326 and a hate roll. Entry 326 is also the
                        // text for roll 9 below, which is followed by a love roll instead.
                        if (schedule_controll.Idol_HP[i] <= 0)//체력이 0이면
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[326][setting_controll.lang_int]);
                            hate_up();
                        }
                        else//체력이 있으면
                        {
                            // Range(0, 17) returns 0 to 16. Results 0 to 12 map in order to
                            // entries 317 to 329 followed by love_up, a 13 in 17 chance. Results
                            // 13 to 16 map to entries 344 to 347 followed by hate_up, a 4 in 17
                            // chance. For example, a roll of 5 shows entry 322.
                            int ran_index = UnityEngine.Random.Range(0, 17);
                            //호감 텍스트 시작
                            if (ran_index == 0)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[317][setting_controll.lang_int]);
                                love_up();
                            }

                            if (ran_index == 1)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[318][setting_controll.lang_int]);
                                love_up();
                            }

                            if (ran_index == 2)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[319][setting_controll.lang_int]);
                                love_up();
                            }

                            if (ran_index == 3)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[320][setting_controll.lang_int]);
                                love_up();
                            }
                            if (ran_index == 4)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[321][setting_controll.lang_int]);
                                love_up();
                            }
                            if (ran_index == 5)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[322][setting_controll.lang_int]);
                                love_up();
                            }
                            if (ran_index == 6)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[323][setting_controll.lang_int]);
                                love_up();
                            }

                            if (ran_index == 7)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[324][setting_controll.lang_int]);
                                love_up();
                            }
                            if (ran_index == 8)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[325][setting_controll.lang_int]);
                                love_up();
                            }
                            if (ran_index == 9)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[326][setting_controll.lang_int]);
                                love_up();
                            }
                            if (ran_index == 10)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[327][setting_controll.lang_int]);
                                love_up();
                            }
                            if (ran_index == 11)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[328][setting_controll.lang_int]);
                                love_up();
                            }
                            if (ran_index == 12)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[329][setting_controll.lang_int]);
                                love_up();
                            }
                            //호감 텍스트 끝


                            // 비호감 텍스트 시작
                            if (ran_index == 13)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[344][setting_controll.lang_int]);
                                hate_up();
                            }
                            if (ran_index == 14)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[345][setting_controll.lang_int]);
                                hate_up();
                            }
                            if (ran_index == 15)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[346][setting_controll.lang_int]);
                                hate_up();
                            }
                            if (ran_index == 16)
                            {
                                talk_text.text = string.Format("{0}", text_controll.data[347][setting_controll.lang_int]);
                                hate_up();
                            }
                            //비호감 텍스트 끝
                        }
                }
            }
            
            // This is the single-idol case: the same selection is applied once to the idol at
            // i_solo, so talk_text is set exactly once.
            if(schedule_controll.choice_N[schedule_controll.what_week_int-1] >= 20)
            {
                // i_solo must be a valid index into Idol_HP.
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)//체력이 0이면
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[326][setting_controll.lang_int]);
                        hate_up();
                    }
                    else//체력이 있으면
                    {
                        // Uses the same mapping as the group case: 0 to 12 give entries 317 to 329
                        // with love_up, and 13 to 16 give 344 to 347 with hate_up.
                        int ran_index = UnityEngine.Random.Range(0, 17);
                        //호감 텍스트 시작
                        if (ran_index == 0)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[317][setting_controll.lang_int]);
                            love_up();
                        }

                        if (ran_index == 1)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[318][setting_controll.lang_int]);
                            love_up();
                        }

                        if (ran_index == 2)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[319][setting_controll.lang_int]);
                            love_up();
                        }

                        if (ran_index == 3)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[320][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 4)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[321][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 5)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[322][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 6)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[323][setting_controll.lang_int]);
                            love_up();
                        }

                        if (ran_index == 7)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[324][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 8)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[325][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 9)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[326][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 10)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[327][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 11)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[328][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 12)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[329][setting_controll.lang_int]);
                            love_up();
                        }
                        //호감 텍스트 끝


                        // 비호감 텍스트 시작
                        if (ran_index == 13)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[344][setting_controll.lang_int]);
                            hate_up();
                        }
                        if (ran_index == 14)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[345][setting_controll.lang_int]);
                            hate_up();
                        }
                        if (ran_index == 15)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[346][setting_controll.lang_int]);
                            hate_up();
                        }
                        if (ran_index == 16)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[347][setting_controll.lang_int]);
                            hate_up();
                        }
                    //비호감 텍스트 끝
                    }
            }
        }

        /// <summary>
        /// Used for the seven schedules checked in Start, with entries 448 to 455. It splits into
        /// group and solo cases on choice_N the same way change_lang does, but a healthy idol only
        /// ever gets a positive line.
        /// </summary>
        public void change_lang_2()
        {
            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
            {
                // As in change_lang, each pass overwrites talk_text, so only the last idol's line
                // stays visible.
                for (int i = 0; i < NumofIdols; i++)
                {
                    // An idol with no HP gets entry 455 and a hate roll.
                    if (schedule_controll.Idol_HP[i] <= 0)//체력이 0이면
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[455][setting_controll.lang_int]);
                        hate_up();
                    }
                    else//체력이 있으면
                    {
                        // Range(0, 7) returns 0 to 6, mapped in order to entries 448 to 454, and
                        // each is followed by love_up. For example, a roll of 3 shows entry 451.
                        int ran_index = UnityEngine.Random.Range(0, 7);
                        //호감 텍스트 시작
                        if (ran_index == 0)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[448][setting_controll.lang_int]);
                            love_up();
                        }

                        if (ran_index == 1)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[449][setting_controll.lang_int]);
                            love_up();
                        }

                        if (ran_index == 2)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[450][setting_controll.lang_int]);
                            love_up();
                        }

                        if (ran_index == 3)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[451][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 4)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[452][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 5)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[453][setting_controll.lang_int]);
                            love_up();
                        }
                        if (ran_index == 6)
                        {
                            talk_text.text = string.Format("{0}", text_controll.data[454][setting_controll.lang_int]);
                            love_up();
                        }
                    }
                }
            }

            if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
            {
                // In the solo case, the same selection is applied once to the idol at i_solo.
                if (schedule_controll.Idol_HP[schedule_controll.i_solo] <= 0)//체력이 0이면
                {
                    talk_text.text = string.Format("{0}", text_controll.data[455][setting_controll.lang_int]);
                    hate_up();
                }
                else//체력이 있으면
                {
                    // Uses the same 0 to 6 mapping onto entries 448 to 454 as the group case.
                    int ran_index = UnityEngine.Random.Range(0, 7);
                    //호감 텍스트 시작
                    if (ran_index == 0)
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[448][setting_controll.lang_int]);
                        love_up();
                    }

                    if (ran_index == 1)
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[449][setting_controll.lang_int]);
                        love_up();
                    }

                    if (ran_index == 2)
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[450][setting_controll.lang_int]);
                        love_up();
                    }

                    if (ran_index == 3)
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[451][setting_controll.lang_int]);
                        love_up();
                    }
                    if (ran_index == 4)
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[452][setting_controll.lang_int]);
                        love_up();
                    }
                    if (ran_index == 5)
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[453][setting_controll.lang_int]);
                        love_up();
                    }
                    if (ran_index == 6)
                    {
                        talk_text.text = string.Format("{0}", text_controll.data[454][setting_controll.lang_int]);
                        love_up();
                    }
                }
            }
        }

        /// <summary>
        /// Start calls this by name through Invoke, so renaming it stops the timed removal.
        /// </summary>
        public void _destroy()
        {
            Destroy(gameObject);
        }
    }
