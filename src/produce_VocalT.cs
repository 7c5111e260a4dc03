/*
 * Drives one hireable vocal teacher card with the same flow as the lyric card, but it targets the
 * vocal tables, vocal_Sco, NumofVocalT and the vocal teacher list. Start reads a tier from the
 * second '/'-separated part of the object's name and rolls a level within it. Before filling its
 * data, it has the Text_cont object's text_controll run CustomProcess_2. Toggling the card moves
 * that level's cost and vocal score into or out of Producing_controll's static totals, then
 * recomputes ability scores.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class produce_VocalT : MonoBehaviour
{
    /// <summary>
    /// Level 0 to 9 chosen once in Start. It selects the table slot and the reco_ sprite suffix,
    /// and is displayed as level + 1.
    /// </summary>
    int produce_VocalT_N;

    char sp = '/';

    public Image t_head;
    public Image t_clo;
    public Image leg1;
    public Image leg2;

    public Text Budget_t;
    public Text Point_t;

    public Sprite[] check;

    public Image ChckBox;

    public GameObject RedLine;

    string[] Name_N;

    bool SelectVocalT_b;

    public Text lv_text;
    public GameObject set_item;

    private void Start()
    {
        set_item.SetActive(false);

        Name_N = gameObject.name.Split(sp);

        // The tier is the number after the first '/'. For example, "card/4" is tier 4, which maps
        // to level 6 or 7.
        int A = int.Parse(Name_N[1]);

        if (A == 1)
        {
            // The int overload of Random.Range never returns its upper bound, so each tier picks
            // exactly one of two levels. A tier outside 1 to 5 keeps the default level 0.
            produce_VocalT_N = UnityEngine.Random.Range(0, 2);
        }
        if (A == 2)
        {
            produce_VocalT_N = UnityEngine.Random.Range(2, 4);
        }
        if (A == 3)
        {
            produce_VocalT_N = UnityEngine.Random.Range(4, 6);
        }
        if (A == 4)
        {
            produce_VocalT_N = UnityEngine.Random.Range(6, 8);
        }
        if (A == 5)
        {
            produce_VocalT_N = UnityEngine.Random.Range(8, 10);
        }

        lv_text.text = string.Format("{0} {1}", LanguageNative.instance.GetText("lv"), produce_VocalT_N + 1);
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        SetData();
        SetImage();
    }
    /// <summary>
    /// Static, so every vocal card reads and writes these arrays. A card sets only the slot of its
    /// own level, and every card at that level stores the same constants.
    /// </summary>
    public static long[] Budget_Vocal = new long[10];
    public static long[] Plus_Vocal = new long[10];
    /// <summary>
    /// Stores the level's cost and score and prints both with thousands separators. For example,
    /// level 5 shows "30,000,000" plus the G_text suffix as the budget and "115,000" as points.
    /// Level 9 also switches on set_item.
    /// </summary>
    public void SetData()
    {
        if (produce_VocalT_N == 0)
        {
            Budget_Vocal[0] = 1000000;
            Plus_Vocal[0] = 50;
        }
        if (produce_VocalT_N == 1)
        {
            Budget_Vocal[1] = 3000000;
            Plus_Vocal[1] = 500;
        }
        if (produce_VocalT_N == 2)
        {
            Budget_Vocal[2] = 5000000;
            Plus_Vocal[2] = 3000;
        }
        if (produce_VocalT_N == 3)
        {
            Budget_Vocal[3] = 7000000;
            Plus_Vocal[3] = 15000;
        }
        if (produce_VocalT_N == 4)
        {
            Budget_Vocal[4] = 10000000;
            Plus_Vocal[4] = 40000;
        }
        if (produce_VocalT_N == 5)
        {
            Budget_Vocal[5] = 30000000;
            Plus_Vocal[5] = 115000;
        }
        if (produce_VocalT_N == 6)
        {
            Budget_Vocal[6] = 50000000;
            Plus_Vocal[6] = 550000;
        }
        if (produce_VocalT_N == 7)
        {
            Budget_Vocal[7] = 70000000;
            Plus_Vocal[7] = 4000000;
        }
        if (produce_VocalT_N == 8)
        {
            Budget_Vocal[8] = 100000000;
            Plus_Vocal[8] = 10000000;
        }
        if (produce_VocalT_N == 9)
        {
            Budget_Vocal[9] = 300000000;
            Plus_Vocal[9] = 50000000;
            set_item.SetActive(true);
        }
        Budget_t.text = string.Format("{0:n0}{1}", Budget_Vocal[produce_VocalT_N], text_controll.G_text);
        Point_t.text = string.Format("{0:n0}", Plus_Vocal[produce_VocalT_N]);
    }

    public void SetImage()
    {
        // Hair, clothes and legs are loaded by level from the Teachers resource folders; both leg
        // images share one sprite.
        t_head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/reco_th_" + produce_VocalT_N);
        t_clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/reco_tclo_" + produce_VocalT_N);
        leg1.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/reco_leg_" + produce_VocalT_N);
        leg2.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/reco_leg_" + produce_VocalT_N);
    }

    /// <summary>
    /// One flag for all vocal cards, reflecting only the most recent toggle.
    /// </summary>
    public static bool Vocal_T_select;
    public void SelectVocalT()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Hiring is blocked while Tutorial_N is 0; the button sound still plays.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealSelectVocalT();
        }
    }
    public void RealSelectVocalT()
    {
        Producing_controll.BudgetArrow = true;
        Name_N = gameObject.name.Split(sp);
        // The checkbox sprite stores the state, with check[0] for unhired and check[1] for hired.
        // Both branches use the same Budget_Vocal and Plus_Vocal slot, so toggling twice returns
        // the shared totals and the teacher count to their earlier values.
        if (ChckBox.sprite == check[0])
        {
            Vocal_T_select = true;
            ChckBox.sprite = check[1];
            RedLine.SetActive(true);
            Producing_controll.budget_total += Budget_Vocal[produce_VocalT_N];
            Producing_controll.vocal_Sco += Plus_Vocal[produce_VocalT_N];
            ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
            produ_concept_cotroll.SelectedTeacher_vocal_N.Add(produce_VocalT_N);
            Producing_controll.NumofVocalT++;
        }
        else if (ChckBox.sprite == check[1])
        {
            Vocal_T_select = false;
            ChckBox.sprite = check[0];
            RedLine.SetActive(false);
            Producing_controll.budget_total -= Budget_Vocal[produce_VocalT_N];
            Producing_controll.vocal_Sco -= Plus_Vocal[produce_VocalT_N];
            ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
            produ_concept_cotroll.SelectedTeacher_vocal_N.Remove(produce_VocalT_N);
            Producing_controll.NumofVocalT--;
        }
    }
}
