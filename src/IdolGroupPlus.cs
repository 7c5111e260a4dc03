/*
 * Raises the group limit. BuyOrNowGroupPlus opens a purchase prompt priced from the current limit,
 * but only after the tutorial and when no concert sale panel, production or concert is active.
 * PlusGroup_Btn raises Group_N_limit by one, saves it and rebuilds the group thumbnails.
 */
using UnityEngine;


public class IdolGroupPlus : MonoBehaviour {

    /// <summary>
    /// Cached in Start, so PlusGroup_Btn needs Start to have run first.
    /// </summary>
    manage_company _manage_company;
    /// <summary>
    /// The spawned prompt. BuyOrNot_r holds the prefab asset whose position and scale the prompt
    /// copies after SetParent.
    /// </summary>
    GameObject BuyOrNot;
    GameObject BuyOrNot_r;
    void Start()
    {
        _manage_company = GameObject.Find("MANAGE(Clone)").GetComponent<manage_company>();
    }

    public void PlusGroup_Btn()
    {
        //btn effect sound
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        manage_company.Group_N_limit++;
        PlayerPrefs.SetInt("Group_N_limit", manage_company.Group_N_limit);
        // Reading the saved value back keeps the static equal to what is stored.
        manage_company.Group_N_limit = PlayerPrefs.GetInt("Group_N_limit");

        // Group prefabs are removed and the thumbnails set again once the limit has changed.
        _manage_company.DeleteGroupPrefabs();
        _manage_company.SetGroupsThumnails();
    }

    public void BuyOrNowGroupPlus()
    {
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // When Tutorial_N is 0 the click sound still plays, but nothing else happens.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            // 튜토리얼 끝난 후에만 실행한다.
            if (GameObject.Find("Concert_sell(Clone)"))
            {
                notification_controll.notifi_N = 21;
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            else
            {
                if (Producing_controll.ProducingNow > 0 | concert_notifi.concert_chcek_int > 0)
                {
                    notification_controll.notifi_N = 21;
                    Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                    Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                    Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                }
                else
                {
                    BuyOrNot_controll.BuyOrNot_N = 2;
                    BuyOrNot_controll.MonOrGem_i = 1;
                    // The price grows with the current limit, so a limit of 4 asks 1200.
                    BuyOrNot_controll.Amount_alone = manage_company.Group_N_limit * 300;
                    BuyOrNot_r = (GameObject)Resources.Load("Prefab/BUYORNOT");
                    BuyOrNot = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
                    BuyOrNot.transform.SetParent(GameObject.Find("Main_panel").transform);
                    BuyOrNot.transform.localPosition = BuyOrNot_r.transform.localPosition;
                    BuyOrNot.transform.localScale = BuyOrNot_r.transform.localScale;
                }
            }
        }
    }

}
