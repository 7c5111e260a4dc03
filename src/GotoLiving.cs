/*
 * Runs a countdown for one spawned UI item. Start picks an animation state from
 * office_controll.Office_N and schedules SetTime once a second. Each tick lowers the time and
 * writes it to Time_t. While the item sits on a stop point for the current office, the tick
 * freezes its animator and the drone's animator, and it also keeps the item first among its
 * siblings. At 00:00 Destroy_ plays the finish state and removes the object. Btn plays a sound
 * and, past the tutorial, opens a notification panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GotoLiving : MonoBehaviour
{
    public Text Time_t;
    /// <summary>
    /// Suffix of the animation state names. Start sets it to 1 and nothing here changes it, so
    /// states are named like "GotoLiving_2_1" when Office_N is 2.
    /// </summary>
    private int a;
    private int min;
    private int sec;
    /// <summary>
    /// Btn sets it to 1 just before it creates the notification prefab. It is static, so every
    /// instance shares it and other classes can read it without a reference.
    /// </summary>
    public static int gift_int;

    private void Start()
    {
        // Starting at 2 minutes and 60 seconds, the first tick shows 02:59. The count reaches
        // 00:00 on the tick 179 seconds later, and that is when Destroy_ runs.
        min   = 2;
        sec   = 60;
        a     = 1;
        
        GetComponent<Animator>().Play("GotoLiving_" + office_controll.Office_N + "_" + a);
        // A zero delay runs the first tick at once, so the label is filled right after Start.
        InvokeRepeating("SetTime", 0f, 1f);
    }

    public void SetTime()
    {
        sec--;

        // A minute boundary is shown as N:00 first; for example 1:00 then ticks to 0:59.
        if (min > 0 && sec < 0)
        {
            min--;
            sec = 59;
        }

        // Time Output Format
        if (sec < 10)
        {
            // Both numbers get a hand-written leading zero, so min is assumed to stay below 10.
            // For example, 1 minute and 0 seconds shows 01:00.
            Time_t.text = string.Format("0{0}:0{1}", min, sec);
        }
        if (sec >= 10)
        {
            if (sec == 60 )
            {
                if (min > 0)
                {
                    Time_t.text = string.Format("0{0}:{1}", min, "00");
                }
                if (min == 0)
                {
                    Time_t.text = string.Format("0{0}:{1}", min, "60");
                }
            }
            else
            {
                // Seconds from 10 to 59 get no padding, so min 1 and sec 42 shows 01:42.
                Time_t.text = string.Format("0{0}:{1}", min, sec);
            }
        }

        //오브젝트 멈추기
        if (GameObject.Find("GotoLiving(Clone)") != false)
        {
            // This block runs only while an object with the clone name is found. Each check pairs
            // an office number with a fixed local position. Once the playing animation moves this
            // object onto one of those points, both animators stop so it stays there, and the
            // drone shows another sprite. Unity's Vector3 equality accepts only tiny differences,
            // so the animation has to land on the point. Office values 4 and above share the last
            // two points.
            if (office_controll.Office_N == 0 && (gameObject.transform.localPosition == new Vector3(-222f, -975f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
            if (office_controll.Office_N == 1 && (gameObject.transform.localPosition == new Vector3(-1082f, -737f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
            if (office_controll.Office_N == 1 && (gameObject.transform.localPosition == new Vector3(273f, -1272f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
            if (office_controll.Office_N == 2 && (gameObject.transform.localPosition == new Vector3(731f, -1189f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
            if (office_controll.Office_N == 2 && (gameObject.transform.localPosition == new Vector3(-914f, -1152f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
            if (office_controll.Office_N == 3 && (gameObject.transform.localPosition == new Vector3(-175f, -1227f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
            if (office_controll.Office_N == 3 && (gameObject.transform.localPosition == new Vector3(611f, -1105f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
            if (office_controll.Office_N >= 4 && (gameObject.transform.localPosition == new Vector3(-196f, -1144f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
            if (office_controll.Office_N >= 4 && (gameObject.transform.localPosition == new Vector3(-237f, -811f, 0)))
            {
                GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Animator>().enabled = false;
                GameObject.Find("drone").GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_162_2");
            }
        }

        // Last Object Index Maneger
        transform.SetAsFirstSibling();

        // if int sec == 0 Destroy_()
        if (GameObject.Find("drone") != false && min == 0 && sec <= 0)
        {
            // Reached on the tick that shows 00:00, and only while an object named drone exists.
            Destroy_();
        }
    }

    public void Destroy_()
    {
        // Disabling the button and hiding the timer stops the finished item from being clicked
        // during its exit animation.
        GetComponent<Button>().interactable = false;
        Time_t.gameObject.SetActive(false);

        // Plays the finish state that matches the start state, for example
        // "GotoLiving_2_1_Finish". Both animators are turned back on because the stop-point check
        // may have disabled them.
        GetComponent<Animator>().Play("GotoLiving_" + office_controll.Office_N + "_" + a + "_Finish");
        GameObject.Find("drone").GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().enabled = true;
        
        // The 7-second delay gives the finish animation time to play before the object is removed.
        Destroy(gameObject, 7f);
    }

    public void Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cat();

        // When Tutorial_N is 0, only the sound plays and no panel is created.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            gift_int = 1;
            // _child2 holds the prefab asset so its stored local position and scale can be copied
            // below.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            // SetParent with one argument keeps the world transform, which changes the local
            // values under Main_panel. Copying the prefab's values places the panel as it was
            // authored.
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
    }
}
