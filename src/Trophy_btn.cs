/*
 * Opens the trophy window from a button, except when Tutorial_N is 0. It plays the button sound,
 * calls Event_controller.NoEventTrue, and instantiates the Trophy_window prefab under Main_panel
 * with the prefab's own local position and scale. Trophy_controll.ExitBtn makes the matching
 * NoEventFalse call.
 */
using UnityEngine;

public class Trophy_btn : MonoBehaviour
{
    public void TrophyBtn()
    {
        if (Tutorial_controll.Tutorial_N == 0)
        {

        }
        else
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

            Event_controller.NoEventTrue();          

            GameObject instantPrefab;
            GameObject sourcePrefab;
            sourcePrefab = (GameObject)Resources.Load("Prefab/Trophy_window");

            instantPrefab = (GameObject)Resources.Load("Prefab/Trophy_window", typeof(GameObject));
            instantPrefab = (GameObject)Instantiate(instantPrefab);

            GameObject Main_panel = GameObject.Find("Main_panel");
            instantPrefab.transform.SetParent(Main_panel.transform);
            instantPrefab.transform.localPosition = sourcePrefab.transform.localPosition;
            instantPrefab.transform.localScale = sourcePrefab.transform.localScale;
        }
    }
}
