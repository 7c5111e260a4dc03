/*
 * Drives one walking figure across the sales screen. Start dresses it with a random sprite set
 * based on the current group's saved gender, then schedules a repeating _move check every 2
 * seconds and one delayed sell_talk roll. While the shared motion_set flag is on, FixedUpdate
 * slides the figure along x at a speed set by the tutorial step or by speed buffs. When _move
 * finds it at or beyond local x 2244, it records the worn sprite set in sell_motion_int, destroys
 * the figure and spawns a sell_motion object through fan_drop.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class sell_motion_controll_2 : MonoBehaviour
{

    /// <summary>
    /// Loaded in Start from PlayerPrefs. Only "m" and "f" pick sprites; any other value leaves the
    /// images as they were set in the scene or prefab.
    /// </summary>
    public string gender;

    public GameObject head_img;
    public GameObject clo_img;
    public GameObject leg_1_img;
    public GameObject leg_2_img;
    public GameObject arm_1_img;
    public GameObject arm_2_img;

    /// <summary>
    /// Shared by every walker. The walker that exits sets it to 1–5 from its head sprite (icon_136
    /// to icon_140) just before fan_drop runs, so a later exit overwrites it.
    /// </summary>
    public static int sell_motion_int;

    /// <summary>
    /// Static switch for all walkers at once. Each Start sets it true again, and while it is false
    /// FixedUpdate moves none of them.
    /// </summary>
    public static bool motion_set;

    // Start is called before the first frame update
    void Start()
    {
        motion_set = true;

        // The first check comes after 2 seconds, then one every 2 seconds until the exit branch
        // cancels it.
        InvokeRepeating("_move", 2, 2);
        gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);

        if (gender == "m")
        {
            // Integer Random.Range excludes the max, so the roll is 0–2 and male walkers only ever
            // use sets 137–139.
            int sell_image = Random.Range(0, 3);

            if (sell_image == 0)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
            }

            if (sell_image == 1)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");

            }

            if (sell_image == 2)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
            }
        }

        if (gender == "f")
        {
            // The roll 0–4 covers sets 136–140, so only female walkers can wear set 136 or 140.
            int sell_image_f = Random.Range(0, 5);

            if (sell_image_f == 0)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_6");
            }
            if (sell_image_f == 1)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
            }

            if (sell_image_f == 2)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");

            }

            if (sell_image_f == 3)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
            }

            if (sell_image_f == 4)
            {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_1");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_4");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_6");
            }
        }

        // This is the integer overload, so the delay is a whole 1, 2, 3 or 4 seconds and never a
        // fraction.
        float invoke_t = Random.Range(1, 5);
        Invoke("sell_talk", invoke_t);
    }

    public void sell_talk()
    {
        // Each walker rolls once, so a 0 out of 0–4 gives a 1-in-5 chance of a speech bubble.
        int sell_count = Random.Range(0, 5);
        if (sell_count == 0)
        {
            // _child2 keeps the prefab asset only so its scale can be copied, and _child is the
            // live copy. Both are static slots that the next spawn overwrites.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/sell_talk");
            Main_controll._child = Instantiate(Resources.Load("Prefab/sell_talk")) as GameObject;
            // The bubble is parented to the walker, so at local (5, 257) it travels with the
            // walker and is removed if the walker is destroyed first.
            Main_controll._child.transform.SetParent(gameObject.transform);
            Main_controll._child.transform.localPosition = new Vector3(5, 257, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        }
    }
    void FixedUpdate()
    {
        if (motion_set)
        {
            // During tutorial 0, steps below 77 keep the walker still, steps 77–79 use speed 1 and
            // later steps use 0.5.
            if (Tutorial_controll.Tutorial_N == 0)
            {
                if (TUTORIAL.Tuto_Step_N == 77 | TUTORIAL.Tuto_Step_N == 78 | TUTORIAL.Tuto_Step_N == 79)
                {
                    // Inside FixedUpdate, Time.deltaTime is the fixed step, so this moves 1 unit
                    // per second along negative world x, e.g. 0.02 per tick at a 0.02 s step.
                    this.gameObject.transform.position += new Vector3(-1 * Time.deltaTime, 0, 0);
                }

                if (TUTORIAL.Tuto_Step_N > 79)
                {
                    this.gameObject.transform.position += new Vector3(-0.5f * Time.deltaTime, 0, 0);
                }
            }
            else
            {
                // If either buff flag equals 1, the speed doubles from 0.5 to 1 unit per second.
                if (shop_controll.BUFF_SPEED == 1 | album_sell_controll.ads_speed == 1)
                {
                    this.gameObject.transform.position += new Vector3(-1 * Time.deltaTime, 0, 0);
                }
                else
                {
                    this.gameObject.transform.position += new Vector3(-0.5f * Time.deltaTime, 0, 0);
                }
            }
        }
        else
        {

        }
    }

    public void _move()
    {
        // This tests local x while FixedUpdate changes world position, so the parent's transform
        // decides when 2244 is reached.
        if (this.gameObject.transform.localPosition.x >= 2244f)
        {
            // Destroys this walker's own object, never another walker's.
            Destroy(this.gameObject);
            // Destroy takes effect at the end of the frame, so this cancel and the rest of the
            // block still run in this call.
            CancelInvoke("_move");

            // Each test loads the named asset and compares it with the current head sprite. If
            // none matches, sell_motion_int keeps the previous walker's value.
            if (head_img.GetComponent<Image>().sprite == Resources.Load<Sprite>("icon_136_1"))
            {
                sell_motion_int = 1;
            }
            if (head_img.GetComponent<Image>().sprite == Resources.Load<Sprite>("icon_137_1"))
            {
                sell_motion_int = 2;
            }
    
            if (head_img.GetComponent<Image>().sprite == Resources.Load<Sprite>("icon_138_1"))
            {
                sell_motion_int = 3;
            }
            if (head_img.GetComponent<Image>().sprite == Resources.Load<Sprite>("icon_139_1"))
            {
                sell_motion_int = 4;
            }
            if (head_img.GetComponent<Image>().sprite == Resources.Load<Sprite>("icon_140_1"))
            {
                sell_motion_int = 5;
            }

            fan_drop();
        }
    }

    public void fan_drop()
    {
        // The new object goes under the scene object named Up_fan_f at local (-1574, 553) with the
        // prefab's own scale. If Up_fan_f is not active, Find returns null and SetParent throws.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/sell_motion");
        Main_controll._child = Instantiate(Resources.Load("Prefab/sell_motion")) as GameObject;
        Main_controll._child.transform.SetParent(GameObject.Find("Up_fan_f").transform);
        Main_controll._child.transform.localPosition = new Vector3(-1574, 553, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
}
