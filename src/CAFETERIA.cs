/*
 * Fills the cafeteria screen with members of the other saved groups. Start builds the candidate
 * list from PlayerPrefs and starts a repeating timer; each tick rolls one spawn chance per
 * candidate, up to 24. AddEatingMember then picks a member who is not yet seated, and
 * InstantCAFE_eat_idol puts a prefab into the first free seat of a random table. Seat flags and
 * NowEatingMemberN are shared with the spawned CAFE_eat_idol objects through each object's name.
 * AddEatingMember sets RanN and InstantCAFE_eat_idol reads it, so they must run in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cafeteria screen. Spawns members of other groups into free table seats on a repeating random
/// timer and frees no seat itself; a spawn whose table is full is removed at once. Each seated
/// CAFE_eat_idol releases its own seat and member entry.
/// </summary>
public class CAFETERIA : MonoBehaviour
{
    public GameObject Ven;
    public GameObject EAT_member;
    public GameObject CAMERAteam;
    public Text CAMERAteamText;
    public Text GotoOffice_t;
    public GameObject scroll_list;

    /// <summary>
    /// Static and set outside this class; BtnKitchen does nothing while it is null.
    /// </summary>
    public static GameObject NowBufetIdol;
    /// <summary>
    /// BtnKitchen appends to this list; being static, it outlives each cafeteria instance.
    /// </summary>
    public static List<GameObject> EatingIdol_obj = new List<GameObject>();

    /// <summary>
    /// Seat positions per table, indexed by seat 0–5. InstantCAFE_eat_idol reads indices 0–5, so
    /// every table it can pick needs at least six entries. Only x and y are used.
    /// </summary>
    public List<Vector3> Table0_P = new List<Vector3>();
    public List<Vector3> Table1_P = new List<Vector3>();
    public List<Vector3> Table2_P = new List<Vector3>();
    public List<Vector3> Table3_P = new List<Vector3>();
    public List<Vector3> Table4_P = new List<Vector3>();
    public List<Vector3> Table5_P = new List<Vector3>();

    /// <summary>
    /// A seat flag is true while the seat is taken. InstantCAFE_eat_idol sets it, and
    /// CAFE_eat_idol.DestoryMyself clears it using the seat and table stored in its name.
    /// </summary>
    public List<bool> Table0 = new List<bool>();
    public List<bool> Table1 = new List<bool>();
    public List<bool> Table2 = new List<bool>();
    public List<bool> Table3 = new List<bool>();
    public List<bool> Table4 = new List<bool>();
    public List<bool> Table5 = new List<bool>();

    /// <summary>
    /// Member numbers seated right now, checked so that one member is never seated twice at once.
    /// </summary>
    public List<int> NowEatingMemberN = new List<int>();
    /// <summary>
    /// Candidates from every saved group except IdolGroup.NowGroup_N; filled by ClearAllList.
    /// </summary>
    public List<int> AllGroupMemberN = new List<int>();

    bool CheckSameN = true;
    bool Buffet_TimeTerm;

    /// <summary>
    /// An index into AllGroupMemberN picked by AddEatingMember. InstantCAFE_eat_idol uses it for
    /// the spawned name and, when the table is full, for removing the member again.
    /// </summary>
    int RanN;

    /// <summary>
    /// Saved group count; SetOtherGroupIdols spawns nothing while this is 0.
    /// </summary>
    int NumofGroup;
    int NumofIdols;
    
    /// <summary>
    /// Ends true when the six seats of the chosen table are all taken.
    /// </summary>
    bool CheckBool;

    private void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // The van sprite is picked by the office's Ven_N value, then resized to the sprite's own
        // size.
        Ven.GetComponent<Image>().sprite = Resources.Load<Sprite>("Ven/vancar_" + office_controll.Ven_N);
        Ven.GetComponent<Image>().SetNativeSize();
        Ven.transform.localPosition = new Vector3(950, -1295, 0);

        GotoOffice_t.text = string.Format("{0}", text_controll.data[1721][setting_controll.lang_int]);

        // Also starts the repeating spawn timer, so members appear as soon as the screen opens.
        ClearAllList();

        // Values 0–29 out of 0–99, so the camera team shows in 30 out of 100 openings.
        int ranCamera = Random.Range(0, 100);
        if (ranCamera < 30)
        {
            CAMERAteam.SetActive(true);
            CAMERAteamText_SetTrue();
        }

        office_scroll_check();
    }

    public void REPEAT_SetOtherGroupIdols()
    {
        // Cancelling first stops a second call from stacking a second repeat on top of the first.
        CancelInvoke("SetOtherGroupIdols");
        // The int overload gives a whole number from 5 to 19 seconds. The interval stays fixed
        // until the next call, and the first tick runs at once.
        float delay = UnityEngine.Random.Range(5, 20);
        InvokeRepeating("SetOtherGroupIdols", 0.0f, delay);
    }

    /// <summary>
    /// Neither method in this pair hides the caption. The pair calls each other back after 0–9 s,
    /// re-picking one of two text entries each round, for as long as this object lives.
    /// </summary>
    public void CAMERAteamText_SetFalse()
    {
        int delay = UnityEngine.Random.Range(0, 10);
        Invoke("CAMERAteamText_SetTrue", delay);
    }
    public void CAMERAteamText_SetTrue()
    {
        int ranText = UnityEngine.Random.Range(0, 2);
        CAMERAteamText.text = string.Format("{0}", text_controll.data[1668 + ranText][setting_controll.lang_int]);
        
        int ranTimeText = UnityEngine.Random.Range(0, 10);
        Invoke("CAMERAteamText_SetFalse", ranTimeText);
    }
    
    /// <summary>
    /// Brings the office back, re-runs the canvas setup, resets the lobby manager if it exists, and
    /// destroys this screen last so the calls above run first.
    /// </summary>
    public void Btn_GotoOffice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Main_controll.OFFICE_OBj.SetActive(true);
        GameObject.Find("Canvas").GetComponent<canvas_controll>().Start();
        if (GameObject.Find("Manager_lobby"))
        {
            GameObject.Find("Manager_lobby").GetComponent<OfficeManager>().CancelInvokeManager();
            GameObject.Find("Manager_lobby").GetComponent<OfficeManager>().SetTalkBoxFalse();
            GameObject.Find("Manager_lobby").GetComponent<OfficeManager>().SetManager();
        }
        Destroy(gameObject);
    }

    public void office_scroll_check()
    {
        // The ad-buff flag and the banner state choose between two layouts for the list.
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");

        if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
        {
            if (GameObject.Find("CAFETERIA(Clone)"))
            {
                // Banner visible: the list keeps the shorter height.
                scroll_list.GetComponent<RectTransform>().localPosition = new Vector3(0, -1601, 0);
                scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, 2710.9f);
            }
        }
        else
        {
            if (GameObject.Find("CAFETERIA(Clone)"))
            {
                // Without a banner, the list moves down and gets taller.
                GameObject.Find("CAFE_List").GetComponent<Transform>().localPosition = new Vector3(0, -1864, 0);

                if(ExternalManager.IsIphoneX())
                {
                    // Grows the height by 20% and moves the list down by half of that growth; for
                    // example, a height of 2000 becomes 2400 and the list shifts down by 200.
                    float Org_sizeDelta = scroll_list.GetComponent<RectTransform>().sizeDelta.y;
                    scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, Org_sizeDelta * 1.2f);
                    RectTransform scroll_list_transform = scroll_list.GetComponent<RectTransform>();
                    scroll_list_transform.localPosition = scroll_list_transform.localPosition - new Vector3(0, Org_sizeDelta * 0.2f / 2, 0);
                }
                else
                    scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, 3139.1f);
            }
        }
    }

    public void BtnKitchen()
    {
        // Buffet_TimeTerm blocks repeat presses until InvokeBuffet_Timeterm clears it 3 seconds
        // later.
        if (Buffet_TimeTerm == false && NowBufetIdol != null)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
            EatingIdol_obj.Add(NowBufetIdol);
            NowBufetIdol.GetComponent<Select_IdolInOffice>().Set_CAFE_position();
            Buffet_TimeTerm = true;
            Invoke("InvokeBuffet_Timeterm", 3f);
        }
    }
    void InvokeBuffet_Timeterm()
    {
        Buffet_TimeTerm = false;
    }

    /// <summary>
    /// Rebuilds the candidate list from saved data and restarts the spawn timer.
    /// </summary>
    public void ClearAllList()
    {
        AllGroupMemberN.Clear();

        NumofGroup = PlayerPrefs.GetInt("NumOfGroups");

        for (int i = 0; i < NumofGroup; i++)
        {
            if (i != IdolGroup.NowGroup_N)
            {
                NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + i);
                for (int n = 0; n < NumofIdols; n++)
                {
                    string a = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + n);
                    // Each stored member number must be integer text, or int.Parse throws.
                    AllGroupMemberN.Add(int.Parse(a));
                }
            }
        }
            // Only the seated-member list is reset; the Table flags keep their values.
            NowEatingMemberN.Clear();
            REPEAT_SetOtherGroupIdols();
    }

    public void SetOtherGroupIdols()
    {
        if (NumofGroup > 0)
        {
            List<int> N_P = new List<int> { 50, 70, 100 };
            int rnN = Random.Range(0, 3);
            // The chance per attempt is rst ≤ rn over 0–99, which gives 51%, 71% or 100% for rn of
            // 50, 70 or 100.
            int rn = N_P[rnN];

            int n;
            // Caps the attempts at 24. With no candidates the loop is skipped, so AddEatingMember
            // never indexes an empty list. Example: 30 candidates and rn 70 give 24 attempts at
            // 71% each, or about 17 spawns, fewer after duplicates and full tables.
            if (AllGroupMemberN.Count < 24)
                n = AllGroupMemberN.Count;
            else
                n = 24;

            for (int i = 0; i < n; i++)
            {
                int rst = UnityEngine.Random.Range(0, 100);
                if (rst <= rn) AddEatingMember();
            }
        }
    }
    
    public void AddEatingMember()
    {
        // The loop ends within one pass: a member who is already seated returns without spawning,
        // and otherwise the member is added and spawned.
        while (true)
        {
            RanN = UnityEngine.Random.Range(0, AllGroupMemberN.Count);
            if (NowEatingMemberN.Count == 0)
            {
                NowEatingMemberN.Add(AllGroupMemberN[RanN]);
                InstantCAFE_eat_idol();
                break;
            }

            if (NowEatingMemberN.Count > 0)
            {
                for (int i = 0; i < NowEatingMemberN.Count; i++)
                {
                    if (AllGroupMemberN[RanN] == NowEatingMemberN[i])
                    { CheckSameN = true; return; }
                    else
                        CheckSameN = false;
                }

                if (CheckSameN == false)
                {
                    NowEatingMemberN.Add(AllGroupMemberN[RanN]);
                    InstantCAFE_eat_idol();
                    break;
                }
            }
        }
    }

    public void InstantCAFE_eat_idol()
    {
        GameObject child;
        GameObject child_r = (GameObject)Resources.Load("Prefab/CAFE_eat_idol");
        // The prefab is loaded twice: one copy is instantiated, and the loaded copy supplies the
        // original scale.
        child = (GameObject)Instantiate(Resources.Load("Prefab/CAFE_eat_idol"));
        child.transform.SetParent(EAT_member.transform);
        // Parenting keeps the world scale, so the prefab's local scale is copied back afterwards.
        child.transform.localScale = child_r.transform.localScale;

        // Picks one of the tables 0, 2, 3, 4 and 5, each with a 1-in-5 chance.
        List<int> Table_N = new List<int> { 0, 2, 3, 4, 5 };
        int N_P = UnityEngine.Random.Range(0, 5);
        int N = Table_N[N_P];

        if (N == 0)
        {
            for (int i = 0; i < 6; i++)
            {
                if (Table0[i] == false)
                {
                    // The name carries seat, member and table for CAFE_eat_idol to parse; seat 2,
                    // member 17 at table 0 gives "CAFE_eat_idol/2/17/0".
                    child.name = "CAFE_eat_idol/" + i + "/" + AllGroupMemberN[RanN] + "/" + 0;
                    child.transform.localPosition = new Vector3(Table0_P[i].x, Table0_P[i].y, 0);
                    Table0[i] = true;
                    CheckBool = false;
                    break;
                }
                else CheckBool = true;
            }
        }
        if (N == 2)
        {
            for (int i = 0; i < 6; i++)
            {
                if (Table2[i] == false)
                {
                    child.name = "CAFE_eat_idol/" + i + "/" + AllGroupMemberN[RanN] + "/" + 2;
                    child.transform.localPosition = new Vector3(Table2_P[i].x, Table2_P[i].y, 0);
                    Table2[i] = true;
                    CheckBool = false;
                    break;
                }
                else CheckBool = true;
            }
        }
        if (N == 3)
        {
            for (int i = 0; i < 6; i++)
            {
                if (Table3[i] == false)
                {
                    child.name = "CAFE_eat_idol/" + i + "/" + AllGroupMemberN[RanN] + "/" + 3;
                    child.transform.localPosition = new Vector3(Table3_P[i].x, Table3_P[i].y, 0);
                    Table3[i] = true;
                    CheckBool = false;
                    break;
                }
                else CheckBool = true;
            }
        }
        if (N == 4)
        {
            for (int i = 0; i < 6; i++)
            {
                if (Table4[i] == false)
                {
                    child.name = "CAFE_eat_idol/" + i + "/" + AllGroupMemberN[RanN] + "/" + 4;
                    child.transform.localPosition = new Vector3(Table4_P[i].x, Table4_P[i].y, 0);
                    Table4[i] = true;
                    CheckBool = false;
                    break;
                }
                else CheckBool = true;
            }
        }
        if (N == 5)
        {
            for (int i = 0; i < 6; i++)
            {
                if (Table5[i] == false)
                {
                    child.name = "CAFE_eat_idol/" + i + "/" + AllGroupMemberN[RanN] + "/" + 5;
                    child.transform.localPosition = new Vector3(Table5_P[i].x, Table5_P[i].y, 0);
                    Table5[i] = true;
                    CheckBool = false;
                    break;
                }
                else CheckBool = true;
            }
        }
        // A free seat was found, so the diner stays. Otherwise its member number is withdrawn and
        // the object destroyed, so it is never drawn.
        if (CheckBool == false) { return; }
        NowEatingMemberN.Remove(AllGroupMemberN[RanN]);
        Destroy(child);
    }

    /// <summary>
    /// Destroys every seated diner object; the seat flags and NowEatingMemberN are not changed
    /// here.
    /// </summary>
    public void DeleteOTHERGroup()
    {
        foreach (Transform child in EAT_member.transform)
            Destroy(child.gameObject);
    }
}
