/*
 * Handles a tap on an empty member slot. After a click sound, nothing happens while
 * Tutorial_controll.Tutorial_N is 0. Otherwise ProducingNow is reloaded; if a production or
 * concert check is active, a notification with notifi_N 21 opens, and if not, trainee selection
 * opens.
 */
using UnityEngine;

public class Idol_Member_empty : MonoBehaviour {

    // Use this for initialization
    void Start() {

    }
    public void BtnClick() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if(Tutorial_controll.Tutorial_N != 0) {
            Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
            if(Producing_controll.ProducingNow > 0 | concert_notifi.concert_chcek_int > 0) {
                notification_controll.notifi_N = 21;
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                // SetParent keeps the world position by default, so the prefab's local position
                // and scale are copied back after parenting to Main_panel.
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            } else {
                Main_controll.open_trainee_select();
            }
        }
    }
}
