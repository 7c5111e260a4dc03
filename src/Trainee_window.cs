using UnityEngine;

/// <summary>
/// The trainee detail window (prefab MANAGE/Trainee_window), opened by TraineeBox.SelectBtn for the
/// trainee in TraineeBox.ThisTraineeNumbers; its labels are set by trainee_window_text. Its buttons
/// open the ReallyExpulsion dialog, which calls back here when its OK is pressed: mode 2 dismisses the
/// trainee, mode 4 hands the trainee's abilities to the idol in ReallyExpulsion.Selected_Idol_Number_2.
/// </summary>
public class Trainee_window : MonoBehaviour
{
    /// <summary>
    /// Set when an idol has gained abilities from a trainee; the idol tab of manage_controll then
    /// rebuilds its character boxes once and clears it.
    /// </summary>
    public static bool PlusIdolAbility;
    /// <summary>
    /// Copy of the saved "SpecialIdol_Int": 1 while a trainee ("SpecialIdol_Numbers") is the
    /// special idol, who cannot be picked in the list's dismissal and transfer modes.
    /// </summary>
    public static int SpecialIdol_Int;

    /// <summary>The window's idol list for the ability transfer, with its cards under IdolParent.</summary>
    public GameObject SelectIdolPanel;
    public GameObject IdolParent;

    /// <summary>
    /// Dismiss button: ReallyExpulsion asks in mode 2 about this window's trainee.
    /// </summary>
    public void ExpulsionBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ReallyExpulsion.Selected_Idol_Number = TraineeBox.ThisTraineeNumbers;
        ReallyExpulsion.Expulsion_N = 2;
        SetReally();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 21)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }
    }

    /// <summary>
    /// Ability button: lists the current group's idols as AbilityIdol_member cards named
    /// "AbilityIdol/index/number" (AbilityIdol_member.SelectIdol checks one at a time).
    /// </summary>
    public void PlusAbilityBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SelectIdolPanel.SetActive(true);
        foreach (Transform child in IdolParent.transform)
        {
            Destroy(child.gameObject);
        }
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        for (int i = 0; i < NumofIdols; i++)
        {
            GameObject card_r = (GameObject)Resources.Load("Prefab/MANAGE/AbilityIdol_member");
            GameObject card = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/AbilityIdol_member"));
            card.transform.SetParent(IdolParent.transform);
            card.transform.localPosition = new Vector3(-1467f + 305 * i, 0, 0);
            card.transform.localScale = card_r.transform.localScale;
            card.name = "AbilityIdol/" + i + "/" + PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i);
        }
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 23)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }
    }

    /// <summary>
    /// Special-idol button (TUTORIAL step 27 puts TUTO_SpecilaIdol_btn over it): this window's
    /// trainee becomes the special idol, and the office is rebuilt with that trainee as its guest.
    /// </summary>
    public void SpecialIdolBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        SpecialIdol_Int = 1;
        PlayerPrefs.SetString("SpecialIdol_Numbers", TraineeBox.ThisTraineeNumbers);
        PlayerPrefs.SetInt("SpecialIdol_Int", SpecialIdol_Int);
        Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().GetArray();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 27)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }
    }

    /// <summary>
    /// Select button of the idol list: ReallyExpulsion asks in mode 4 whether the checked idol takes
    /// this trainee's abilities. Nothing happens while no idol is checked.
    /// </summary>
    public void SelectIdolBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        foreach (Transform child in IdolParent.transform)
        {
            AbilityIdol_member card = child.GetComponent<AbilityIdol_member>();
            if (card.Check.sprite == card.Check_sp[1])
            {
                ReallyExpulsion.Selected_Idol_Number = TraineeBox.ThisTraineeNumbers;
                ReallyExpulsion.Selected_Idol_Number_2 = child.name.Split('/')[2];
                ReallyExpulsion.Expulsion_N = 4;
                SelectIdolPanel.SetActive(false);
                SetReally();
                break;
            }
        }
    }

    /// <summary>
    /// Close button: removes the window.
    /// </summary>
    public void ExitBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Destroy(this.gameObject);
    }

    void SetReally()
    {
        GameObject ReallyPanel_r = (GameObject)Resources.Load("Prefab/ReallyExpulsion");
        GameObject ReallyPanel = (GameObject)Instantiate(Resources.Load("Prefab/ReallyExpulsion"));
        ReallyPanel.transform.SetParent(GameObject.Find("Main_panel").transform);
        ReallyPanel.transform.localPosition = ReallyPanel_r.transform.localPosition;
        ReallyPanel.transform.localScale = ReallyPanel_r.transform.localScale;
    }

    /// <summary>
    /// Dismisses this window's trainee. manage_Trainee.Expulsion removes TraineeBox.ThisTraineeNumbers
    /// from the saved roster and rebuilds the list.
    /// </summary>
    public void Expulsion()
    {
        // Dismissing the special idol ends that role (ReallyExpulsion warns of it with line 398),
        // so the office does not keep placing a trainee who is gone.
        SpecialIdol_Int = PlayerPrefs.GetInt("SpecialIdol_Int");
        if (SpecialIdol_Int == 1 && TraineeBox.ThisTraineeNumbers == PlayerPrefs.GetString("SpecialIdol_Numbers"))
        {
            SpecialIdol_Int = 0;
            PlayerPrefs.SetInt("SpecialIdol_Int", SpecialIdol_Int);
        }

        GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>().Expulsion();

        // The window shows a trainee who is gone, so it closes. In the tutorial it stays: the next
        // steps (TUTORIAL 23 and 27) put their panel into "Trainee_window(Clone)".
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Ability transfer: the idol gains half of each of the trainee's skills and fans (integer
    /// division, fans truncated first), the same rule as manage_Trainee.PlusAbility, and the
    /// trainee then leaves the company.
    /// </summary>
    public void PlusAbility()
    {
        string trainee_N = TraineeBox.ThisTraineeNumbers;
        string idol_N = ReallyExpulsion.Selected_Idol_Number_2;
        string[] ability = { "_sing", "_dance", "_variety", "_act", "_write", "_comp" };

        for (int i = 0; i < ability.Length; i++)
        {
            long trainee_ab = long.Parse(PlayerPrefs.GetString("Char_N_" + trainee_N + ability[i]));
            long idol_ab = long.Parse(PlayerPrefs.GetString("Char_N_" + idol_N + ability[i]));
            PlayerPrefs.SetString("Char_N_" + idol_N + ability[i], (trainee_ab / 2 + idol_ab).ToString());
        }
        float fan_f_tr = float.Parse(PlayerPrefs.GetString("Char_N_" + trainee_N + "_fan"));
        float fan_f_id = float.Parse(PlayerPrefs.GetString("Char_N_" + idol_N + "_fan"));
        PlayerPrefs.SetString("Char_N_" + idol_N + "_fan", (((long)fan_f_tr) / 2 + ((long)fan_f_id)).ToString());

        // Counted like the transfers from the trainee list; the 100th unlocks topic 26.
        int PlusAbility_i = PlayerPrefs.GetInt("PlusAbility_i", 0);
        if (PlusAbility_i < 100)
        {
            PlusAbility_i++;
            PlayerPrefs.SetInt("PlusAbility_i", PlusAbility_i);
            if (PlusAbility_i == 100 && PlayerPrefs.GetInt("Topic_26", 0) == 0)
            {
                NewTopic.NewTopic_N = 26;
                date_controll.InstantNewTopic();
            }
        }

        PlusIdolAbility = true;
        Expulsion();
    }
}
