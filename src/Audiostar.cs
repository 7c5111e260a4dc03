/*
 * Shows one schedule option with its cost and lets the player put it into the first free one of
 * four weekly slots. Start loads this option's cost for the current group (index 0–4) from
 * PlayerPrefs. If none is stored, it takes a new cost from schedule_controll, saves it, and then
 * fills the localized labels. btn_choice writes the value 13 into the first empty slot of
 * schedule_controll.choice_N, records the cost and EXP_lv + 1 for that slot, saves the cost, and
 * greys out the button. FixedUpdate makes the button usable again once all four slots are back to
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Audiostar : MonoBehaviour
{
    public Text title_text,hp_text,exp_text,get_text,choice_text,profit_text;//title_text:「タイトル」、hp_text:"PHの回復説明"、exp_text:「EXPの説明」、get_text:「費用」、choice_text:「選択中」、profit_text:マネー画像に付け加えるテキスト
    public GameObject btn;//btn:ボタン
    public Image img_EXP;//img_EXP:Expバー
    public Text lv_text;//lv_text:週間LV
    /// <summary>
    /// Not assigned in this class; btn_choice stores EXP_lv + 1 into save_week_exp, so a level of 0
    /// is recorded as 1.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;

    /// <summary>
    /// Static, so it is shared by every instance and kept between scenes. If NowGroup_N is outside
    /// 0–4, none of the loads in Start match and the previous value stays.
    /// </summary>
    public static int profit_N_Audiostar;

    // Start is called before the first frame update
    void Start()
    {
        // Runs before the lookups into text_controll.data and text_controll.G_text further down in
        // Start.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        //初回生成時にもらえるお金
        if (IdolGroup.NowGroup_N == 0)
        {
            // The cost is stored per group under a key ending in the group index, so each of the
            // five groups keeps its own cost.
            profit_N_Audiostar = PlayerPrefs.GetInt("profit_N_Audiostar_0");
        }
        if (IdolGroup.NowGroup_N == 1)
        {
            profit_N_Audiostar = PlayerPrefs.GetInt("profit_N_Audiostar_1");
        }
        if (IdolGroup.NowGroup_N == 2)
        {
            profit_N_Audiostar = PlayerPrefs.GetInt("profit_N_Audiostar_2");
        }
        if (IdolGroup.NowGroup_N == 3)
        {
            profit_N_Audiostar = PlayerPrefs.GetInt("profit_N_Audiostar_3");
        }
        if (IdolGroup.NowGroup_N == 4)
        {
            profit_N_Audiostar = PlayerPrefs.GetInt("profit_N_Audiostar_4");
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so 0 is read as "no cost generated yet".
        // A stored 0 would also be replaced by a new value.
        if (profit_N_Audiostar == 0)
        {
            //初回生成時
            schedule_controll.profit_controll_1();
            // profit_controll_1 has to run first, because the cost is read from sche_profit_use,
            // the static it leaves behind.
            profit_N_Audiostar = schedule_controll.sche_profit_use;

            //この値を保存しておく
            if (IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_0", profit_N_Audiostar);
            }
            if (IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_1", profit_N_Audiostar);
            }
            if (IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_2", profit_N_Audiostar);
            }
            if (IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_3", profit_N_Audiostar);
            }
            if (IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("profit_N_Audiostar_4", profit_N_Audiostar);
            }
        }

        // The format "n0" adds group separators and drops decimals, e.g. 12345 is shown as
        // "12,345" in an English culture, followed by G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Audiostar, text_controll.G_text);//利益の代わりにマネーを書く
        // The language key is read as a string and used as the second index into
        // text_controll.data, whose first index is the text row.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        title_text.text = string.Format("{0}", text_controll.data[299][setting_controll.lang_int]);//「タイトル」
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);//「費用」
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);//「選択中」
    }

    /// <summary>
    /// Runs every physics step but only ever enables the button; disabling happens in btn_choice.
    /// So the button stays grey while any of the four slots is nonzero.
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
    /// Plays the button sound, then checks slots 0 to 3 in order and fills only the first one that
    /// is 0. If all four are taken, nothing else changes. Example: choice_N = {13, 7, 0, 0} fills
    /// slot 2 and writes save_week_money[2] and save_week_exp[2].
    /// </summary>
    public void btn_choice()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        //4つのデータのニュートラルポイントが0なら
        if(schedule_controll.choice_N[0] == 0)
        {
            // Any nonzero value marks the slot as taken, for this branch chain and for
            // FixedUpdate.
            schedule_controll.choice_N[0] = 13;
            btn.GetComponent<Button>().enabled = false;
            // The grey tint matches the disabled state; FixedUpdate restores full white.
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[0] = profit_N_Audiostar;
            // Only the cost is written to PlayerPrefs below; the EXP value lives only in the
            // static array.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;

            //この時点で選択しているものの費用を保存しておく
            //項目0が選択がされているときのお金
            if (IdolGroup.NowGroup_N == 0)
            {
                // The key contains the literal text "[0]" plus the group suffix, e.g.
                // "save_week_money[0]_2" for group 2.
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
            // Same steps as slot 0, reached only when slot 0 is already nonzero.
            schedule_controll.choice_N[1] = 13;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[1] = profit_N_Audiostar;
            schedule_controll.save_week_exp[1] = EXP_lv + 1;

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
            schedule_controll.choice_N[2] = 13;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[2] = profit_N_Audiostar;
            schedule_controll.save_week_exp[2] = EXP_lv + 1;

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
            // The last free slot; once it is filled, further clicks only play the sound.
            schedule_controll.choice_N[3] = 13;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255);

            schedule_controll.save_week_money[3] = profit_N_Audiostar;
            schedule_controll.save_week_exp[3] = EXP_lv + 1;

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
