/*
 * Dresses an idol figure with sprites chosen from saved player data. The object's name, split on
 * '/', gives in its third part the idol index that keys the MainPlayerprefs default arrays and the
 * PlayerPrefs entries. SetImage collects the default and new hair and clothing IDs, then
 * SetIdolImg compares the equipped IDs with the defaults to pick the training folder or the idol
 * folder. It then adds optional hair and clothing accessory layers, some of them animated.
 */
using UnityEngine;
using UnityEngine.UI;

public class prodone_Idol : MonoBehaviour {

    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image SpHair;
    public Image SpClo;

    int Idol_N;
    string Idol_Numbers;
    string[] name_N;

    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;

    char sp = '/';

    // Use this for initialization
    void Start () {
        SetImage();
    }

    public void SetImage()
    {
        
        // For example, "a/b/3" gives index 3; the name needs at least three parts, and the third
        // must parse as an integer.
        name_N = gameObject.name.Split(sp);

        //외형 식별자
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(name_N[2])];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(name_N[2])];

        // These IDs are used only when the equipped ID differs from the default.
        NewHairID = PlayerPrefs.GetString("NewHair" + name_N[2]);
        NewCloID = PlayerPrefs.GetString("NewClo" + name_N[2]);

        SetIdolImg();
    }

    public void SetIdolImg()
    {
        string NHairID = PlayerPrefs.GetString("IdolHair" + name_N[2]);
        string NCloID = PlayerPrefs.GetString("IdolClo" + name_N[2]);

        // A null default makes a missing key come back null, so the IsNullOrEmpty checks below
        // treat missing and empty the same.
        string NSpHairID = PlayerPrefs.GetString("IdolSpHair" + name_N[2], null);
        string NSpCloID = PlayerPrefs.GetString("IdolSpClo" + name_N[2], null);

        // Matching the default loads the training-folder sprite; otherwise the NewHair ID is
        // loaded from the idol folder. Hair uses the "_b" suffix.
        if (BasicHairID == NHairID)
        {
            Head.sprite =
                   Resources.Load<Sprite>("Character/Trains/Train_hair/"
                   + BasicHairID + "_b");
        }
        else
        {
            Head.sprite =
                   Resources.Load<Sprite>("Character/Idols/Idol_Hair/"
                   + NewHairID + "_b");
        }

        // Clothing uses "_a" for the body, and both legs get the same "_d" sprite.
        if (BasicCloID == NCloID)
        {
            Clo.sprite =
                Resources.Load<Sprite>("Character/Trains/Train_clo/"
                + BasicCloID + "_a");

            Leg1.sprite =
                Resources.Load<Sprite>("Character/Trains/Train_clo/"
                + BasicCloID + "_d");

            Leg2.sprite =
                Resources.Load<Sprite>("Character/Trains/Train_clo/"
                + BasicCloID + "_d");
        }
        else
        {
            Clo.sprite =
               Resources.Load<Sprite>("Character/Idols/Idol_Clo/"
               + NewCloID + "_a");

            Leg1.sprite =
                 Resources.Load<Sprite>("Character/Idols/Idol_Clo/"
                 + NewCloID + "_d");

            Leg2.sprite =
                 Resources.Load<Sprite>("Character/Idols/Idol_Clo/"
                 + NewCloID + "_d");
        }


        // 액세서리
        //헤어
        if (!string.IsNullOrEmpty(NSpHairID))
        {
            // The two listed hair IDs are animated: the animator is enabled and given a controller
            // from the Anim folder. Other IDs switch the animator off and show a static "_b"
            // sprite.
            if (NSpHairID == "Sh_co_3" || NSpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController =
                    Resources.Load<RuntimeAnimatorController>
                    ("Character/Idols/Sp_Hair/Anim/" + NSpHairID);
            }

            if (NSpHairID != "Sh_co_3" && NSpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/"
                                      + NSpHairID + "_b");
            }
        }
        else
        {
            // With no accessory the animator is switched off and a transparent sprite blanks the
            // layer.
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite =
                Resources.Load<Sprite>
                ("Character/Transperant");
        }

        //복장
        if (!string.IsNullOrEmpty(NSpCloID))
        {
            // Only this clothing ID is animated; any other shows its static "_a" sprite.
            if (NSpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController =
                      Resources.Load<RuntimeAnimatorController>
                    ("Character/Idols/Sp_Clo/Anim/" + NSpCloID);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/"
                                      + NSpCloID + "_a");
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite =
              Resources.Load<Sprite>
              ("Character/Transperant");
        }
    }
}
