/*
 * Runs the casting-in-progress screen. Start picks one of the casting_prefab panels from
 * casting_controll.casting_N and, for modes 1 and 5, redraws two trainee head sprites every 3
 * seconds. It also loops a dot animation on the status label and counts down a seconds label
 * through SetText. Both the countdown and a delayed prefab_Destroy use a delay chosen from the
 * speed buff and casting_controll._10continu. prefab_Destroy spawns a tutorial result card or
 * raises topic popups, then removes the object. It also sets shared statics: street_N, the
 * audition values and Main_controll.GameOBJ_name.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class casting_ing_controll : MonoBehaviour
{
    public Text casting_text;
    public Text casting_ing_text;
    public Text audition_text;
    /// <summary>
    /// Panel index 0 is used by modes 1 and 5, index 1 by mode 2, and index 2 by both modes 3 and
    /// 4. The array therefore needs at least three entries.
    /// </summary>
    public GameObject[] casting_prefab;
    // 남
    public Image trainee_head;
    /// <summary>
    /// Second head image. The *_1 methods redraw it independently of trainee_head, so the two
    /// usually show different sprites.
    /// </summary>
    public Image trainee_head_1;

    /// <summary>
    /// Static copies of saved values, reloaded from PlayerPrefs on every Start; a missing key gives
    /// 0.
    /// </summary>
    public static int audition_1;
    public static int audition_2;

    /// <summary>
    /// True only while a mode 2 screen has started, because Start resets it to false first;
    /// casting_love_controll reads it.
    /// </summary>
    public static bool street_N;

    /// <summary>
    /// Seconds shown in the countdown. Start sets it to the same value as the prefab_Destroy delay
    /// so the label runs down with it.
    /// </summary>
    public int Timer_i;





    void Start ()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();
        // Publishes this object's name in a shared static so other scripts can find the active
        // screen.
        Main_controll.GameOBJ_name = this.gameObject.name;
        audition_1 = PlayerPrefs.GetInt("audition_1");
        audition_2 = PlayerPrefs.GetInt("audition_2");
        // The static outlives the object, so it is cleared here before a mode may set it again.
        street_N = false;
        // 캐스팅 이미지 다 안보이게
        for (int i = 0; i < casting_prefab.Length; i++)
        {
            // Everything is hidden first, so only the panel chosen below ends up visible.
            casting_prefab[i].SetActive(false);
        }
        if(casting_controll.casting_N == 1)
        {
            casting_prefab[0].SetActive(true);
            // Called once immediately so heads appear at once; the repeating call only takes over
            // after 3 seconds.
            inside_casting();
            InvokeRepeating("inside_casting", 3f, 3f);
            inside_casting_1();
            InvokeRepeating("inside_casting_1", 3f, 3f);
        }
        if(casting_controll.casting_N == 2)
        {
            street_N = true;
            casting_prefab[1].SetActive(true);
            InvokeRepeating("street_casting", 0.1f, 0.5f);
        }
        if(casting_controll.casting_N == 3)
        {
            // Modes 3 and 4 share the same panel; change_lang_KOR tells them apart by the audition
            // label text.
            casting_prefab[2].SetActive(true);
        }
        if(casting_controll.casting_N == 4)
        {
            casting_prefab[2].SetActive(true);
        }
        // Mode 5 behaves exactly like mode 1.
        if(casting_controll.casting_N == 5)
        {
            casting_prefab[0].SetActive(true);
            inside_casting();
            InvokeRepeating("inside_casting", 3f, 3f);
            inside_casting_1();
            InvokeRepeating("inside_casting_1", 3f, 3f);
        }
        // 문구 관련
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // The localized text must be prepared before change_lang_KOR reads text_controll.data.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang_KOR();
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
        // Delay table: with the buff, a single draw waits 3s and a continuous draw 10s; without
        // it, 9s and casting_controll.sixCastTime. Any other _10continu value schedules no destroy
        // and leaves Timer_i unchanged.
        if(shop_controll.BUFF_SPEED == 1)
        {
            if (casting_controll._10continu == 0)
            {
                // 한번만
                Timer_i = 3;
                Invoke("prefab_Destroy", 3f);

            }
            else if (casting_controll._10continu == 1)
            {
                // 한번만
                Timer_i = 10;
                Invoke("prefab_Destroy", 10f);

            }
        }
        else
        {
            if (casting_controll._10continu == 0)
            {
                // 한번만
                Timer_i = 9;
                Invoke("prefab_Destroy", 9f);

            }
            else if (casting_controll._10continu == 1)
            {
                // 한번만
                Timer_i = casting_controll.sixCastTime;
                Invoke("prefab_Destroy", casting_controll.sixCastTime);

            }
        }

        // First tick at time 0 so the full count shows at once.
        InvokeRepeating("SetText", 0, 1f);
    }

    /// <summary>
    /// Shows the current count, then decrements it. For example, with Timer_i = 3 the label reads
    /// 3, 2 and 1 at 0s, 1s and 2s. On the tick that shows 1 the value drops to 0 and the repeat is
    /// cancelled, so 0 itself is never displayed.
    /// </summary>
    public void SetText()
    {
        casting_text.text = string.Format("{0} [{1}]", (text_controll.data[2])[setting_controll.lang_int], Timer_i);

        Timer_i--;
        if(Timer_i <= 0)
        {
            Timer_i = 0;
            CancelInvoke("SetText");
        }
    }
    public void street_casting()
    {

    }
    /// <summary>
    /// Chooses one of seven hair groups with equal 1/7 chance; the group method then picks a
    /// numbered sprite within it.
    /// </summary>
    public void inside_casting()
    {
        int a = Random.Range(0, 7);
        if (a == 0)
        {
            male_head_1();
        }
        else if (a == 1)
        {
            male_head_2();
        }
        else if (a == 2)
        {
            male_head_3();
        }
        else if (a == 3)
        {
            male_head_4();
        }
        else if (a == 4)
        {
            male_head_5();
        }
        else if (a == 5)
        {
            male_head_6();
        }
        else if (a == 6)
        {
            male_head_7();
        }
    }
    /// <summary>
    /// Same draw as inside_casting, but it drives trainee_head_1.
    /// </summary>
    public void inside_casting_1()
    {
        int a = Random.Range(0, 7);
        if (a == 0)
        {
            male_head_1_1();
        }
        else if (a == 1)
        {
            male_head_2_1();
        }
        else if (a == 2)
        {
            male_head_3_1();
        }
        else if (a == 3)
        {
            male_head_4_1();
        }
        else if (a == 4)
        {
            male_head_5_1();
        }
        else if (a == 5)
        {
            male_head_6_1();
        }
        else if (a == 6)
        {
            male_head_7_1();
        }
    }
    /// <summary>
    /// Starts a 1.6 s cycle: this method, then plus_dot_1, 2 and 3 at 0.4 s intervals, then back
    /// here. This method does not touch casting_ing_text, so "..." stays up for 0.8 s while one and
    /// two dots show for 0.4 s each. The chain ends only when the object is destroyed.
    /// </summary>
    public void change_lang_KOR()
    {
        if(casting_controll.casting_N == 3)
        {
            audition_text.text = string.Format("{0}", (text_controll.data[47])[setting_controll.lang_int]);
        }
        if (casting_controll.casting_N == 4)
        {
            audition_text.text = string.Format("{0}", (text_controll.data[48])[setting_controll.lang_int]);
        }
        Invoke("plus_dot_1", 0.4f);
    }
    public void plus_dot_1()
    {
        casting_ing_text.text = string.Format("{0}.", (text_controll.data[366])[setting_controll.lang_int]);
        Invoke("plus_dot_2", 0.4f);
    }
    public void plus_dot_2()
    {
        casting_ing_text.text = string.Format("{0}..", (text_controll.data[366])[setting_controll.lang_int]);
        Invoke("plus_dot_3", 0.4f);
    }
    public void plus_dot_3()
    {
        casting_ing_text.text = string.Format("{0}...", (text_controll.data[366])[setting_controll.lang_int]);
        Invoke("change_lang_KOR", 0.4f);
    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so this group uses sprites 0 to 29. The
    /// other groups use 0–19, 0–9 and 0–5.
    /// </summary>
    public void male_head_1()
    {
        int a = Random.Range(0, 30);
        trainee_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f" + a + "_b");
    }
    public void male_head_2()
    {
        int a = Random.Range(0, 30);
        trainee_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/d" + a + "_b");
    }
    public void male_head_3()
    {
        int a = Random.Range(0, 30);
        trainee_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/c" + a + "_b");
    }
    public void male_head_4()
    {
        int a = Random.Range(0, 20);
        trainee_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/b" + a + "_b");
    }
    public void male_head_5()
    {
        int a = Random.Range(0, 20);
        trainee_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/a" + a + "_b");
    }
    public void male_head_6()
    {
        int a = Random.Range(0, 10);
        trainee_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/s" + a + "_b");
    }
    public void male_head_7()
    {
        int a = Random.Range(0, 6);
        trainee_head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/ss" + a + "_b");
    }

    /// <summary>
    /// Mirror of the seven methods above, drawing from the same sprite paths but writing to
    /// trainee_head_1.
    /// </summary>
    public void male_head_1_1()
    {
        int a = Random.Range(0, 30);
        trainee_head_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f" + a + "_b");
    }
    public void male_head_2_1()
    {
        int a = Random.Range(0, 30);
        trainee_head_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/d" + a + "_b");
    }
    public void male_head_3_1()
    {
        int a = Random.Range(0, 30);
        trainee_head_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/c" + a + "_b");
    }
    public void male_head_4_1()
    {
        int a = Random.Range(0, 20);
        trainee_head_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/b" + a + "_b");
    }
    public void male_head_5_1()
    {
        int a = Random.Range(0, 20);
        trainee_head_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/a" + a + "_b");
    }
    public void male_head_6_1()
    {
        int a = Random.Range(0, 10);
        trainee_head_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/s" + a + "_b");
    }
    public void male_head_7_1()
    {
        int a = Random.Range(0, 6);
        trainee_head_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/ss" + a + "_b");
    }


    


    /// <summary>
    /// Runs once, after the delay set in Start.
    /// </summary>
    public void prefab_Destroy()
    {
        // Clears the effect clip first so no casting sound remains assigned after the screen
        // closes.
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;

        
        // 튜토리얼이라면 튜토리얼용 새로 생성
        if (Tutorial_controll.Tutorial_N == 0)
        {
            
            Main_controll._child2 = Resources.Load("Prefab/TUTORIAL/Tuto_ResultCard_trainee") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("Prefab/TUTORIAL/Tuto_ResultCard_trainee")) as GameObject;
            // SetParent keeps world position by default, so the local position and scale are
            // copied back from the prefab asset afterwards.
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            // Advances the tutorial object's step now that its result card exists.
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }

        // 튜토리얼 중이 아니고
        if (Tutorial_controll.Tutorial_N != 0)
        {

            // Topic 7 fires only while its saved flag is 0 or missing, outside the tutorial, and
            // when the current result's age is 15.
            var a = PlayerPrefs.GetInt("Topic_7", 0);
            if (a == 0)
            {
                if (MainPlayerprefs.BCD_age[gacha_controll.Result_Numbers_i] == 15)
                {
                    NewTopic.NewTopic_N = 7;
                    date_controll.InstantNewTopic();
                }
            }
        }

        // Unlike topic 7, this check runs both inside and outside the tutorial.
        var b = PlayerPrefs.GetInt("Topic_25", 0);
        if (b == 0)
        {
            // 같은 사람이 3명 이상
            if (gacha_controll.HowManySame >= 3)
            {
                NewTopic.NewTopic_N = 25;
                date_controll.InstantNewTopic();

            }
        }

        // Destroying the object also cancels its pending Invoke and InvokeRepeating calls, which
        // stops the head, dot and countdown loops.
        Destroy(this.gameObject);
    }



}
