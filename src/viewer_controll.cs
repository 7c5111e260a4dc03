/*
 * Runs a live viewer counter. Start zeroes the static viewer_N, raises the pre_w_app.viewer_N flag
 * and starts a repeating timer. Its viewer_1 callback adds a random amount each tick, scaled by
 * the rank band of schedule_controll.test_tatal_rank and by love_controll.love_check. The timer
 * cancels itself on the first tick after the flag is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class viewer_controll : MonoBehaviour
{
    public Text viewer_text;
    public Text viewer_N_text;
    /// <summary>
    /// Static, so the count is shared by every instance and readable from other classes; Start
    /// resets it to 0.
    /// </summary>
    public static long viewer_N;

    private void Start()
    {
        viewer_N = 0;
        // The flag is raised before repeat, so the first tick keeps counting.
        pre_w_app.viewer_N = true;

        repeat();

        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();
    }


    public void change_lang()
    {
        // The label takes entry 334 of the text table for the current lang_int, which is loaded
        // just before.
        viewer_text.text = string.Format("{0}", text_controll.data[334][setting_controll.lang_int]);
    }

    public void repeat()
    {
        // The first tick comes after 1 second, then every 0.5 seconds.
        InvokeRepeating("viewer_1", 1f, 0.5f);
    }

    public void viewer_1()
    {
        if (!pre_w_app.viewer_N)
        {
            CancelInvoke("viewer_1");
        }
        else
        {
            // Ranks fall into six non-overlapping bands; a negative rank matches none, and the
            // count stays the same. Each tick adds value × (1 + love_check). For example, rank 600
            // draws value from 10–49; with value 20 and love_check 2, the count grows by 60.
            if (schedule_controll.test_tatal_rank >= 0 && schedule_controll.test_tatal_rank < 500)
            {
                int value = Random.Range(1, 10);
                viewer_N = viewer_N + value + love_controll.love_check * value;
                // The "n0" format shows the count with group separators and no decimals.
                viewer_N_text.text = string.Format("{0:n0}", viewer_N);
            }

            if (schedule_controll.test_tatal_rank >= 500 && schedule_controll.test_tatal_rank < 10000)
            {
                int value = Random.Range(10, 50);
                viewer_N = viewer_N + value + love_controll.love_check * value;
                viewer_N_text.text = string.Format("{0:n0}", viewer_N);
            }

            if (schedule_controll.test_tatal_rank >= 10000 && schedule_controll.test_tatal_rank < 100000)
            {
                int value = Random.Range(50, 100);
                viewer_N = viewer_N + value + love_controll.love_check * value;
                viewer_N_text.text = string.Format("{0:n0}", viewer_N);
            }

            if (schedule_controll.test_tatal_rank >= 100000 && schedule_controll.test_tatal_rank < 1000000)
            {
                int value = Random.Range(100, 200);
                viewer_N = viewer_N + value + love_controll.love_check * value;
                viewer_N_text.text = string.Format("{0:n0}", viewer_N);
            }

            if (schedule_controll.test_tatal_rank >= 1000000 && schedule_controll.test_tatal_rank < 10000000)
            {
                int value = Random.Range(200, 500);
                viewer_N = viewer_N + value + love_controll.love_check * value;
                viewer_N_text.text = string.Format("{0:n0}", viewer_N);
            }

            if (schedule_controll.test_tatal_rank >= 10000000)
            {
                int value = Random.Range(500, 1000);
                viewer_N = viewer_N + value + love_controll.love_check * value;
                viewer_N_text.text = string.Format("{0:n0}", viewer_N);
            }
        }
    }
}
