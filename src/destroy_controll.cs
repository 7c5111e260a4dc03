/*
 * When spawned, adds love_controll.love_check times a random multiplier to
 * viewer_controll.viewer_N. The multiplier band is picked by schedule_controll.test_tatal_rank. It
 * shows the added amount as "+n" with thousand separators and destroys itself after 3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class destroy_controll : MonoBehaviour
{
    public Text plus_text;
    public int rank_int;

    void Start()
    {
        // The bands are contiguous and only one matches. A negative rank adds nothing and leaves
        // the text as it is.
        if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500)
        {
            // The integer Random.Range excludes its upper bound, so this gives 1 to 9. Example:
            // rank 750 uses the next band; with love_check 20 and a roll of 30, viewer_N grows by
            // 600 and "+600" is shown.
            int random_int = Random.Range(1, 10);
            viewer_controll.viewer_N = viewer_controll.viewer_N + (love_controll.love_check * random_int);
            plus_text.text = string.Format("+{0:n0}", (love_controll.love_check * random_int));
        }

        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            int random_int = Random.Range(10, 50);
            viewer_controll.viewer_N = viewer_controll.viewer_N + (love_controll.love_check * random_int);
            plus_text.text = string.Format("+{0:n0}", (love_controll.love_check * random_int));
        }

        if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
        {
            int random_int = Random.Range(50, 100);
            viewer_controll.viewer_N = viewer_controll.viewer_N + (love_controll.love_check * random_int);
            plus_text.text = string.Format("+{0:n0}", (love_controll.love_check * random_int));
        }

        if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
        {
            int random_int = Random.Range(100, 200);
            viewer_controll.viewer_N = viewer_controll.viewer_N + (love_controll.love_check * random_int);
            plus_text.text = string.Format("+{0:n0}", (love_controll.love_check * random_int));
        }

        if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            int random_int = Random.Range(200, 500);
            viewer_controll.viewer_N = viewer_controll.viewer_N + (love_controll.love_check * random_int);
            plus_text.text = string.Format("+{0:n0}", (love_controll.love_check * random_int));
        }

        // This band has no upper limit, so any rank of 10,000,000 or more uses multipliers from
        // 500 to 999.
        if (10000000 <= schedule_controll.test_tatal_rank)
        {
            int random_int = Random.Range(500, 1000);
            viewer_controll.viewer_N = viewer_controll.viewer_N + (love_controll.love_check * random_int);
            plus_text.text = string.Format("+{0:n0}", (love_controll.love_check * random_int));
        }

        // The 3 second delay keeps the amount on screen before the object is removed.
        Destroy(gameObject, 3.0f);
    }
}
