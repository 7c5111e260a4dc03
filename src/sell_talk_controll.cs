/*
 * Shows one randomly chosen localized line in a speech bubble and removes the bubble after 2
 * seconds. The pool depends on whether an object named pre_award(Clone) is active: four lines if
 * it is, twelve otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class sell_talk_controll : MonoBehaviour
{

    public Text talk_text;

    // Start is called before the first frame update
    void Start()
    {
        // Reads the saved language key and runs CustomProcess_2 on the Text_cont object before any
        // lookup in text_controll.data. If Text_cont is not active, Find returns null and the call
        // throws.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject ct_obj = GameObject.Find("Text_cont");
        ct_obj.GetComponent<text_controll>().CustomProcess_2();

        // This is scheduled before the text is set, so the bubble lives 2 seconds from Start
        // whichever line is shown.
        Destroy(gameObject, 2.0f);

        if (GameObject.Find("pre_award(Clone)"))
        {
            // The roll 0–3 maps straight onto rows 835–838, e.g. 2 gives row 837.
            int talk_num = Random.Range(0, 4);

            if (talk_num == 0)
            {
                talk_text.text = string.Format("{0}", text_controll.data[835][setting_controll.lang_int]);
            }
            if (talk_num == 1)
            {
                talk_text.text = string.Format("{0}", text_controll.data[836][setting_controll.lang_int]);
            }
            if (talk_num == 2)
            {
                talk_text.text = string.Format("{0}", text_controll.data[837][setting_controll.lang_int]);
            }
            if (talk_num == 3)
            {
                talk_text.text = string.Format("{0}", text_controll.data[838][setting_controll.lang_int]);
            }

        }
        else
        {
            // The roll 0–11 maps onto rows 568–579 as 568 plus the roll, e.g. 5 gives row 573. The
            // second index is the saved language key.
            int talk_num = Random.Range(0, 12);

            if (talk_num == 0)
            {
                talk_text.text = string.Format("{0}", text_controll.data[568][setting_controll.lang_int]);
            }
            if (talk_num == 1)
            {
                talk_text.text = string.Format("{0}", text_controll.data[569][setting_controll.lang_int]);
            }
            if (talk_num == 2)
            {
                talk_text.text = string.Format("{0}", text_controll.data[570][setting_controll.lang_int]);
            }
            if (talk_num == 3)
            {
                talk_text.text = string.Format("{0}", text_controll.data[571][setting_controll.lang_int]);
            }
            if (talk_num == 4)
            {
                talk_text.text = string.Format("{0}", text_controll.data[572][setting_controll.lang_int]);
            }
            if (talk_num == 5)
            {
                talk_text.text = string.Format("{0}", text_controll.data[573][setting_controll.lang_int]);
            }
            if (talk_num == 6)
            {
                talk_text.text = string.Format("{0}", text_controll.data[574][setting_controll.lang_int]);
            }
            if (talk_num == 7)
            {
                talk_text.text = string.Format("{0}", text_controll.data[575][setting_controll.lang_int]);
            }
            if (talk_num == 8)
            {
                talk_text.text = string.Format("{0}", text_controll.data[576][setting_controll.lang_int]);
            }
            if (talk_num == 9)
            {
                talk_text.text = string.Format("{0}", text_controll.data[577][setting_controll.lang_int]);
            }
            if (talk_num == 10)
            {
                talk_text.text = string.Format("{0}", text_controll.data[578][setting_controll.lang_int]);
            }
            if (talk_num == 11)
            {
                talk_text.text = string.Format("{0}", text_controll.data[579][setting_controll.lang_int]);
            }
        }


    }
}
