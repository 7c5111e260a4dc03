/*
 * Runs one hireable lyric-writing teacher card on the producing screen. Start takes a tier from
 * the second '/'-separated part of the object's name and rolls a level inside it. It writes that
 * level's cost and score into static tables shared by every card, then shows the level, cost,
 * points and teacher sprites. Clicking the card toggles hiring: the level's cost and lyric score
 * are added to or taken from Producing_controll's shared totals, and the producing controller
 * recomputes ability scores.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class produce_LyricT : MonoBehaviour
{
    /// <summary>
    /// Level index 0 to 9, fixed in Start; it indexes the static tables and the sprite names, and
    /// is shown as index + 1.
    /// </summary>
    int produce_LyricT_N;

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

    public Text lv_text;
    public GameObject set_item;

    private void Start()
    {
        set_item.SetActive(false);

        Name_N = gameObject.name.Split(sp);

        // A name such as "card/3" gives tier 3. Tiers 1 to 5 each map to two neighbouring levels,
        // and any other number leaves the level at 0.
        int A = int.Parse(Name_N[1]);

        if (A == 1)
        {
            // Random.Range on ints excludes the upper bound, so tier 1 yields 0 or 1 and tier 5
            // yields 8 or 9.
            produce_LyricT_N = UnityEngine.Random.Range(0, 2);
        }
        if (A == 2)
        {
            produce_LyricT_N = UnityEngine.Random.Range(2, 4);
        }
        if (A == 3)
        {
            produce_LyricT_N = UnityEngine.Random.Range(4, 6);
        }
        if (A == 4)
        {
            produce_LyricT_N = UnityEngine.Random.Range(6, 8);
        }
        if (A == 5)
        {
            produce_LyricT_N = UnityEngine.Random.Range(8, 10);
        }

        lv_text.text = string.Format("{0} {1}", LanguageNative.instance.GetText("lv"), produce_LyricT_N + 1);

        SetData();
        
        SetImage();
    }
    /// <summary>
    /// Shared by all lyric cards. Each card fills only its own level's slot, always with the same
    /// constants, so cards at one level write identical values.
    /// </summary>
    public static long[] Budget_Lyric = new long[10];
    public static long[] Plus_Lyric = new long[10];
    /// <summary>
    /// Fills the slot for this card's level and prints it. For level 3 the budget reads "7,000,000"
    /// followed by text_controll.G_text, and the points read "15,000". Only level 9 reveals
    /// set_item.
    /// </summary>
    public void SetData()
    {
        if (produce_LyricT_N == 0)
        {
            Budget_Lyric[0] = 1000000;
            Plus_Lyric[0] = 50;
        }
        if (produce_LyricT_N == 1)
        {
            Budget_Lyric[1] = 3000000;
            Plus_Lyric[1] = 500;
        }
        if (produce_LyricT_N == 2)
        {
            Budget_Lyric[2] = 5000000;
            Plus_Lyric[2] = 3000;
        }
        if (produce_LyricT_N == 3)
        {
            Budget_Lyric[3] = 7000000;
            Plus_Lyric[3] = 15000;
        }
        if (produce_LyricT_N == 4)
        {
            Budget_Lyric[4] = 10000000;
            Plus_Lyric[4] = 40000;
        }
        if (produce_LyricT_N == 5)
        {
            Budget_Lyric[5] = 30000000;
            Plus_Lyric[5] = 115000;
        }
        if (produce_LyricT_N == 6)
        {
            Budget_Lyric[6] = 50000000;
            Plus_Lyric[6] = 550000;
        }
        if (produce_LyricT_N == 7)
        {
            Budget_Lyric[7] = 70000000;
            Plus_Lyric[7] = 4000000;
        }
        if (produce_LyricT_N == 8)
        {
            Budget_Lyric[8] = 100000000;
            Plus_Lyric[8] = 10000000;
        }
        if (produce_LyricT_N == 9)
        {
            Budget_Lyric[9] = 300000000;
            Plus_Lyric[9] = 50000000;
            set_item.SetActive(true);
        }
        Budget_t.text = string.Format("{0:n0}{1}", Budget_Lyric[produce_LyricT_N], text_controll.G_text);
        Point_t.text = string.Format("{0:n0}", Plus_Lyric[produce_LyricT_N]);
    }

    public void SetImage()
    {
        // Sprites are looked up in Resources by level number; both legs get the same leg sprite.
        t_head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/write_th_" + produce_LyricT_N);
        t_clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/write_tclo_" + produce_LyricT_N);
        leg1.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/write_leg_" + produce_LyricT_N);
        leg2.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/write_leg_" + produce_LyricT_N);
    }

    /// <summary>
    /// A single flag for every lyric card, holding whatever the last toggled card set.
    /// </summary>
    public static bool Lyric_T_select;
    public void SelectLyricT()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // During the tutorial (Tutorial_N == 0), a click only plays the button sound.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealSelectLyricT();
        }
    }
    public void RealSelectLyricT()
    {
        Producing_controll.BudgetArrow = true;
        // The checkbox sprite is the hiring state: check[0] means not hired and check[1] means
        // hired. Deselecting subtracts the same table slot that selecting added, so select then
        // deselect leaves budget_total, lyr_Sco and NumofLyricT unchanged.
        if (ChckBox.sprite == check[0])
        {
            ChckBox.sprite = check[1];
            RedLine.SetActive(true);
            Lyric_T_select = true;
            Producing_controll.budget_total += Budget_Lyric[produce_LyricT_N];
            Producing_controll.lyr_Sco += Plus_Lyric[produce_LyricT_N];
            ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
            produ_concept_cotroll.SelectedTeacher_write_N.Add(produce_LyricT_N);
            Producing_controll.NumofLyricT++;
        }
        else if (ChckBox.sprite == check[1])
        {
            ChckBox.sprite = check[0];
            RedLine.SetActive(false);
            Lyric_T_select = false;
            Producing_controll.budget_total -= Budget_Lyric[produce_LyricT_N];
            Producing_controll.lyr_Sco -= Plus_Lyric[produce_LyricT_N];
            ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
            produ_concept_cotroll.SelectedTeacher_write_N.Remove(produce_LyricT_N);
            Producing_controll.NumofLyricT--;
        }
    }
}
