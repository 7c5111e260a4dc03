/*
 * Shows one saved trophy as a list row and handles deleting it. The row's GameObject name ends in
 * "/index"; SetTitle uses that index into Trophy_controll.Trophy_Array, splits the stored record
 * on '/', and fills the icon, title and info texts from localized text_controll.data entries.
 * Deleting either opens a confirmation prefab or, when the player chose to skip it, removes the
 * record from PlayerPrefs right away. It then compacts the remaining records and has the open
 * Trophy_controll window rebuild its rows.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy : MonoBehaviour
{
    public Image Icon;
    public Text Title_t;
    public Text Info_t;

    int Icon_N;

    int TrophyType_N;

    string Title_Type;
    string SportName;
    string Raking;
    string Medal;

    string year;
    string month;
    string GroupName;
    string MemberName;
    
    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        SetTitle();
    }

    public void SetTitle()
    {
        // Trophy_controll names rows "Trophy/i", so word[1] is the row index.
        string[] word = gameObject.name.Split('/');

        // Record fields are: [0] kind, [1] sub-type, [2] rank for kind 0 or the light-stick sprite
        // name for kind 1, [3] year, [4] month, [5] group name, [6] member ID (kind 0 only).
        // Example: "0/2/1/3/5/G/4" gives sub-type text 595, rank "1" plus entry 462, medal 587,
        // icon AhyukDae/4 and member ID 4.
        string[] word_Trophy = Trophy_controll.Trophy_Array[int.Parse(word[1])].Split('/');

        if(word_Trophy[0] == "0")
        {
            Title_Type = (string)text_controll.data[585][setting_controll.lang_int];

            if(word_Trophy[1] == "0")
            {
                SportName = (string)text_controll.data[593][setting_controll.lang_int];
            }
            if (word_Trophy[1] == "1")
            {
                SportName = (string)text_controll.data[594][setting_controll.lang_int];
            }
            if (word_Trophy[1] == "2")
            {
                SportName = (string)text_controll.data[595][setting_controll.lang_int];
            }
            if (word_Trophy[1] == "3")
            {
                SportName = (string)text_controll.data[596][setting_controll.lang_int];
            }

            Raking = word_Trophy[2] + (string)text_controll.data[462][setting_controll.lang_int];

            // Only ranks 1 to 3 set a medal and an icon. Any other rank keeps whatever Medal and
            // icon the object already had.
            if (word_Trophy[2] == "1")
            {
                Medal = (string)text_controll.data[587][setting_controll.lang_int];
                Icon.sprite = Resources.Load<Sprite>("AhyukDae/4");
            }
            if (word_Trophy[2] == "2")
            {
                Medal = (string)text_controll.data[588][setting_controll.lang_int];
                Icon.sprite = Resources.Load<Sprite>("AhyukDae/4_1");
            }
            if (word_Trophy[2] == "3")
            {
                Medal = (string)text_controll.data[589][setting_controll.lang_int];
                Icon.sprite = Resources.Load<Sprite>("AhyukDae/4_2");
            }

            year = word_Trophy[3] + (string)text_controll.data[389][setting_controll.lang_int];
            month = word_Trophy[4] + (string)text_controll.data[390][setting_controll.lang_int];
            GroupName = word_Trophy[5];

            // A stage name the player set takes priority. Otherwise a default name is read from a
            // per-language key chosen by the lang_int code, which covers codes 1 to 6, 8 and 9.
            string Stagename = PlayerPrefs.GetString("Me_Idol_stagename" + word_Trophy[6]);

            if (Stagename.Length > 0)
            {
                MemberName = PlayerPrefs.GetString("Me_Idol_stagename" + word_Trophy[6]);
            }
            else
            {
                if (setting_controll.lang_int == "1")
                {
                    MemberName = PlayerPrefs.GetString("BCD_N_" + word_Trophy[6] + "_stagename_kr");
                }
                if (setting_controll.lang_int == "2")
                {
                    MemberName = PlayerPrefs.GetString("BCD_N_" + word_Trophy[6] + "_stagename_eng");
                }
                if (setting_controll.lang_int == "3")
                {
                    MemberName = PlayerPrefs.GetString("BCD_N_" + word_Trophy[6] + "_stagename_port");
                }
                if (setting_controll.lang_int == "4")
                {
                    MemberName = PlayerPrefs.GetString("BCD_N_" + word_Trophy[6] + "_stagename_jp");
                }
                if (setting_controll.lang_int == "5")
                {
                    MemberName = PlayerPrefs.GetString("BCD_N_" + word_Trophy[6] + "_stagename_ch");
                }
                if (setting_controll.lang_int == "6")
                {
                    MemberName = PlayerPrefs.GetString("BCD_N_" + word_Trophy[6] + "_stagename_tl");
                }
                if (setting_controll.lang_int == "8")
                {
                    MemberName = PlayerPrefs.GetString("BCD_N_" + word_Trophy[6] + "_stagename_ind");
                }
                if (setting_controll.lang_int == "9")
                {
                    MemberName = PlayerPrefs.GetString("BCD_N_" + word_Trophy[6] + "_stagename_esp");
                }
            }

            Title_t.text = string.Format("{0} : {1} {2} {3}", Title_Type, SportName, Raking, Medal);
            Info_t.text = string.Format("{0} {1} : {2} / {3}", year, month, GroupName, MemberName);
        }

        if(word_Trophy[0] == "1")
        {
            Title_Type = (string)text_controll.data[1254][setting_controll.lang_int];

            if (word_Trophy[1] == "0")
            {
                SportName = (string)text_controll.data[1255][setting_controll.lang_int];
            }
            if (word_Trophy[1] == "1")
            {
                SportName = (string)text_controll.data[1256][setting_controll.lang_int];
            }
            if (word_Trophy[1] == "2")
            {
                SportName = (string)text_controll.data[1257][setting_controll.lang_int];
            }
            if (word_Trophy[1] == "3")
            {
                SportName = (string)text_controll.data[1258][setting_controll.lang_int];
            }
            if (word_Trophy[1] == "4")
            {
                SportName = (string)text_controll.data[1259][setting_controll.lang_int];
            }
            if (word_Trophy[1] == "5")
            {
                SportName = (string)text_controll.data[1260][setting_controll.lang_int];
            }


            // Kind 1 has no rank or member. Field 2 names the Light_Stick sprite directly, and
            // only year, month and group go into the info line.
            Icon.sprite = Resources.Load<Sprite>("Light_Stick/" + word_Trophy[2]);
            
            year = word_Trophy[3] + (string)text_controll.data[389][setting_controll.lang_int];
            month = word_Trophy[4] + (string)text_controll.data[390][setting_controll.lang_int];
            GroupName = word_Trophy[5];

            Title_t.text = string.Format("{0} : {1}", Title_Type, SportName);
            Info_t.text = string.Format("{0} {1} : {2}", year, month, GroupName);
        }
    }

    /// <summary>
    /// If TrophyDeleteAsk_i is 0, opens the ReallyExpulsion prompt and hands it this row through
    /// static fields (Expulsion_N 7 and TrophyDeleteObj). If it is 1, deletes at once; any other
    /// value does nothing. sourcePrefab is kept only to copy its local position and scale onto the
    /// instance after it is placed under Main_panel.
    /// </summary>
    public void ReallyExpulsion_notice()
    {
        int SkipDeleteAsk = PlayerPrefs.GetInt("TrophyDeleteAsk_i");

        if(SkipDeleteAsk == 0)
        {
            ReallyExpulsion.TrophyDeleteObj = gameObject;
            ReallyExpulsion.Expulsion_N = 7;

            GameObject instantPrefab;
            GameObject sourcePrefab;
            sourcePrefab = (GameObject)Resources.Load("Prefab/ReallyExpulsion");

            instantPrefab = (GameObject)Resources.Load("Prefab/ReallyExpulsion", typeof(GameObject));
            instantPrefab = (GameObject)Instantiate(instantPrefab);

            GameObject Main_panel = GameObject.Find("Main_panel");
            instantPrefab.transform.SetParent(Main_panel.transform);
            instantPrefab.transform.localPosition = sourcePrefab.transform.localPosition;
            instantPrefab.transform.localScale = sourcePrefab.transform.localScale;
        }
        else if(SkipDeleteAsk == 1)
        {
            DeleteThisTrophy();
        }
    }

    /// <summary>
    /// Blanks slot ThisTrophyNumber, then slides later records down so that slots 0 to N-2 stay
    /// filled. Example with 4 records, deleting 1: at i=1 the empty slot takes record 2 and slot 2
    /// is blanked; at i=2 it takes record 3 and slot 3 is blanked; the count becomes 3. Deleting
    /// the last slot needs no shift.
    /// </summary>
    public void DeleteThisTrophy()
    {
        int NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);

        if(NumofTrophy > 0)
        {
            string[] word = gameObject.name.Split('/');

            int ThisTrophyNumber = int.Parse(word[1]);

            PlayerPrefs.SetString("TrophyInfo" + ThisTrophyNumber, null);

            if (ThisTrophyNumber < NumofTrophy - 1)
            {
                for (int i = 0; i < NumofTrophy - 1; i++)
                {
                    string TrophyINFO = PlayerPrefs.GetString("TrophyInfo" + i);

                    if (TrophyINFO.Length < 1)
                    {
                        string InfoOfNext = PlayerPrefs.GetString("TrophyInfo" + (i + 1));
                        PlayerPrefs.SetString("TrophyInfo" + (i), InfoOfNext);
                        PlayerPrefs.SetString("TrophyInfo" + (i + 1), null);
                    }
                }
            }

            NumofTrophy -= 1;
            PlayerPrefs.SetInt("NumofTrophy", NumofTrophy);

            // Destroys every row, this one included. Destroy takes effect at the end of the frame,
            // so the rebuild call below still runs.
            foreach (Transform child in transform.parent.transform) // 기존의 프리팹 삭제.
            {
                Destroy(child.gameObject);
            }

            // Start reloads the count and records from PlayerPrefs and recreates the rows with
            // fresh indexes.
            GameObject.Find("Trophy_window(Clone)").GetComponent<Trophy_controll>().Start();
        }
    }
}
