/*
 * Shows one selectable teacher card, draws its level at random within a tier taken from the
 * GameObject's name, and lets the player toggle it into or out of a production plan. Start picks
 * the level, then SetData fills the shared cost and score tables for that level and writes the
 * labels, and SetImage loads the matching sprites. SelectCompT plays a click sound and passes the
 * click on only outside tutorial step 0. RealSelectCompT flips the checkbox and adds or removes
 * this card's cost, score and level in the shared totals and lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class produce_CompT : MonoBehaviour
{
    /// <summary>
    /// Level index from 0 to 9. It indexes the static tables, picks the sprite files and is shown
    /// as level N+1.
    /// </summary>
    private int produce_CompT_N;
    public Image t_head;
    public Image t_clo;
    public Image leg1;
    public Image leg2;
    public Text Budget_t;
    public Text Point_t;
    public Sprite[] check;
    public Image ChckBox;
    public GameObject RedLine;
    /// <summary>
    /// These tables are shared by every card of this type. Each card writes only the slot for its
    /// own level, so a slot stays at 0 until a card of that level has run SetData.
    /// </summary>
    public static long[] Budget_Comp = new long[10];
    public static long[] Plus_Comp = new long[10];
    private string[] Name_N;
    private char sp = '/';
    public static bool Comp_T_select;
    public Text lv_text;
    public GameObject set_item;
    // Start is called before the first frame update
    void Start()
    {
        set_item.SetActive(false);
        // The name must hold a '/' followed by an integer, for example "X/3". A name without a '/'
        // or with non-numeric text there throws here.
        Name_N = gameObject.name.Split(sp);
        int result = int.Parse(Name_N[1]);
        if (result==1)
        {
            // Random.Range with int arguments excludes the upper bound, so tier 1 gives level 0 or
            // 1. Tier 3 gives 4 or 5, shown as "lv 5" or "lv 6". A tier outside 1 to 5 leaves the
            // level at its default of 0.
            produce_CompT_N = Random.Range(0, 2);
        }
        if (result == 2)
        {
            produce_CompT_N = Random.Range(2, 4);
        }
        if (result == 3)
        {
            produce_CompT_N = Random.Range(4, 6);
        }
        if (result == 4)
        {
            produce_CompT_N = Random.Range(6, 8);
        }
        if (result == 5)
        {
            produce_CompT_N = Random.Range(8, 10);
        }
        lv_text.text = string.Format("{0} {1}", LanguageNative.instance.GetText("lv"), produce_CompT_N+1);
        SetData();
        SetImage();
    }

    public void SetData()
    {
        // Each branch fills only the slot for the current level. Cost and score rise with the
        // level, from 1,000,000 and 50 at level 0 to 300,000,000 and 50,000,000 at level 9.
        if (produce_CompT_N==0)
        {
            Budget_Comp[0] = 1000000;
            Plus_Comp[0] = 50;
        }
        if (produce_CompT_N == 1)
        {
            Budget_Comp[1] = 3000000;
            Plus_Comp[1] = 500;
        }
        if (produce_CompT_N == 2)
        {
            Budget_Comp[2] = 5000000;
            Plus_Comp[2] = 3000;
        }
        if (produce_CompT_N == 3)
        {
            Budget_Comp[3] = 7000000;
            Plus_Comp[3] = 15000;
        }
        if (produce_CompT_N == 4)
        {
            Budget_Comp[4] = 10000000;
            Plus_Comp[4] = 40000;
        }
        if (produce_CompT_N == 5)
        {
            Budget_Comp[5] = 30000000;
            Plus_Comp[5] = 115000;
        }
        if (produce_CompT_N == 6)
        {
            Budget_Comp[6] = 50000000;
            Plus_Comp[6] = 550000;
        }
        if (produce_CompT_N == 7)
        {
            Budget_Comp[7] = 70000000;
            Plus_Comp[7] = 4000000;
        }
        if (produce_CompT_N == 8)
        {
            Budget_Comp[8] = 100000000;
            Plus_Comp[8] = 10000000;
        }
        if (produce_CompT_N == 9)
        {
            Budget_Comp[9] = 300000000;
            Plus_Comp[9] = 50000000;
            // Only the top level shows the extra item object, which Start hid first.
            set_item.SetActive(true);
        }
        // n0 adds group separators and no decimals, so 1000000 shows as "1,000,000" in an English
        // culture, followed by the currency suffix text.
        Budget_t.text = string.Format("{0:n0}{1}", Budget_Comp[produce_CompT_N], text_controll.G_text);
        Point_t.text = string.Format("{0:n0}", Plus_Comp[produce_CompT_N]);
    }

    public void SetImage()
    {
        t_head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/comp_th_" + produce_CompT_N.ToString());
        t_clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/comp_tclo_" + produce_CompT_N.ToString());
        // Both legs use the same sprite file.
        leg1.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/comp_leg_" + produce_CompT_N.ToString());
        leg2.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/comp_leg_" + produce_CompT_N.ToString());
    }
    public void SelectCompT()
    { 
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealSelectCompT();
        }
    }
    public void RealSelectCompT()
    {
        // The checkbox sprite holds the selected state. Checking it adds this card's cost and
        // score to the shared totals, and unchecking subtracts the same table values. This keeps
        // the totals balanced as long as the table slot is unchanged between the two clicks.
        Producing_controll.BudgetArrow = true;
        if (ChckBox.sprite == check[0])
        {
                ChckBox.sprite = check[1];
                RedLine.SetActive(true);
                Comp_T_select = true;
                Producing_controll.budget_total += Budget_Comp[produce_CompT_N];
                Producing_controll.com_Sco += Plus_Comp[produce_CompT_N];
                // The ability score is recalculated after each change to com_Sco.
                ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
            // The level is stored, not the card, so two cards of equal level add the same value.
            // Remove then takes out only one matching entry.
            produ_concept_cotroll.SelectedTeacher_comp_N.Add(produce_CompT_N);
            Producing_controll.NumofCompT++;

        }
        else if (ChckBox.sprite == check[1])
        {
            Comp_T_select = false;
            RedLine.SetActive(false);
            ChckBox.sprite = check[0];
            Producing_controll.budget_total -= Budget_Comp[produce_CompT_N];
            Producing_controll.com_Sco -= Plus_Comp[produce_CompT_N];
            ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
            produ_concept_cotroll.SelectedTeacher_comp_N.Remove(produce_CompT_N);
            Producing_controll.NumofCompT--;
        }
    }
}
