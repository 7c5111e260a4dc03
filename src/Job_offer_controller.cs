/*
 * Applies trainer upgrades. Each static method raises one trainer type's level by one and its
 * bonus value by 0.05, saves both to PlayerPrefs, then refreshes the teacher art through the
 * set_teacher component on the office object.
 */
using UnityEngine;
using DG.Tweening;

public class Job_offer_controller : MonoBehaviour 
{

    public static void VocalTrainer()
    {
        // The level is incremented from the in-memory static value, then written and read back so
        // that the field and the stored value agree.
        training_controll.Reco_T_Lv++;
        PlayerPrefs.SetInt("Reco_T_Lv",training_controll.Reco_T_Lv);
        training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Reco_T_Lv");

        // The bonus, by contrast, is reloaded from storage first, with a default of 1. The first
        // upgrade of a never-saved trainer stores 1.05, and the next stores 1.1.
        training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Reco_T_pt",1);
        training_controll.Reco_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Reco_T_pt",training_controll.Reco_T_pt);
        training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Reco_T_pt");

        // Called only after both values are saved.
        SetTeacherImage();

    }

    /// <summary>
    /// The remaining trainer methods repeat VocalTrainer's steps with their own fields and keys.
    /// </summary>
    public static void DanceTrainer()
    {
        training_controll.Prac_T_Lv++;
        PlayerPrefs.SetInt("Prac_T_Lv",training_controll.Prac_T_Lv);
        training_controll.Prac_T_Lv = PlayerPrefs.GetInt("Prac_T_Lv");

        training_controll.Prac_T_pt = PlayerPrefs.GetFloat("Prac_T_pt",1);
        training_controll.Prac_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Prac_T_pt",training_controll.Prac_T_pt);
        training_controll.Prac_T_pt = PlayerPrefs.GetFloat("Prac_T_pt");

        SetTeacherImage();

    }

    public static void VarietyTrainer()
    {
        training_controll.Vera_T_Lv++;
        PlayerPrefs.SetInt("Vera_T_Lv",training_controll.Vera_T_Lv);
        training_controll.Vera_T_Lv = PlayerPrefs.GetInt("Vera_T_Lv");

        training_controll.Vera_T_pt = PlayerPrefs.GetFloat("Vera_T_pt",1);
        training_controll.Vera_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Vera_T_pt",training_controll.Vera_T_pt);
        training_controll.Vera_T_pt = PlayerPrefs.GetFloat("Vera_T_pt");

        SetTeacherImage();
    }

    public static void ActTrainer()
    {
        training_controll.Act_T_Lv++;
        PlayerPrefs.SetInt("Act_T_Lv",training_controll.Act_T_Lv);
        training_controll.Act_T_Lv = PlayerPrefs.GetInt("Act_T_Lv");

        training_controll.Act_T_pt = PlayerPrefs.GetFloat("Act_T_pt",1);
        training_controll.Act_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Act_T_pt",training_controll.Act_T_pt);
        training_controll.Act_T_pt = PlayerPrefs.GetFloat("Act_T_pt");

        SetTeacherImage();
    }

    public static void WriteTrainer()
    {
        training_controll.Write_T_Lv++;
        PlayerPrefs.SetInt("Write_T_Lv",training_controll.Write_T_Lv);
        training_controll.Write_T_Lv = PlayerPrefs.GetInt("Write_T_Lv");

        training_controll.Write_T_pt = PlayerPrefs.GetFloat("Write_T_pt",1);
        training_controll.Write_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Write_T_pt",training_controll.Write_T_pt);
        training_controll.Write_T_pt = PlayerPrefs.GetFloat("Write_T_pt");

        SetTeacherImage();
    }

    public static void CompTrainer()
    {
        training_controll.Comp_T_Lv++;
        PlayerPrefs.SetInt("Comp_T_Lv",training_controll.Comp_T_Lv);
        training_controll.Comp_T_Lv = PlayerPrefs.GetInt("Comp_T_Lv");

        training_controll.Comp_T_pt = PlayerPrefs.GetFloat("Comp_T_pt",1);
        training_controll.Comp_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Comp_T_pt",training_controll.Comp_T_pt);
        training_controll.Comp_T_pt = PlayerPrefs.GetFloat("Comp_T_pt");

        SetTeacherImage();
    }

    /// <summary>
    /// Needs Main_controll.OFFICE_OBj to be set and to carry a set_teacher component.
    /// </summary>
    public static void SetTeacherImage()
    {
        set_teacher T = Main_controll.OFFICE_OBj.GetComponent<set_teacher>();
        T.SetTeacherImg();
    }
}
