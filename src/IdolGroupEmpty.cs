/*
 * Handles the empty group card's button. It refuses with notification 21 while ProducingNow or the
 * concert check counter is above zero. Otherwise it plays the click sound and opens the group
 * creation screen with NewGroup_N set to the current group count.
 */
using UnityEngine;

public class IdolGroupEmpty : MonoBehaviour
{

    public void MakeGroup_Btn()
    {
        // ProducingNow is used as it stands, without reloading from PlayerPrefs.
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
            //btn effect sound
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
            MakeGroup.NewGroup_N = manage_company.NumOfGroups;
            Main_controll.open_MakeGroup();
        }
    }
}
