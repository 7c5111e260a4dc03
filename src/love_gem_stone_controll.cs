/*
 * Governs a short-lived concert pickup, either a love gem or an EXP bubble told apart by object
 * name. Start chooses what happens after two seconds. With the auto buff active and auto mode off,
 * the pickup collects itself. In every other case it just disappears. Collecting plays a sound and
 * sets the saved emotion flag. It then spawns the matching animation under "con_1" and raises the
 * concert gem or EXP count before refreshing the concert panel.
 */
using UnityEngine;

public class love_gem_stone_controll : MonoBehaviour
{

    public GameObject click_text;


    // Use this for initialization
    void Start()
    {
        // Loaded before the hint is shown or hidden below.
        love_controll.emotion_int = PlayerPrefs.GetInt("emotion_int");
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");

        auto_controll.auto_on_off = PlayerPrefs.GetInt("auto_on_off");
        if (shop_controll.BUFF_AUTO == 1)   // 오토버프 있을 때
        {
            if (auto_controll.auto_on_off == 1)    // 오토버블가 켜져있을 때
            {
                // Invoke calls methods by name, so "_destroy" and "btn_love" must keep those exact
                // names.
                Invoke("_destroy", 2f);
            }
            else    // 오토버블가 꺼져있을 때
            {
                Invoke("btn_love", 2f);
            }
        }
        else if (shop_controll.BUFF_AUTO != 1)  // 해당버프 없을 때
        {
            Invoke("_destroy", 2f);
        }

        // The tap hint shows only while the saved emotion flag is 0 or below. btn_love sets it to
        // 1, so later pickups hide the hint.
        if (love_controll.emotion_int > 0)
        {
            click_text.SetActive(false);
        }
        else
        {
            click_text.SetActive(true);
        }


        
    }

    public void btn_love()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();

        int ran = Random.Range(1, 10);
        PlayerPrefs.SetInt("emotion_int", 1);

        // The branch depends on the clone's name. Any other name gets only the sound and flag
        // before being destroyed.
        if (gameObject.name == "love_gem_stone(Clone)")
        {          
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/lovegem_ani");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/lovegem_ani"));
            Main_controll._child.transform.SetParent(GameObject.Find("con_1").transform);
            Main_controll._child.transform.localPosition = new Vector3(74f, 60f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            concert_controll.concert_love_gem += 1;
            GameObject.Find("CONCERT(Clone)").GetComponent<concert_controll>().concert_panel_2_data_2();
        }
        else if (gameObject.name == "EXP_talk(Clone)")
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/exp_ani");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/exp_ani"));
            Main_controll._child.transform.SetParent(GameObject.Find("con_1").transform);
            Main_controll._child.transform.localPosition = new Vector3(-348f, 60f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            concert_controll.concert_exp += 1;
            GameObject.Find("CONCERT(Clone)").GetComponent<concert_controll>().concert_panel_2_data_2();

        }

        // The shared gem animation is removed after one second, while this pickup is destroyed at
        // once.
        Destroy(GameObject.Find("gem_ani(Clone)"), 1f);
        _destroy();

    }

    public void _destroy()
    {
        Destroy(this.gameObject);
    }
}
