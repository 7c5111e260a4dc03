/*
 * Sets up the head and special-item images for an idol shown in schedule pose 4, using the same
 * idol-number and PlayerPrefs lookups as idol_controll_2 but without clothes or leg images. With
 * no Start, setImg runs only when called from elsewhere, and it reads what_week_int as already
 * set. Awake only applies the speed buff.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class idol_controll_4 : MonoBehaviour
{
    public Image Head, SpHair, SpClo;
    public Animator idol_motion;
    string BasicHairID, BasicCloID, NewHairID, NewCloID;
    /// <summary>
    /// Static and separate from idol_controll_2.Idol_N; every instance of this class shares it.
    /// </summary>
    public static int Idol_N;
    string[] Idol_Number;
    readonly char sp = '/';

    public void setImg()
    {
        Idol_Number = gameObject.name.Split(new char[] { sp });
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)
        {
            Idol_N = schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
        }
        if (schedule_controll.choice_N[schedule_controll.what_week_int - 1] < 20)
        {
            Idol_N = int.Parse(Idol_Number[1]);
        }

        string HairID = PlayerPrefs.GetString("IdolHair" + Idol_N);

        string SpHairID = PlayerPrefs.GetString("IdolSpHair" + Idol_N, null);
        string SpCloID = PlayerPrefs.GetString("IdolSpClo" + Idol_N, null);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[Idol_N];

        NewHairID = PlayerPrefs.GetString("NewHair" + Idol_N);

        // Basic hair loads from Train_hair, and any other hair loads from Idol_Hair using the
        // NewHair ID.
        if (BasicHairID == HairID)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_d");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_d");
        }

        // Sh_co_3 and Sh_p_3 switch the overlay to an animator controller. Other IDs disable the
        // Animator and show a static sprite.
        if (SpHairID.Length > 0)
        {
            if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_d");
            }
        }
        else
        {
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        // Only Sc_co_0 is animated. Other non-empty IDs load a static _c sprite, and an empty ID
        // shows the transparent sprite.
        if (SpCloID.Length > 0)
        {
            if (SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_c");
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        // Renames whichever object Main_controll._child points to at the moment setImg runs.
        Main_controll._child.name = "sche_idol_4";
    }

    void Awake()
    {
        schedule_controll.buff_check();
        idol_motion.speed = idol_motion.speed + schedule_controll.speed_buff_f;
    }
}
