/*
 * Shows a solo schedule option: cost, fan boost percentage and the head sprite of one chosen group
 * member, and lets the player put it into the first free weekly slot. Awake reads the group's
 * Sche_Made_ flag. If it is 0, GetSoloIdolN picks a member from schedule_controll.IDolNumberslist
 * according to the group rank and saves the pick; otherwise it reloads the saved member. Start
 * loads or generates the per-group cost the same way as Audiostar, reads the fan boost from
 * schedule_controll, fills the labels and sets the head sprite. btn_choice writes 30 and the
 * member number into the first free slot and saves the cost, but records no EXP.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Audiostar_s : MonoBehaviour
{
    public Text title_text, get_text, choice_text, profit_text;//title_text:「タイトル」、get_text:「費用」、choice_text:「選択中」、profit_text:マネー画像に付け加えるテキスト
    public GameObject btn;//btn:ボタン
    public Text fan_text;//fan_text:"ファン数"
    public Text fan_T_text;//fan_T_text:ファンにブースト
    public Text hp_T_text;//hp_T_text:"PHを*%減らす"
    /// <summary>
    /// Static and shared across instances. It keeps its last value when NowGroup_N is outside 0–4.
    /// </summary>
    public static int profit_N_Audiostar_s;

    /// <summary>
    /// Its sprite is set by SetIdolHead at the end of Start.
    /// </summary>
    public Image Idol_Head;
    /// <summary>
    /// Copy of schedule_controll.fan_buff, shown as "+value%".
    /// </summary>
    public float fan_result;//計算結果保存用

    //おたまへかかる衣装代用
    int ScheMade;
    /// <summary>
    /// Member number taken from IDolNumberslist, or reloaded from PlayerPrefs. It is used as a key
    /// suffix and as the index into BCD_Basic_Hair, and it is stored with the slot in btn_choice.
    /// </summary>
    int SoloIdol_N;
    /// <summary>
    /// Filled by CheckHairCloID; SetIdolHead compares HairID with BasicHairID.
    /// </summary>
    string BasicHairID, NewHairID, HairID;
    /// <summary>
    /// Kept at class level, so it holds its last value between calls of GetSoloIdolN.
    /// </summary>
    int i;
    /// <summary>
    /// Runs before Start, so SoloIdol_N is set before SetIdolHead and btn_choice use it. ScheMade
    /// must be read first because GetSoloIdolN branches on it. A missing key reads as 0, which
    /// leads to a fresh pick.
    /// </summary>
    public void Awake()
    {
        ScheMade = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);
        GetSoloIdolN();
    }

    // Start is called before the first frame update
    void Start()
    {

        // Runs before the text_controll lookups below.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        //初回生成時にもらえるお金
        if (IdolGroup.NowGroup_N == 0)
        {
            // Per-group cost key, separate from the one Audiostar uses.
            profit_N_Audiostar_s = PlayerPrefs.GetInt("profit_N_Audiostar_s_0");
        }
        if (IdolGroup.NowGroup_N == 1)
        {
            profit_N_Audiostar_s = PlayerPrefs.GetInt("profit_N_Audiostar_s_1");
        }
        if (IdolGroup.NowGroup_N == 2)
        {
            profit_N_Audiostar_s = PlayerPrefs.GetInt("profit_N_Audiostar_s_2");
        }
        if (IdolGroup.NowGroup_N == 3)
        {
            profit_N_Audiostar_s = PlayerPrefs.GetInt("profit_N_Audiostar_s_3");
        }
        if (IdolGroup.NowGroup_N == 4)
        {
            profit_N_Audiostar_s = PlayerPrefs.GetInt("profit_N_Audiostar_s_4");
        }

        // A 0 (missing key) means no cost has been generated yet for this group.
        if (profit_N_Audiostar_s == 0)
        {
            //初回生成時
            schedule_controll.profit_controll_1();
            // The value comes from sche_profit_use after profit_controll_1 has run.
            profit_N_Audiostar_s = schedule_controll.sche_profit_use;

            //この値を保存しておく
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_s_0", profit_N_Audiostar_s);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_s_1", profit_N_Audiostar_s);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_s_2", profit_N_Audiostar_s);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_s_3", profit_N_Audiostar_s);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_s_4", profit_N_Audiostar_s);
            }
        }

        // Formatted with group separators and no decimals, followed by G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Audiostar_s, text_controll.G_text);//利益の代わりにマネーを書く

        //ここから固有の式

        //ファンブースト値を算出
        schedule_controll.fan_buff_controll();
        // Read only after fan_buff_controll has run, so it picks up the value just computed.
        fan_result = schedule_controll.fan_buff;

        //数値を格納して整形する
        fan_T_text.text = string.Format("+{0}%", fan_result);
        // Unlike Audiostar.Start, this does not reload lang_int from PlayerPrefs; it uses whatever
        // value the static currently holds.
        title_text.text = string.Format("{0}", text_controll.data[299][setting_controll.lang_int]);//「タイトル」
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);//「費用」
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]);
        // Done last, after Awake has already set SoloIdol_N.
        SetIdolHead();
    }

    //おたまへのつづき
    public void GetSoloIdolN()
    {
        // Ranks F and D always take the first list entry. C and B choose among the first two
        // entries, A, S, SS and P among the first three, and a one-entry list always gives index
        // 0. For any other rank string no branch runs, and the current SoloIdol_N is saved
        // unchanged.
        if (ScheMade == 0)
        {
            if (schedule_controll.GroupRank_str == "F")
            {
                // The list holds numbers as strings; int.Parse throws a FormatException for text
                // that is not a whole number.
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }
            if (schedule_controll.GroupRank_str == "D")
            {
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }
            if (schedule_controll.GroupRank_str == "C")
            {
                // The three count checks do not overlap. With an empty list none of them sets i,
                // and the index below keeps its previous value.
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    // The int overload of Random.Range excludes its upper bound, so this gives 0
                    // or 1.
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    // Ranks C and B use the same range for three or more members, so entries from
                    // index 2 on are never picked.
                    i = UnityEngine.Random.Range(0, 2);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "B")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);

            }
            if (schedule_controll.GroupRank_str == "A")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    // Gives 0, 1 or 2. Example: with five members in rank A, entries 3 and 4 are
                    // never picked.
                    i = UnityEngine.Random.Range(0, 3);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);

            }
            if (schedule_controll.GroupRank_str == "S")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 3);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);

            }
            if (schedule_controll.GroupRank_str == "SS")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 3);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);

            }
            if (schedule_controll.GroupRank_str == "P")
            {
                if (schedule_controll.IDolNumberslist.Count == 1)
                {
                    i = 0;
                }
                if (schedule_controll.IDolNumberslist.Count == 2)
                {
                    i = UnityEngine.Random.Range(0, 2);
                }
                if (schedule_controll.IDolNumberslist.Count >= 3)
                {
                    i = UnityEngine.Random.Range(0, 3);
                }

                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            // Saving the pick per group means a later load with ScheMade nonzero shows the same
            // member instead of rolling again.
            PlayerPrefs.SetInt("Solo_Audiostar_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
        }
        else
        {
            // A missing key reads as 0.
            SoloIdol_N = PlayerPrefs.GetInt("Solo_Audiostar_Numbers_" + IdolGroup.NowGroup_N);
        }
    }

    /// <summary>
    /// Reads the member's current hair ID and new hair ID from PlayerPrefs, both keyed by the
    /// member number, and the basic hair ID from the static BCD_Basic_Hair array at that number.
    /// </summary>
    public void CheckHairCloID()
    {
        HairID = PlayerPrefs.GetString("IdolHair" + SoloIdol_N);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
        NewHairID = PlayerPrefs.GetString("NewHair" + SoloIdol_N);
    }

    /// <summary>
    /// Calls CheckHairCloID first. If the current hair equals the basic hair, the basic ID is
    /// loaded from the Train_hair folder; otherwise NewHairID is loaded from the Idol_Hair folder.
    /// Both paths end in "_b". Resources.Load returns null when no sprite exists at the path.
    /// </summary>
    public void SetIdolHead()
    {
        CheckHairCloID();
        if (BasicHairID == HairID)
        {
            Idol_Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Idol_Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }

    }



    /// <summary>
    /// Re-enables the button only when all four slots are 0; it never disables it.
    /// </summary>
    void FixedUpdate()
    {
        //選択中のときはボタンの表記+アクティブ化
        if ((schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0) && (schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0))
        {
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Plays the sound and fills only the first slot that is 0, checking 0 to 3 in order. Apart
    /// from the value 30, it also stores the chosen member in choice_N_Idol_N at the same index,
    /// and it writes no save_week_exp entry.
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        //4つのデータのニュートラルポイントが0なら
        if (schedule_controll.choice_N[0] == 0)
        {
            // Nonzero marks the slot as taken.
            schedule_controll.choice_N[0] = 30;
            // Keeps the member number at the same index as the slot value, so the two arrays stay
            // aligned.
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            // The cost is also saved to PlayerPrefs below under the slot- and group-specific key.
            schedule_controll.save_week_money[0] = profit_N_Audiostar_s;

            //この時点で選択しているものの費用を保存しておく
            //項目0が選択がされているときのお金
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]);
            }
        }
        //4つのデータのニュートラルポイントが1なら
        else if (schedule_controll.choice_N[1] == 0)
        {
            // Reached only when slot 0 is already taken; same steps for slot 1.
            schedule_controll.choice_N[1] = 30;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[1] = profit_N_Audiostar_s;

            //この時点で選択しているものの費用を保存しておく
            //項目1が選択がされているときのお金
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]);
            }
        }
        //4つのデータのニュートラルポイントが2なら
        else if (schedule_controll.choice_N[2] == 0)
        {
            // Reached only when slots 0 and 1 are both taken.
            schedule_controll.choice_N[2] = 30;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[2] = profit_N_Audiostar_s;

            //この時点で選択しているものの費用を保存しておく
            //項目2が選択がされているときのお金
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]);
            }
        }
        //4つのデータのニュートラルポイントが3なら
        else if (schedule_controll.choice_N[3] == 0)
        {
            // The last free slot; once all four are nonzero, further clicks only play the sound.
            schedule_controll.choice_N[3] = 30;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[3] = profit_N_Audiostar_s;

            //この時点で選択しているものの費用を保存しておく
            //項目3が選択がされているときのお金
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]);
            }
        }
    }
}
