/*
 * Draws one group member's thumbnail from saved preferences. setImg reads keys suffixed with the
 * static Member_Numbers, picks basic or new hair and clothing sprites, then sets the special hair
 * and clothing layers. Member_Numbers must be set before the call and must parse as an int that
 * indexes the MainPlayerprefs basic tables. SetCharacterImages only forwards to setImg.
 */
using UnityEngine;
using UnityEngine.UI;

public class GroupThumnailImg : MonoBehaviour {

    manage_Group _manage_Group;

    public Image head;
    public Image Clo;

    public Image Leg_1;
    public Image Leg_2;

    public Image SpHair;
    public Image SpClo;

    public static int IdolGroup_N;
    /// <summary>
    /// Shared by every instance, so each call draws whichever member number was stored last.
    /// </summary>
    public static string Member_Numbers;

    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;

    public void SetCharacterImages()
    {
        setImg();
    }
    public void setImg()
    {
        // The saved IdolHair and IdolClo values are compared with the member's basic ids below to
        // choose the sprite folder.
        string Head_Sprite = PlayerPrefs.GetString("IdolHair" + Member_Numbers);
        string Clo_Sprite = PlayerPrefs.GetString("IdolClo" + Member_Numbers);

        //Train Train_hair basic Hair
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(Member_Numbers)];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(Member_Numbers)];

        NewHairID = PlayerPrefs.GetString("NewHair" + Member_Numbers);
        NewCloID = PlayerPrefs.GetString("NewClo" + Member_Numbers);

        //IdolSpHair All//
        var SpHair_spriteName = PlayerPrefs.GetString("IdolSpHair" + Member_Numbers, null);
        var SpClo_spriteName  = PlayerPrefs.GetString("IdolSpClo" + Member_Numbers,null);

        //Basic Hair
        if (BasicHairID == Head_Sprite)
        {
            // If the saved hair equals the basic id, the trainee sprite "<id>_b" is used.
            // Otherwise the NewHair id selects the idol hair sprite.
            head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        // Special Hair
        else
        {
            head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }


        if (BasicCloID == Clo_Sprite)
        {
            // The body uses the "_a" sprite and both legs use the same "_d" sprite. The else
            // branch does the same from the idol clothing folder with the NewClo id.
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            Leg_1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Leg_2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");

        }
        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            Leg_1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Leg_2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");

        }

        //스페셜
        if (SpHair_spriteName.Length > 0)
        {
            // Special Hair

            if (SpHair_spriteName == "Sh_co_3" || SpHair_spriteName == "Sh_p_3")
            {
                // These two names are animated: a controller of the same name drives the image, so
                // no sprite is set here.
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHair_spriteName);
            }

            if (SpHair_spriteName != "Sh_co_3" && SpHair_spriteName != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                // Other special hair names are static, so the animator is turned off and the "_b"
                // sprite set here stays.
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHair_spriteName + "_b");
            }
        }
        else
        {
            SpHair.GetComponent<Animator>().enabled = false;
            // With no special hair saved, the layer gets the transparent sprite and a stopped
            // animator, which hides it.
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        //Clo Special
        if (SpClo_spriteName.Length > 0)
        {
            // Only this clothing name uses a controller; every other name loads its static "_a"
            // sprite.
            if (SpClo_spriteName == "Sc_co_0") // Animation 필요
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpClo_spriteName);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpClo_spriteName + "_a");
            }
        }
        else
        {
            // Hides the clothing layer the same way as the hair layer.
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

    }
}
