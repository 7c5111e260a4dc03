/*
 * Drives one diner seated by CAFETERIA. Start reads seat, member number and table from the
 * object's name. It then loads hair sprites for a front or back view from PlayerPrefs and starts a
 * speech bubble that toggles on and off every 0–9 s. After 10–29 s, DestoryMyself frees the seat
 * and member entry in CAFETERIA and destroys the object. CAFETERIA sets the name right after
 * Instantiate and Start runs later, so the name is already in place when it is parsed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CAFE_eat_idol : MonoBehaviour
{
    /// <summary>
    /// Parts of the name split on '/': [1] is the seat (0–5), [2] the member number, [3] the table.
    /// </summary>
    string[] name_N;

    public Image Head;
    public Image SpHair;
    public Image Plate;

    public Text TalkingT;
    public GameObject TalkingBox;

    public GameObject arm1;
    public GameObject arm2;

    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;
    string HairID;
    string SpHairID;

    int ranTalking;
    int ranText;
    CAFETERIA _CAFETERIA;

    private void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        
        // The cafeteria is found by its clone name; DestoryMyself later writes back into its
        // lists.
        _CAFETERIA = GameObject.Find("CAFETERIA(Clone)").GetComponent<CAFETERIA>();
        name_N = name.Split('/');

        // The basic, new and current hair all come from saved data keyed by the member number.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(name_N[2])];
        NewHairID = PlayerPrefs.GetString("NewHair" + name_N[2]);
        HairID = PlayerPrefs.GetString("IdolHair" + name_N[2]);
        SpHairID = PlayerPrefs.GetString("IdolSpHair" + name_N[2], null);

        // Seats 0–2 get the front view. Seats 3–5 get the back view and move to the end of their
        // parent's children.
        if (int.Parse(name_N[1]) < 3)
        {
            SetFrontImage();
        }
        else
        {
            gameObject.transform.SetAsLastSibling();
            SetBackImage();
        }

        ranText = Random.Range(0, 10);
        // Text is set before the first show so the bubble is never blank; entries 1658 to 1667.
        TalkingT.text = string.Format("{0}", text_controll.data[1658 + ranText][setting_controll.lang_int]);
        ranTalking = Random.Range(0, 10);
        Invoke("TalkingBox_SetTrue", ranTalking);
        // The whole number of seconds from 10 to 29 is this diner's time at the table.
        float delay = Random.Range(10, 30);
        Invoke("DestoryMyself", delay);
    }

    /// <summary>
    /// Pairs with TalkingBox_SetFalse: each schedules the other 0–9 s later, with new text on every
    /// show, until the object is destroyed.
    /// </summary>
    public void TalkingBox_SetTrue()
    {
        TalkingBox.SetActive(true);

        ranText = Random.Range(0, 10);
        TalkingT.text = string.Format("{0}", text_controll.data[1658 + ranText][setting_controll.lang_int]);

        ranTalking = Random.Range(0, 10);
        Invoke("TalkingBox_SetFalse", ranTalking);
    }

    public void TalkingBox_SetFalse()
    {
        TalkingBox.SetActive(false);

        ranTalking = Random.Range(0, 10);
        Invoke("TalkingBox_SetTrue", ranTalking);
    }
    public void DestoryMyself()
    {
        // Example: the name "CAFE_eat_idol/4/17/2" removes 17 from the seated list and sets
        // Table2[4] to false. List.Remove drops only the first matching entry.
        _CAFETERIA.NowEatingMemberN.Remove(int.Parse(name_N[2]));

        // Table and seat pick one flag; a seat outside 0–5 leaves every flag unchanged.
        if (int.Parse(name_N[3]) == 0)
        {
            if (int.Parse(name_N[1]) == 0) { _CAFETERIA.Table0[0] = false; }
            if (int.Parse(name_N[1]) == 1) { _CAFETERIA.Table0[1] = false; }
            if (int.Parse(name_N[1]) == 2) { _CAFETERIA.Table0[2] = false; }
            if (int.Parse(name_N[1]) == 3) { _CAFETERIA.Table0[3] = false; }
            if (int.Parse(name_N[1]) == 4) { _CAFETERIA.Table0[4] = false; }
            if (int.Parse(name_N[1]) == 5) { _CAFETERIA.Table0[5] = false; }
        }

        if (int.Parse(name_N[3]) == 2)
        {
            if (int.Parse(name_N[1]) == 0) { _CAFETERIA.Table2[0] = false; }
            if (int.Parse(name_N[1]) == 1) { _CAFETERIA.Table2[1] = false; }
            if (int.Parse(name_N[1]) == 2) { _CAFETERIA.Table2[2] = false; }
            if (int.Parse(name_N[1]) == 3) { _CAFETERIA.Table2[3] = false; }
            if (int.Parse(name_N[1]) == 4) { _CAFETERIA.Table2[4] = false; }
            if (int.Parse(name_N[1]) == 5) { _CAFETERIA.Table2[5] = false; }
        }

        if (int.Parse(name_N[3]) == 3)
        {
            if (int.Parse(name_N[1]) == 0) { _CAFETERIA.Table3[0] = false; }
            if (int.Parse(name_N[1]) == 1) { _CAFETERIA.Table3[1] = false; }
            if (int.Parse(name_N[1]) == 2) { _CAFETERIA.Table3[2] = false; }
            if (int.Parse(name_N[1]) == 3) { _CAFETERIA.Table3[3] = false; }
            if (int.Parse(name_N[1]) == 4) { _CAFETERIA.Table3[4] = false; }
            if (int.Parse(name_N[1]) == 5) { _CAFETERIA.Table3[5] = false; }
        }

        if (int.Parse(name_N[3]) == 4)
        {
            if (int.Parse(name_N[1]) == 0) { _CAFETERIA.Table4[0] = false; }
            if (int.Parse(name_N[1]) == 1) { _CAFETERIA.Table4[1] = false; }
            if (int.Parse(name_N[1]) == 2) { _CAFETERIA.Table4[2] = false; }
            if (int.Parse(name_N[1]) == 3) { _CAFETERIA.Table4[3] = false; }
            if (int.Parse(name_N[1]) == 4) { _CAFETERIA.Table4[4] = false; }
            if (int.Parse(name_N[1]) == 5) { _CAFETERIA.Table4[5] = false; }
        }

        if (int.Parse(name_N[3]) == 5)
        {
            if (int.Parse(name_N[1]) == 0) { _CAFETERIA.Table5[0] = false; }
            if (int.Parse(name_N[1]) == 1) { _CAFETERIA.Table5[1] = false; }
            if (int.Parse(name_N[1]) == 2) { _CAFETERIA.Table5[2] = false; }
            if (int.Parse(name_N[1]) == 3) { _CAFETERIA.Table5[3] = false; }
            if (int.Parse(name_N[1]) == 4) { _CAFETERIA.Table5[4] = false; }
            if (int.Parse(name_N[1]) == 5) { _CAFETERIA.Table5[5] = false; }
        }

        Destroy(gameObject);
    }

    public void SetFrontImage()
    {
        // Front view: the plate is shown, and the plate, arm1 and arm2 move to the end of their
        // parents' children in that order, so the arms are placed after the plate.
        Plate.sprite = Resources.Load<Sprite>("Plate_0");
        Plate.gameObject.SetActive(true);
        Plate.transform.SetAsLastSibling();
        arm1.transform.SetAsLastSibling();
        arm2.transform.SetAsLastSibling();

        // Matching the basic hair means the default hair set; otherwise the new-hair set. The "_b"
        // suffix picks the front sprite.
        if (BasicHairID == HairID)
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        else
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");

        // Two ids use an animator controller instead of a sprite. Any other id gets a static
        // sprite with the animator off. An empty id shows the transparent sprite.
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
    }
    public void SetBackImage()
    {
        // Back view: the plate is hidden and the arms move to the front of their parents'
        // children; "_d" sprites are used below.
        Plate.sprite = Resources.Load<Sprite>("Plate_1");
        Plate.gameObject.SetActive(false);
        arm1.transform.SetAsFirstSibling();
        arm2.transform.SetAsFirstSibling();

        if (BasicHairID == HairID)
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_d");
        else
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_d");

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
    }
}
