/*
 * Runs the same card logic as the other teacher type, but for dance teachers. The GameObject name
 * gives a tier, Start draws a level within that tier, and SetData records that level's cost and
 * dance score in static tables and shows them. SetImage loads sprites with the "prac_" prefix. A
 * click toggles the card and applies its cost and score to the shared budget, dance score,
 * selected-level list and dance-teacher count.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class produce_DanceT : MonoBehaviour
{
    /// <summary>
    /// Level from 0 to 9. It selects the table slot and the sprite suffix and is shown as level
    /// N+1.
    /// </summary>
    private int produce_DanceT_N;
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
    /// These tables are static and shared by all dance cards. A card writes only its own level's
    /// slot.
    /// </summary>
    public static long[] Budget_Dance = new long[10];
    public static long[] Plus_Dance = new long[10];
    private string[] Name_N;
    private char sp = '/';
    public static bool Dance_T_select;
    public Text lv_text;
    public GameObject set_item;
    // Start is called before the first frame update
    void Start()
    {
        set_item.SetActive(false);
        Name_N = gameObject.name.Split(sp);
        // int.Parse needs an integer after the first '/' in the object name. Otherwise Start
        // throws before any label is set.
        int result = int.Parse(Name_N[1]);
        if (result == 1)
        {
            // The upper bound is exclusive, so each tier yields one of two adjacent levels. For
            // example, tier 5 yields 8 or 9. Other tier values leave the level at 0.
            produce_DanceT_N = Random.Range(0, 2);
        }
        if (result == 2)
        {
            produce_DanceT_N = Random.Range(2, 4);
        }
        if (result == 3)
        {
            produce_DanceT_N = Random.Range(4, 6);
        }
        if (result == 4)
        {
            produce_DanceT_N = Random.Range(6, 8);
        }
        if (result == 5)
        {
            produce_DanceT_N = Random.Range(8, 10);
        }
        lv_text.text = string.Format("{0} {1}", LanguageNative.instance.GetText("lv"), produce_DanceT_N+1);
        SetData();
        SetImage();
    }

    public void SetData()
    {
        // The values match the other teacher type level for level. For example, level 4 costs
        // 10,000,000 and adds 40,000 points.
        if (produce_DanceT_N == 0)
        {
            Budget_Dance[0] = 1000000;
            Plus_Dance[0] = 50;
        }
        if (produce_DanceT_N == 1)
        {
            Budget_Dance[1] = 3000000;
            Plus_Dance[1] = 500;
        }
        if (produce_DanceT_N == 2)
        {
            Budget_Dance[2] = 5000000;
            Plus_Dance[2] = 3000;
        }
        if (produce_DanceT_N == 3)
        {
            Budget_Dance[3] = 7000000;
            Plus_Dance[3] = 15000;
        }
        if (produce_DanceT_N == 4)
        {
            Budget_Dance[4] = 10000000;
            Plus_Dance[4] = 40000;
        }
        if (produce_DanceT_N == 5)
        {
            Budget_Dance[5] = 30000000;
            Plus_Dance[5] = 115000;
        }
        if (produce_DanceT_N == 6)
        {
            Budget_Dance[6] = 50000000;
            Plus_Dance[6] = 550000;
        }
        if (produce_DanceT_N == 7)
        {
            Budget_Dance[7] = 70000000;
            Plus_Dance[7] = 4000000;
        }
        if (produce_DanceT_N == 8)
        {
            Budget_Dance[8] = 100000000;
            Plus_Dance[8] = 10000000;
        }
        if (produce_DanceT_N == 9)
        {
            Budget_Dance[9] = 300000000;
            Plus_Dance[9] = 50000000;
            // The extra item object is shown only at level 9.
            set_item.SetActive(true);
        }
        // The cost is written with group separators and then the currency suffix. The score is
        // written with separators only.
        Budget_t.text = string.Format("{0:n0}{1}", Budget_Dance[produce_DanceT_N], text_controll.G_text);
        Point_t.text = string.Format("{0:n0}", Plus_Dance[produce_DanceT_N]);
    }

    public void SetImage()
    {
        // The sprite paths end in the level number, so every level from 0 to 9 needs its own file
        // in each folder.
        t_head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/prac_th_" + produce_DanceT_N.ToString());
        t_clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/prac_tclo_" + produce_DanceT_N.ToString());
        leg1.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/prac_leg_" + produce_DanceT_N.ToString());
        leg2.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/prac_leg_" + produce_DanceT_N.ToString());
    }
    public void SelectDanceT()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        
        // At tutorial step 0 the click only plays the sound and does not change the selection.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealSeleceDance_T();
        }
    }
    public void RealSeleceDance_T()
    {
        Producing_controll.BudgetArrow = true;
        // The check[0] sprite means unselected. Selecting adds this level's cost to budget_total
        // and its points to dance_Sco, then recalculates the ability score.
        if (ChckBox.sprite == check[0])
        {
            ChckBox.sprite = check[1];
            RedLine.SetActive(true);
            Producing_controll.budget_total += Budget_Dance[produce_DanceT_N];
            Producing_controll.dance_Sco += Plus_Dance[produce_DanceT_N];
            ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
            // Adding the level, and later removing one matching entry, keeps the list in step with
            // NumofDanceT.
            produ_concept_cotroll.SelectedTeacher_dance_N.Add(produce_DanceT_N);
            Producing_controll.NumofDanceT++;
            }

        else if (ChckBox.sprite == check[1])
        {
            ChckBox.sprite = check[0];
            RedLine.SetActive(false);
            // Subtracting the same slot values reverses the earlier addition, as long as no other
            // card of this level has overwritten that slot with different values.
            Producing_controll.budget_total -= Budget_Dance[produce_DanceT_N];
            Producing_controll.dance_Sco -= Plus_Dance[produce_DanceT_N];
            ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
            produ_concept_cotroll.SelectedTeacher_dance_N.Remove(produce_DanceT_N);
            Producing_controll.NumofDanceT--;
        }

    }
}
