/*
 * Fills the casting menu's labels with localized strings from text_controll.data, picked by the
 * saved language code, and writes fixed per-mode probability strings. Start reads the language and
 * prepares the text before calling change_lang. change_lang depends only on that shared state, so
 * calling it again after a language change refreshes every label.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class casting_text : MonoBehaviour
{
    public Text Casting_text;
    public Text Internet_text;
    public Text Street_text;
    public Text Domestic_text;
    public Text overseas_text;
    public Text trainee_text;
    public Text castingads_text;
    public Text allability_text;
    public Text casting_buy_text;
    public Text casting_name_text;
    public Text adinfoT;

    public Text rank_random_text;

    public Text Probability_Title_t;
    public Text Explain_t;
    /// <summary>
    /// Title_t and Prob_t are paired by index, and each needs at least seven entries. Titles 0 to 5
    /// reuse the same text entries (45 to 50) as the individual mode labels, so each rate line sits
    /// under its mode's name.
    /// </summary>
    public Text[] Title_t;
    public Text[] Prob_t;


    void Start ()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();
    }
    

    public void change_lang()
    {
        rank_random_text.text = string.Format("{0}", (text_controll.data[1616])[setting_controll.lang_int]);
        Casting_text.text = string.Format("{0}", (text_controll.data[44])[setting_controll.lang_int]);
        Internet_text.text = string.Format("{0}", (text_controll.data[45])[setting_controll.lang_int]);
        Street_text.text = string.Format("{0}", (text_controll.data[46])[setting_controll.lang_int]);
        Domestic_text.text = string.Format("{0}", (text_controll.data[47])[setting_controll.lang_int]);
        overseas_text.text = string.Format("{0}", (text_controll.data[48])[setting_controll.lang_int]);
        trainee_text.text = string.Format("{0}", (text_controll.data[49])[setting_controll.lang_int]);
        castingads_text.text = string.Format("{0}", (text_controll.data[50])[setting_controll.lang_int]);
        allability_text.text = string.Format("{0}", (text_controll.data[52])[setting_controll.lang_int]);
        casting_buy_text.text = string.Format("{0}", (text_controll.data[17])[setting_controll.lang_int]);
        casting_name_text.text = string.Format("{0}", (text_controll.data[51])[setting_controll.lang_int]);
        adinfoT.text = string.Format("{0}", (text_controll.data[1382])[setting_controll.lang_int]);

        // Reuses entry 44, the same text as Casting_text, for the probability window title.
        Probability_Title_t.text = string.Format("{0}", (text_controll.data[44])[setting_controll.lang_int]);
        Explain_t.text = string.Format("{0}", (text_controll.data[1614])[setting_controll.lang_int]);

        Title_t[0].text = string.Format("{0}", (text_controll.data[45])[setting_controll.lang_int]);
        Title_t[1].text = string.Format("{0}", (text_controll.data[46])[setting_controll.lang_int]);
        Title_t[2].text = string.Format("{0}", (text_controll.data[47])[setting_controll.lang_int]);
        Title_t[3].text = string.Format("{0}", (text_controll.data[48])[setting_controll.lang_int]);
        Title_t[4].text = string.Format("{0}", (text_controll.data[49])[setting_controll.lang_int]);
        Title_t[5].text = string.Format("{0}", (text_controll.data[50])[setting_controll.lang_int]);
        Title_t[6].text = string.Format("{0}", (text_controll.data[1613])[setting_controll.lang_int]);


        // Literal strings shared by all languages. Each row's rates add up to 100%; for example,
        // row 1 is 45 + 25 + 15 + 13 + 1.5 + 0.5 = 100. This code only displays them.
        Prob_t[0].text = "F : 70%, D : 30%";
        Prob_t[1].text = "F : 45%, D : 25%, C : 15%, B : 13%, A : 1.5%, S : 0.5%";
        Prob_t[2].text = "D : 48%, C : 30%, B : 19.4%, A : 2%, S : 0.6%";
        Prob_t[3].text = "D : 46%, C : 28%, B : 22.7%, A : 2.5%, S : 0.7%, SS : 0.1%";
        Prob_t[4].text = "C : 48%, B : 40%, A : 10.8%, S : 0.9%, SS : 0.3%";
        Prob_t[5].text = "F : 27%, D : 30%, C : 28%, B : 10%, A : 3.4%, S : 1.1%, SS : 0.5%";
        Prob_t[6].text = "A : 50%, S : 40%, SS : 10%";
    }
}
