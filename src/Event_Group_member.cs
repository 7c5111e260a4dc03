/*
 * Dresses a member figure from saved outfit choices. The object's name is split on '/', and its
 * second part serves two purposes: it is the suffix of the PlayerPrefs keys, and it is the index
 * into MainPlayerprefs' default hair and clothing tables. setImg runs from Start. It compares each
 * saved ID with the default to choose between the Train_hair/Train_clo folders and the
 * Idol_Hair/Idol_Clo folders. It then sets or blanks the special hair and clothing layers,
 * switching their Animators on only for the IDs that have controllers.
 */
using UnityEngine;
using UnityEngine.UI;

public class Event_Group_member : MonoBehaviour {

    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image SpHair;
    public Image SpClo;

    private string BasicHairID;
    private string BasicCloID;
    private string NewHairID;
    private string NewCloID;

    void Start () {
        setImg();
    }

    public void setImg()
    {       
        // The name must contain at least one '/'. For example, "member/3" gives name[1] = "3".
        // Without a '/', name[1] throws, and a non-numeric part makes int.Parse throw below.
        string[] name = this.name.Split('/');

        string HairID = PlayerPrefs.GetString("IdolHair" + name[1]);
        string CloID = PlayerPrefs.GetString("IdolClo" + name[1]);
        // Passing an empty default hands back an empty string when the key is missing, which the
        // Length checks below need, as they require a non-null string.
        string SpHairID = PlayerPrefs.GetString("IdolSpHair" + name[1], "");
        string SpCloID = PlayerPrefs.GetString("IdolSpClo" + name[1], "");

        // The parsed index must fall inside both BCD_Basic_Hair and BCD_Basic_Clo.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(name[1])];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(name[1])];
       
        // The IdolHair/IdolClo values are only compared with the defaults. When they differ, the
        // sprite is built from these NewHair/NewClo IDs instead.
        NewHairID = PlayerPrefs.GetString("NewHair" + name[1]);
        NewCloID = PlayerPrefs.GetString("NewClo" + name[1]);

        //기본 헤어인지
        if (BasicHairID == HairID)
        {
            // The head takes the _b sprite, while the clothing below takes _a for the body and _d
            // for the legs.
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");

        }

        //기본 옷인지
        if (BasicCloID == CloID)
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            // Both leg images get the same _d sprite.
            Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }

        //스페셜 헤어
        if(SpHairID.Length > 0)
        {
            // These two IDs get an animator controller from Sp_Hair/Anim instead of a static
            // sprite. The next test is the exact complement, so one branch always runs.
            if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/"+SpHairID);
            }
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");
            }
        }
        else
        {
            // With no special hair saved, the layer shows the Transperant sprite. Its Animator is
            // disabled, so a controller set by an earlier call to setImg no longer drives the
            // image.
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        //스페셜 옷
        if(SpCloID.Length > 0)
        {
            // Only Sc_co_0 is animated; any other special clothing ID loads a static _a sprite.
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
    }
}
