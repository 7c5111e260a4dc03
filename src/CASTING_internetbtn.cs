/*
 * Reads the saved language code, reloads the shared text table, and labels this button with text
 * entry 45 in that language. It then writes a fixed price of five million into Price_t. Codes 1,
 * 4, 5 and 6 write it as 500 with a ten-thousand unit character (500 × 10,000). Codes 2, 3, 7, 8
 * and 9 write the digits in full with a currency suffix.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Purchasing;


// 돈으로 뽑기
public class CASTING_internetbtn : MonoBehaviour
{
    public Text t;
    public Text Price_t;


    void Start ()
    {
        // Every text_controll.data lookup below is indexed by this code, so it must be read before
        // them.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        t.text = string.Format("{0}", (text_controll.data[45])[setting_controll.lang_int]);

        if (setting_controll.lang_int == "1")
        {
            Price_t.text = string.Format("500만원");
        }
        if (setting_controll.lang_int == "4")
        {
            Price_t.text = string.Format("500万円");
        }
        if (setting_controll.lang_int == "5")
        {
            Price_t.text = string.Format("500万{0}", text_controll.G_text);
        }
        if (setting_controll.lang_int == "6")
        {
            Price_t.text = string.Format("500萬{0}", text_controll.G_text);
        }
        

        // Any code outside 1 to 9 matches no branch, and Price_t keeps whatever text it already
        // had.
        if (setting_controll.lang_int == "2" ||setting_controll.lang_int == "3" ||setting_controll.lang_int == "7" ||setting_controll.lang_int == "8" ||setting_controll.lang_int == "9" )
        {
            Price_t.text = string.Format("5,000,000{0}", text_controll.G_text);
        }

    }
	
	

    
}
