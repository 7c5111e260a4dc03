/*
 * Builds the trophy list window from PlayerPrefs. Start reads the language and the trophy count
 * and sets the labels. It then either loads every TrophyInfo record into the static Trophy_Array
 * and spawns one Trophy row per record, or shows the empty-list message. Each Trophy row reads
 * Trophy_Array by the index in its name, and deleting a row calls Start again to rebuild the list.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy_controll : MonoBehaviour
{
    public static int NumofTrophy;

    public GameObject Parent;

    public Text NumofTrophy_t;
    public Text trophy_text;
    public Text NotYetTrophy;

    public GameObject Trophy_scroll;

    GameObject Trophy_;

    GameObject Trophy_r;

    float Trophy_Py;

    public static string[] Trophy_Array;

    public void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();

        Main_controll.GameOBJ_name = "Trophy_window(Clone)";

        NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);

        trophy_text.text = string.Format("{0}", (string)text_controll.data[145][setting_controll.lang_int]);
        NumofTrophy_t.text = string.Format("{0:n0}", NumofTrophy);

        Trophy_Py = -167;

        if (NumofTrophy > 0)
        {
            TrophyArray();
            InstantTrophys();

            NotYetTrophy.gameObject.SetActive(false);
        }
        else
        {
            NotYetTrophy.text = string.Format("{0}", (string)text_controll.data[807][setting_controll.lang_int]);

            NotYetTrophy.gameObject.SetActive(true);
        }
    }

    void InstantTrophys()
    {
        // Content height is 382 per row, while rows sit 294 apart starting from y = -167; row 2
        // lands at -167 - 588 = -755. Each row is named "Trophy/i" so Trophy.SetTitle can find its
        // record.
        Trophy_scroll.GetComponent<RectTransform>().sizeDelta = new Vector2(1728.7f, NumofTrophy * 382);

        for (int i = 0; i < NumofTrophy; i++)
        {
            Trophy_r = (GameObject)Resources.Load("Prefab/Trophy");
            Trophy_ = (GameObject)Resources.Load("Prefab/Trophy", typeof(GameObject));

            Trophy_ = (GameObject)Instantiate(Trophy_);
            Trophy_.name = "Trophy/" + i;
            Trophy_.transform.SetParent(Parent.transform);
            Trophy_.transform.localScale = Trophy_r.transform.localScale;

            Trophy_.transform.localPosition = new Vector3(0, Trophy_Py - 294 * i, 0);
        }
    }
    
    /// <summary>
    /// Reads the static NumofTrophy, so Start must set that value first.
    /// </summary>
    public static void TrophyArray()
    {
        Trophy_Array = new string[NumofTrophy];

        for(int i = 0; i < NumofTrophy; i++)
        {
            Trophy_Array[i] = PlayerPrefs.GetString("TrophyInfo" + i);
        }
    }

    /// <summary>
    /// Refreshes the office trophy display before closing the window.
    /// </summary>
    public void ExitBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        Main_controll.OFFICE_OBj.GetComponent<office_controll>().deleteMiniTrophy();
        Main_controll.OFFICE_OBj.GetComponent<office_controll>().SetTrophy();

        Event_controller.NoEventFalse();

        Destroy(gameObject);
    }
}
