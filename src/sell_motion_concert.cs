/*
 * Drives one walking buyer figure in the concert sales scene. Start dresses the figure in a random
 * outfit from the group's saved gender, sometimes adds a fire effect, and starts a repeating _move
 * check every 0.1 s. FixedUpdate slides the figure right while the static motion_set_concert flag
 * is set. Once _move sees the figure past its sales point, it may play the sale animation and add
 * to the shared static concert_sell_profit through get_pre_order, then schedules the object's own
 * destruction.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class sell_motion_concert : MonoBehaviour
{

    /// <summary>
    /// Read from PlayerPrefs in Start; only "m" and "f" pick an outfit, and any other value leaves
    /// the inspector sprites in place.
    /// </summary>
    [SerializeField] public string gender;
    [SerializeField] public GameObject head_img;
    [SerializeField] public GameObject clo_img;
    [SerializeField] public GameObject leg_1_img;
    [SerializeField] public GameObject leg_2_img;
    [SerializeField] public GameObject arm_1_img;
    [SerializeField] public GameObject arm_2_img;
    [SerializeField] public Text sell_num;
    [SerializeField] public GameObject fire;
    /// <summary>
    /// Suffix of the light stick sprite path, read per group in Start; empty means no stick was
    /// saved.
    /// </summary>
    public string LightStick_ID;
    /// <summary>
    /// Static, so it is shared by every instance: each Start sets it true, and while it stays true
    /// FixedUpdate moves every figure.
    /// </summary>
    public static bool motion_set_concert;
    [SerializeField] public GameObject stick_concert;
    // Start is called before the first frame update
    void Start()
    {
        motion_set_concert = true;
        // The key is tied to the current group number, so each group keeps its own stick choice.
        LightStick_ID = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N);
        if(LightStick_ID == string.Empty)
        {
            stick_concert.SetActive(false);
        }
        else
        {
            stick_concert.GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" +LightStick_ID);
        }
        // Runs on both branches, so the stick always starts hidden; only a sale in _move shows it.
        stick_concert.SetActive(false);
        // Random.Range with ints excludes the upper bound, so this gives 0 to 29 and fire appears
        // one time in 30.
        int fire_rand = UnityEngine.Random.Range(0, 30);
        if(fire_rand == 0)
        {
            fire.SetActive(true);
            // The prefab is kept in _child2 so the new copy can take the prefab's scale after
            // being reparented.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/sell_fire");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/sell_fire"));
            Main_controll._child.transform.SetParent(this.gameObject.transform);
            // Sets the copy's offset from this figure to 258 units up.
            Main_controll._child.transform.localPosition = new Vector3(0f, 258f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            fire.SetActive(false);
        }

        // Starts the sale check that polls every 0.1 s; _move cancels it itself after the figure
        // reaches the sales point.
        InvokeRepeating("_move" , 0.1f, 0.1f);
        gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        if(gender == "m")
        {
            // Gives 0 to 2, so male groups pick one of the 137, 138 or 139 sprite sets.
            int head_rand = UnityEngine.Random.Range(0, 3);
            if (head_rand == 0)
            {
                // Each set uses suffix _1 for the head, _4 for the clothes and _6 for both legs;
                // the arm images are not changed here.
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
            }
            if (head_rand == 1)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
            }
            if (head_rand == 2)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
            }
        }
        if (gender == "f")
        {
            // Gives 0 to 4, so female groups pick from the 136 to 140 sets, one more at each end
            // than the male list.
            int head_rand = UnityEngine.Random.Range(0, 5);
            if (head_rand == 0)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_6");
            }
            if (head_rand == 1)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
            }
            if (head_rand == 2)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
            }
            if (head_rand == 3)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
            }
            if (head_rand == 4)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_6");
            }
        }
    }

    void FixedUpdate()
    {
        // Stops for every figure at once when any code clears the static flag.
        if(motion_set_concert)
        {
            if(Tutorial_controll.Tutorial_N == 0)
            {

                // Time.deltaTime inside FixedUpdate is the fixed step, so the figure moves 1 world
                // unit per second in tutorial state 0 and 0.5 otherwise.
                this.gameObject.transform.position += new Vector3(1f * Time.deltaTime, 0, 0);
            }
            else
            {
                this.gameObject.transform.position += new Vector3(0.5f * Time.deltaTime, 0, 0);
            }
        }
    }

    public void _move()
    {
        // An int Range of (0, 1) returns 0 every time, so the check below depends only on the
        // position.
        int rand_sell = UnityEngine.Random.Range(0, 1);
        // Compares local x, while FixedUpdate moves the world position; the figure is treated as
        // at the sales point once local x reaches 2566.
        if (this.gameObject.transform.localPosition.x >= 2566 && rand_sell == 0)
        {
            // Gives 0 or 1, so half of the figures that arrive make a sale and the rest walk on
            // with no sound or profit.
            int sell_man_rand = UnityEngine.Random.Range(0, 2);
            if (sell_man_rand == 0)
            {
                // The cash sound plays only when cBG sits at exactly one of these four local
                // positions; any other offset gives a silent sale.
                if (GameObject.Find("cBG").GetComponent<Transform>().localPosition == new Vector3(0f, 429f, 0f) || GameObject.Find("cBG").GetComponent<Transform>().localPosition == new Vector3(0f, 257f, 0f) || GameObject.Find("cBG").GetComponent<Transform>().localPosition == new Vector3(0f, 529f, 0f) || GameObject.Find("cBG").GetComponent<Transform>().localPosition == new Vector3(0f, 697.16f, 0f))
                {
                    GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
                }
                GetComponent<Animator>().Play("concert_sell_motion_2");
                stick_concert.SetActive(true);
                if(fire.activeSelf)
                {
                    GameObject.Find("fire_sell").GetComponent<Animator>().Play("fire_2");
                }
                // Profit is added here, once per selling figure, because _move is cancelled in the
                // same pass.
                get_pre_order();
            }
            // Both outcomes stop the polling and destroy the figure 7 s later, so a figure is
            // checked for a sale only once.
            CancelInvoke("_move");
            Invoke("_destroy", 7f);
        }
        else
        {
            // Keeps the stick hidden on each check until the figure reaches the sales point.
            stick_concert.SetActive(false);
        }
    }

    public void _destroy()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Plays the same sale animation as _move without showing the stick, adding profit or
    /// scheduling destruction.
    /// </summary>
    public void sell_man_motion()
    {
        this.GetComponent<Animator>().Play("concert_sell_motion_2");
    }

    /// <summary>
    /// Static running total shared by all figures; nothing in this class resets it.
    /// </summary>
    public static long concert_sell_profit;
    public void get_pre_order()
    {
        // A figure with the fire effect pays ten times the tier amount.
        long fire_rate = 1;
        if (fire.activeSelf)
        {
            fire_rate = 10;
        }
        // The bands do not overlap, so a non-negative rank adds exactly one amount; for example
        // rank 750 with fire adds 90000 × 10 = 900000, while a negative rank adds nothing.
        if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500)
        {
            concert_sell_profit += (45000 * fire_rate);

        }
        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            concert_sell_profit += (90000 * fire_rate);
        }
        if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
        {
            concert_sell_profit += (180000 * fire_rate);
        }
        if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
        {
            concert_sell_profit += (360000 * fire_rate);
        }
        if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            concert_sell_profit += (720000 * fire_rate);
        }
        if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
        {
            concert_sell_profit += (1080000 * fire_rate);
        }
        // Rank 100000000 and above shares the top amount, with no upper bound.
        if (100000000 <= schedule_controll.test_tatal_rank)
        {
            concert_sell_profit += (1460000 * fire_rate);
        }
        // Refreshes the shown money through the scene's Concert_sell(Clone) object, found by that
        // exact name at each sale.
        GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().money_text();
    }
}
