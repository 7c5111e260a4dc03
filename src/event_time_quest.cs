/*
 * Runs a staged timed-reward panel. A persisted stage index from 0 to 8 picks a gem reward (50 up
 * to 20000) and a countdown one hour longer per stage, and a stage of 9 or more removes the panel.
 * Start restores one of three persisted states: a fresh timer, a running timer resumed from saved
 * seconds, or a finished timer waiting for collection. time_check ticks once a second through
 * InvokeRepeating and saves progress on each tick until it reaches zero. btn_click pays the
 * reward, advances the stage and, through start_2, starts the next countdown.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class event_time_quest : MonoBehaviour
{
    public Text up_time_text;
    public Text reward_text;
    public Text content_text;
    /// <summary>
    /// Start hides this window; btn_more_info and btn_more_info_esc show and hide it.
    /// </summary>
    public GameObject more_info_window;

    public GameObject btn_open;
    /// <summary>
    /// Close button, shown by open() and hidden by Start and close().
    /// </summary>
    public GameObject btn_cloes;

    /// <summary>
    /// Seconds left in the current stage's countdown, saved under "event_time" on every tick that
    /// does not reach zero.
    /// </summary>
    public int event_time;
    public int event_quest_time;

    /// <summary>
    /// Nine labels that text_cont fills with the same two localized strings around the numbers 1 to
    /// 9.
    /// </summary>
    public Text[] time_Text = new Text[9];
    public Text time_text_real;

    /// <summary>
    /// Copy of the persisted "time_first_check" state: 0 starts a fresh countdown, 1 resumes a
    /// running one, and 2 means the countdown finished and the reward can be collected.
    /// </summary>
    public int time_first_check;

    public Text gem;

    /// <summary>
    /// Current stage, persisted under "_how_num". Stage n pays the gem amount shown for it, counts
    /// down 3600 × (n + 1) seconds and activates lock panels 0 through n − 1.
    /// </summary>
    public int _how_num;

    public GameObject btn_get;

    public GameObject get_icon;

    /// <summary>
    /// Stage n activates entries 0 to n − 1, and nothing in this class deactivates them, so each
    /// panel starts from whatever state the scene gives it.
    /// </summary>
    public GameObject[] _lock_panel = new GameObject[9];

    /// <summary>
    /// time_check sets its fillAmount to elapsed seconds divided by the stage's total seconds.
    /// </summary>
    public Image fill_time;

    /// <summary>
    /// Seconds already elapsed in the current stage. time_check counts it up while event_time
    /// counts down, so their sum stays constant between resets.
    /// </summary>
    public int fill_int;


    /// <summary>
    /// Writes stage 9 straight to PlayerPrefs without touching the in-memory _how_num. The new
    /// value is seen only when Start, start_2 or the reset branch of time_check reloads it.
    /// </summary>
    public void _chan()
    {
        PlayerPrefs.SetInt("_how_num",9);
    }

    /// <summary>
    /// Same as _chan, but stores stage 5.
    /// </summary>
    public void _chan_2()
    {
        PlayerPrefs.SetInt("_how_num",5);
    }



    void Start()
    {
        // Runs before _how_num is loaded, so the gem label it sets comes from the serialized field
        // value. The stage branches below overwrite that label.
        text_cont();


        // The serialized value is the fallback when no stage has been saved yet.
        _how_num = PlayerPrefs.GetInt("_how_num",_how_num);
       
        if(_how_num>=9)
        {
            // Unity defers Destroy until after the current frame's update, so the rest of Start
            // still executes.
            Destroy(this.gameObject);
        }

        more_info_window.SetActive(false);
        // Uses the same position as open() while showing the open button.
        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-1395,-1105,0);
        btn_open.SetActive(true);
        btn_cloes.SetActive(false);

        get_icon.SetActive(false);

        // Falls back to the serialized field when the key has never been saved.
        time_first_check = PlayerPrefs.GetInt("time_first_check",time_first_check);

        // 맨처음 click
        if(time_first_check==0)
        {
            // Fresh countdown: the collect button gets sprite "_22_6" and stays disabled until
            // time_check reaches zero.
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
            btn_get.GetComponent<Button>().enabled = false;

            // Each stage branch sets the reward label and the full duration. For example, stage 3
            // gives 400 gems, 14400 seconds and lock panels 0 to 2.
            if(_how_num==0)
            {
                gem.text = string.Format ("{0}","50");
                event_time = 3600;
            }
            if(_how_num==1)
            {
                gem.text = string.Format ("{0}","100");
                event_time = 7200;
                _lock_panel[0].SetActive(true);
            }

            if(_how_num==2)
            {
                gem.text = string.Format ("{0}","200");
                event_time = 10800;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
            }

            if(_how_num==3)
            {
                gem.text = string.Format ("{0}","400");
                event_time = 14400;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
            }

            if(_how_num==4)
            {
                gem.text = string.Format ("{0}","800");
                event_time = 18000;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
            }

            if(_how_num==5)
            {
                gem.text = string.Format ("{0}","1600");
                event_time = 21600;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
            }

            if(_how_num==6)
            {
                gem.text = string.Format ("{0}","3200");
                event_time = 25200;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
            }

            if(_how_num==7)
            {
                gem.text = string.Format ("{0}","6400");
                event_time = 28800;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
                _lock_panel[6].SetActive(true);
            }

            if(_how_num==8)
            {
                gem.text = string.Format ("{0}","20000");
                event_time = 32400;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
                _lock_panel[6].SetActive(true);
                _lock_panel[7].SetActive(true);
            }


           

        if(_how_num>=9)
        {
            Destroy(this.gameObject);
        }

            
            // Starts the one-second tick that drives the countdown.
            InvokeRepeating("time_check",0,1);
        }




        // Running countdown: sets the same labels and locks, then restores the saved remaining and
        // elapsed seconds so the timer continues from the last saved tick.
        if(time_first_check==1)
        {
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
            btn_get.GetComponent<Button>().enabled = false;

            if(_how_num==0)
            {
                gem.text = string.Format ("{0}","50");
            }

            if(_how_num==1)
            {
                gem.text = string.Format ("{0}","100");
                _lock_panel[0].SetActive(true);
            }

            if(_how_num==2)
            {
                gem.text = string.Format ("{0}","200");

                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
            }

            if(_how_num==3)
            {
                gem.text = string.Format ("{0}","400");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
            }

            if(_how_num==4)
            {
                gem.text = string.Format ("{0}","800");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
            }

            if(_how_num==5)
            {
                gem.text = string.Format ("{0}","1600");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
            }

            if(_how_num==6)
            {
                gem.text = string.Format ("{0}","3200");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
            }

            if(_how_num==7)
            {
                gem.text = string.Format ("{0}","6400");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
                _lock_panel[6].SetActive(true);
            }

            if(_how_num==8)
            {
                gem.text = string.Format ("{0}","20000");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
                _lock_panel[6].SetActive(true);
                _lock_panel[7].SetActive(true);
            }



            if(_how_num>=9)
        {
            Destroy(this.gameObject);
        }


            // GetInt returns 0 for a missing key. With event_time at 0, the first tick drops it to
            // −1 and saves that, and the next tick's reset branch restores the full stage
            // duration.
            event_time = PlayerPrefs.GetInt("event_time");
            fill_int = PlayerPrefs.GetInt("fill_int");

            text_cont();
            InvokeRepeating("time_check",0,1);
        }

        // Finished countdown: nothing ticks here. The saved counters are restored, and the collect
        // button is shown enabled with sprite "_22_4", just as btn_on does.
        if(time_first_check==2)
        {
            text_cont();


            if(_how_num==0)
            {
                gem.text = string.Format ("{0}","50");
            }

            if(_how_num==1)
            {
                gem.text = string.Format ("{0}","100");
                _lock_panel[0].SetActive(true);
            }

            if(_how_num==2)
            {
                gem.text = string.Format ("{0}","200");

                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
            }

            if(_how_num==3)
            {
                gem.text = string.Format ("{0}","400");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
            }

            if(_how_num==4)
            {
                gem.text = string.Format ("{0}","800");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
            }

            if(_how_num==5)
            {
                gem.text = string.Format ("{0}","1600");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
            }

            if(_how_num==6)
            {
                gem.text = string.Format ("{0}","3200");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
            }

            if(_how_num==7)
            {
                gem.text = string.Format ("{0}","6400");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
                _lock_panel[6].SetActive(true);
            }

            if(_how_num==8)
            {
                gem.text = string.Format ("{0}","20000");
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
                _lock_panel[6].SetActive(true);
                _lock_panel[7].SetActive(true);
            }


            if(_how_num>=9)
        {
            Destroy(this.gameObject);
        }

            fill_int = PlayerPrefs.GetInt("fill_int");
            event_time = PlayerPrefs.GetInt("event_time");

            get_icon.SetActive(true);
            btn_get.GetComponent<Button>().enabled = true;
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_4");
        }
       
    }

    /// <summary>
    /// Refreshes every localized label. It reloads the language key from PlayerPrefs into
    /// setting_controll.lang_int, has text_controll on the "Text_cont" object run CustomProcess_2,
    /// then reads rows of text_controll.data by that key. It also resets the gem label from
    /// _how_num.
    /// </summary>
    public void text_cont()
    {   
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        if(_how_num==0)
        {
                gem.text = string.Format ("{0}","50");
        }

        if(_how_num==1)
        {
                gem.text = string.Format ("{0}","100");
 
        }

        if(_how_num==2)
        {
                gem.text = string.Format ("{0}","200");
        }

        if(_how_num==3)
        {
                gem.text = string.Format ("{0}","400");
        }

        if(_how_num==4)
        {
                gem.text = string.Format ("{0}","800");
        }

        if(_how_num==5)
        {
                gem.text = string.Format ("{0}","1600");
        }

        if(_how_num==6)
        {
                gem.text = string.Format ("{0}","3200");
        }

        if(_how_num==7)
        {
                gem.text = string.Format ("{0}","6400");
        }

        if(_how_num==8)
        {
                gem.text = string.Format ("{0}","20000");
        }


        // 항상 언어켄트롤 필수 지켜야할사항 위에 함수 처럼 자기 변수 위에 항시 대기
        up_time_text.text = string.Format("{0}", (string)text_controll.data[516][setting_controll.lang_int]);

        reward_text.text = string.Format ("{0}", (string)text_controll.data[1348][setting_controll.lang_int]);
        content_text.text = string.Format("{0}", (string)text_controll.data[1452][setting_controll.lang_int]);


        // Each label joins row 487, a space, its number and row 785. For example, time_Text[2]
        // gets row 487, then " 3", then row 785 with no space before it.
        time_Text[0].text = string.Format ("{0} 1{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]); 
        time_Text[1].text = string.Format ("{0} 2{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]); 
        time_Text[2].text = string.Format ("{0} 3{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]); 
        time_Text[3].text = string.Format ("{0} 4{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]); 
        time_Text[4].text = string.Format ("{0} 5{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]);
        time_Text[5].text = string.Format ("{0} 6{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]);
        time_Text[6].text = string.Format ("{0} 7{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]);
        time_Text[7].text = string.Format ("{0} 8{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]);
        time_Text[8].text = string.Format ("{0} 9{1}", (string)text_controll.data[487][setting_controll.lang_int], (string)text_controll.data[785][setting_controll.lang_int]);
        
    }

    //시간 체크
    public void time_check()
    {
        // A negative value means the countdown went past zero or was never stored. The stage is
        // reloaded and its full duration restored; for example, stage 2 restarts at 10800 seconds.
        if(event_time <0)
        {
            _how_num = PlayerPrefs.GetInt("_how_num",_how_num);
            if(_how_num==0)
            {
                event_time = 3600;
            }
            if(_how_num==1)
            {
                event_time = 7200;
            }

            if(_how_num==2)
            {
                event_time = 10800;
            }
            if(_how_num==3)
            {
                event_time = 14400;
            }

            if(_how_num==4)
            {
                event_time = 18000;
            }

            if(_how_num==5)
            {
                event_time = 21600;
            }
            if(_how_num==6)
            {
                event_time = 25200;
            }

            if(_how_num==7)
            {
                event_time = 28800;
            }

            if(_how_num==8)
            {
                event_time = 32400;
            }


            if(_how_num>=9)
            {
                Destroy(this.gameObject);
            }
        }

        // Fill is computed before the decrement as elapsed over total, e.g. fill_int 1800 with
        // event_time 1800 left shows 0.5.
        fill_time.fillAmount = ((float)fill_int)/((float)(fill_int + event_time));

        // Both counters move by one per call, which keeps fill_int + event_time unchanged, so the
        // bar's denominator stays the stage length.
        fill_int ++;
        event_time--;


        // Splits the remaining seconds into H:MM:SS. For example, 3725 gives hour 1, minute 2 and
        // second 5, shown as "1:02:05". Seconds always get two digits from their tens and units,
        // minutes get a leading 0 below 10, and hours are not padded.
        int hour = event_time / 3600;
        int minute = ((event_time) - hour * 3600) / 60;
        int second = (event_time) - hour * 3600 - minute * 60;
        int second_10 = second / 10;
        int second_1 = second % 10;
      
        if(minute >= 10)
        {
            time_text_real.text = string.Format (hour + ":" + minute.ToString() + ":" + second_10.ToString() + second_1.ToString()); 
        
        }
        else
        {
            time_text_real.text = string.Format (hour + ":0" + minute.ToString() + ":" + second_10.ToString() + second_1.ToString()); 
        }

        // Reaching exactly zero stops the repeating tick and marks the stage collectable.
        // event_time is not saved in this branch, so the stored value stays at the previous tick's
        // 1.
        if(event_time == 0)
        {
            PlayerPrefs.SetInt("time_first_check",2);
            PlayerPrefs.SetInt("fill_int",fill_int);
            CancelInvoke("time_check");
            btn_on();

            
        }

        else
        {
            // Saving on every tick is what lets Start's state 1 branch resume the timer after a
            // reload.
            PlayerPrefs.SetInt("fill_int",fill_int);

            PlayerPrefs.SetInt("event_time",event_time);
            PlayerPrefs.SetInt("time_first_check",1);


            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
            btn_get.GetComponent<Button>().enabled = false;
        }

    }

    /// <summary>
    /// Makes the reward collectable; time_check calls it when the countdown hits zero.
    /// </summary>
    public void btn_on()
    {
        get_icon.SetActive(true);
        btn_get.GetComponent<Button>().enabled = true;
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_4");
    }

    /// <summary>
    /// Pays the current stage's reward into Money_controll.alone, using the same amounts as the gem
    /// label. It then resets the persisted timer state, advances the stage, plays a gem animation
    /// and hands off to start_2.
    /// </summary>
    public void btn_click()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
        get_icon.SetActive(false);

        // These are reset before the stage advances, so a reload after collecting starts the next
        // stage fresh from its full duration.
        PlayerPrefs.SetInt("time_first_check",0);
         PlayerPrefs.SetInt("fill_int",0);
        if(_how_num==0)
        {
            Money_controll.alone+=50;
        }
        if(_how_num==1)
        {
            Money_controll.alone+=100;
        }

        if(_how_num==2)
        {
            Money_controll.alone+=200;
        }
        if(_how_num==3)
        {
            Money_controll.alone+=400;
        }

        if(_how_num==4)
        {
            Money_controll.alone+=800;
        }
        if(_how_num==5)
        {
            Money_controll.alone+=1600;
        }

        if(_how_num==6)
        {
            Money_controll.alone+=3200;
        }

        if(_how_num==7)
        {
            Money_controll.alone+=6400;
        }

        if(_how_num==8)
        {
            Money_controll.alone+=20000;
        }

        // After stage 8 this stores 9, which makes start_2 destroy the panel and makes every later
        // Start destroy it at once.
        _how_num ++;
        PlayerPrefs.SetInt("_how_num",_how_num);
        

        // money_controll
        Money_controll.G_controll();

        // _child2 holds the prefab asset only so its scale can be read; the spawned copy goes into
        // _child.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
        Main_controll._child = Instantiate(Resources.Load("Prefab/gem_ani")) as GameObject;

        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        // SetParent keeps the world transform by default, which changes localScale; copying the
        // prefab's scale restores it.
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        start_2();
    }

    /// <summary>
    /// Starts the countdown for the stage btn_click just stored. It locks the collect button,
    /// zeroes the elapsed counter and restarts the tick, then sets the label, duration and lock
    /// panels for the reloaded stage.
    /// </summary>
    public void start_2()
    {
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
        btn_get.GetComponent<Button>().enabled = false;
        fill_int = 0;
        InvokeRepeating("time_check",0,1);

        _how_num = PlayerPrefs.GetInt("_how_num",_how_num);

            if(_how_num==0)
            {
                gem.text = string.Format ("{0}","50");
                event_time = 3600;
            }
            if(_how_num==1)
            {
                gem.text = string.Format ("{0}","100");
                event_time = 7200;
                _lock_panel[0].SetActive(true);
            }

            if(_how_num==2)
            {
                gem.text = string.Format ("{0}","200");
                event_time = 10800;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
            }

            if(_how_num==3)
            {
                gem.text = string.Format ("{0}","400");
                event_time = 14400;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
            }

            if(_how_num==4)
            {
                gem.text = string.Format ("{0}","800");
                event_time = 18000;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
            }

            if(_how_num==5)
            {
                gem.text = string.Format ("{0}","1600");
                event_time = 21600;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
            }

            if(_how_num==6)
            {
                gem.text = string.Format ("{0}","3200");
                event_time = 25200;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
            }

            if(_how_num==7)
            {
                gem.text = string.Format ("{0}","6400");
                event_time = 28800;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
                _lock_panel[6].SetActive(true);
            }

            if(_how_num==8)
            {
                gem.text = string.Format ("{0}","20000");
                event_time = 32400;
                _lock_panel[0].SetActive(true);
                _lock_panel[1].SetActive(true);
                _lock_panel[2].SetActive(true);
                _lock_panel[3].SetActive(true);
                _lock_panel[4].SetActive(true);
                _lock_panel[5].SetActive(true);
                _lock_panel[6].SetActive(true);
                _lock_panel[7].SetActive(true);
            }

        // Reached after collecting stage 8's reward, which stores 9.
        if(_how_num==9)
        {
            Destroy(this.gameObject);
        }
    

    }


    /// <summary>
    /// Moves the panel to x −1395 and swaps to the close button, while close moves it to x −270.
    /// Both play the button sound from audio_controll on "BGM_cont".
    /// </summary>
    public void open()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-1395,-1105,0);
        btn_open.SetActive(false);
        btn_cloes.SetActive(true);
    }

    public void close()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-270,-1105,0);
        btn_open.SetActive(true);
        btn_cloes.SetActive(false);
    }

    public void btn_more_info()
    {
        more_info_window.SetActive(true);
    }

    public void btn_more_info_esc()
    {
        more_info_window.SetActive(false);
    }


  
}
