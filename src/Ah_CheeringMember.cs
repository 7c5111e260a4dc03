/*
 * Draws one cheering figure from the member's saved hair and special items, with clothing chosen
 * by the static AhYukDae_Select.Color, then starts one of two cheering animations at random. The
 * member index is the second '/'-separated part of the GameObject's name. Start runs SetImg once,
 * and SetImg ends by calling SetAnim.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ah_CheeringMember : MonoBehaviour
{
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image SpHair;
    public Image SpClo;

    string[] Name_N;
    string HairID;
    string SpHairID;
    string SpCloID;
    string BasicHairID;
    string NewHairID;


    // Start is called before the first frame update
    void Start()
    {
        SetImg();
        
    }

    public void SetImg()
    {
        // Here index 1 of the split name is the key suffix, so "x/4" reads "IdolHair4".
        Name_N = gameObject.name.Split('/');
        HairID = PlayerPrefs.GetString("IdolHair" + Name_N[1]);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(Name_N[1])];
        NewHairID = PlayerPrefs.GetString("NewHair" + Name_N[1]);
        SpHairID = PlayerPrefs.GetString("IdolSpHair" + Name_N[1], null);
        SpCloID = PlayerPrefs.GetString("IdolSpClo" + Name_N[1], null);
        // Basic hair uses the training sprite; any other stored hair shows the sprite named by
        // NewHairID.
        if (BasicHairID == HairID)
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        else
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");

        // The body sprite name is the selected colour plus "_clo_a", while both legs share one
        // fixed sprite regardless of colour.
        Clo.sprite = Resources.Load<Sprite>("AhyukDae/" + AhYukDae_Select.Color + "_clo_a");
        Leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
        Leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");

        // Special items follow the member card's rules: the animated IDs get a controller, others
        // a static sprite, and an empty ID a transparent one.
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
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");
            }

        }
        else
        {
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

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
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_a");
            }
                
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        SetAnim();
    }

    public void SetAnim()
    {
        // Integer Random.Range excludes the maximum, so pp is 0 or 1 and the state played is
        // "Cheering_0" or "Cheering_1".
        int pp = Random.Range(0, 2);
        GetComponent<Animator>().Play("Cheering_" + pp);
    }

}
