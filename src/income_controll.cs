/*
 * Shows the player's money total and the change in fans as text. Start reads the language setting,
 * fills the fixed labels, copies the inspector Text references into static fields and resets
 * income_long to zero before the first display. Other classes then change income_long or
 * bad_controll.fan_N and call the static living_repeat and fan_N_repeat to refresh the texts.
 * living_repeat splits the total into unit groups whose size depends on the language.
 */
using MiniJSON;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

public class income_controll : MonoBehaviour
{
    public Text income_text, hp_of_idol_text, fan_text;

    /// <summary>
    /// Static copies of the inspector Text fields, so the static refresh methods can reach the
    /// scene's text objects. They stay null until Start has run.
    /// </summary>
    public static Text income_long_text;
    public Text income_long_text_P;

    /// <summary>
    /// income_long is the displayed total. Click rewards in love_controll are added both to it and
    /// to in_sche_click_earn.
    /// </summary>
    public static long income_long, in_sche_earn, in_sche_click_earn;

    public static Text fan_p_m_N_text;
    public Text fan_p_m_N_text_P;

    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        change_lang();

        // Must be assigned before living_repeat below, which writes through this static reference.
        income_long_text = income_long_text_P;

        fan_p_m_N_text = fan_p_m_N_text_P;

        // Resets the shared total on every Start, so the shown amount begins at zero.
        income_long = 0;
        living_repeat();
    }

    public void change_lang()
    {
        // Each label is a row of text_controll.data, looked up with lang_int as the column key.
        income_text.text = string.Format("{0}", text_controll.data[336][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", text_controll.data[339][setting_controll.lang_int]);
        hp_of_idol_text.text = string.Format("{0}", text_controll.data[340][setting_controll.lang_int]);
    }

    //보유자산
    public static void living_repeat()
    {
        // A plain grouped number is written first. For totals of zero or more, one of the branches
        // below replaces it, so this text stays only for negative totals.
        income_long_text.text = string.Format("{0:n0}{1}", income_long, text_controll.G_text);

        // Language codes 1, 4, 5 and 6 group by powers of ten thousand (10^4, 10^8, 10^12). All
        // other codes group by thousands (10^3, 10^6, 10^9) and reuse the same three unit strings
        // for those groups.
        if(setting_controll.lang_int == "1" || setting_controll.lang_int == "4" || setting_controll.lang_int == "5" || setting_controll.lang_int == "6")
        {
            long living_rest, income_rest, income_rest_rest, income_rest_rest_rest;
            // Remainders below each group size. A zero remainder means every lower group is zero,
            // so that part can be left out of the text.
            living_rest = income_long % 1000000000000;
            income_rest = income_long % 100000000;
            income_rest_rest = income_long % 10000;
            income_rest_rest_rest = income_long % 1;

            //조
            if (income_long >= 1000000000000)
            {
                // These checks run in order and later matches overwrite earlier ones. A zero
                // remainder under 10^8 implies a zero remainder under 10^4, so the shorter form
                // wins. Example: 1,234,500,000,000 gives living_rest 234,500,000,000 and
                // income_rest 0, so the text becomes 1 jo_s 2,345 eok_s followed by G_text.
                if (income_rest_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}" , income_long / 1000000000000, Money_controll.jo_s, living_rest / 100000000, Money_controll.eok_s, income_rest / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if(income_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", income_long / 1000000000000, Money_controll.jo_s, living_rest / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if(living_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1}{2}",income_long / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if(income_rest_rest != 0 && income_rest != 0 && living_rest != 0) 
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", income_long / 1000000000000, Money_controll.jo_s, living_rest / 100000000, Money_controll.eok_s, income_rest / 10000, Money_controll.man_s, income_rest_rest, text_controll.G_text);
                }
            }
            //억
            if (income_long < 1000000000000 && income_long >= 100000000)
            {
                // Same overwrite order in this range. Example: 300,050,000 has income_rest 50,000
                // and income_rest_rest 0, so it shows 3 eok_s 5 man_s followed by G_text.
                if (income_rest_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}",income_long / 100000000, Money_controll.eok_s, income_rest / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (income_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1}{2}",income_long / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (income_rest_rest != 0 && income_rest != 0) 
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",income_long / 100000000, Money_controll.eok_s, income_rest / 10000, Money_controll.man_s, income_rest_rest, text_controll.G_text);
                }
            }
            //만
            if (income_long < 100000000 && income_long >= 10000)
            {
                if (income_rest_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1}{2}",income_long / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}",income_long / 10000, Money_controll.man_s, income_rest_rest, text_controll.G_text);
                }
            }
            // Totals below one group unit are shown whole, followed by the currency text.
            if (income_long >= 0 && income_long < 10000)
            {
                income_long_text.text = string.Format("{0:n0}{1}", income_long, text_controll.G_text);
            }
        }
        else
        {
            long living_rest, income_rest, income_rest_rest, income_rest_rest_rest;
            // In this branch jo_s, eok_s and man_s label the billion, million and thousand groups.
            living_rest = income_long % 1000000000;
            income_rest = income_long % 1000000;
            income_rest_rest = income_long % 1000;
            income_rest_rest_rest = income_long % 1;

            //십억
            if (income_long >= 1000000000)
            {
                if (income_rest_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", income_long / 1000000000, Money_controll.jo_s, living_rest / 1000000, Money_controll.eok_s, income_rest / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (income_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", income_long / 1000000000, Money_controll.jo_s, living_rest / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (living_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1}{2}", income_long / 1000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (income_rest_rest != 0 && income_rest != 0 && living_rest != 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", income_long / 1000000000, Money_controll.jo_s, living_rest / 1000000, Money_controll.eok_s, income_rest / 1000, Money_controll.man_s, income_rest_rest, text_controll.G_text);
                }
            }
            //백만
            if (income_long < 1000000000 && income_long >= 1000000)
            {
                // Example: 1,250,000 has income_rest 250,000 and income_rest_rest 0, so it shows 1
                // eok_s 250 man_s followed by G_text.
                if (income_rest_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", income_long / 1000000, Money_controll.eok_s, income_rest / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (income_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1}{2}", income_long / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (income_rest_rest != 0 && income_rest != 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", income_long / 1000000, Money_controll.eok_s, income_rest / 1000, Money_controll.man_s, income_rest_rest, text_controll.G_text);
                }
            }
            //천
            if (income_long < 1000000 && income_long >= 1000)
            {
                if (income_rest_rest == 0)
                {
                    income_long_text.text = string.Format("{0:n0}{1}{2}", income_long / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    income_long_text.text = string.Format("{0:n0}{1} {2:n0}{3}", income_long / 1000, Money_controll.man_s, income_rest_rest, text_controll.G_text);
                }
            }
            if (income_long >= 0 && income_long < 1000)
            {
                income_long_text.text = string.Format("{0:n0}{1}", income_long, text_controll.G_text);
            }
        }
       
    }

    //증가한 팬 수
    public static void fan_N_repeat()
    {
        // A negative change is shown in red and already carries its minus sign from the format.
        // Zero or more is shown in black with an explicit plus.
        if(bad_controll.fan_N < 0)
        {
            fan_p_m_N_text.GetComponent<Text>().color = new Color32(255,0,0,255);
            fan_p_m_N_text.text = string.Format("{0:n0}", bad_controll.fan_N);
        }
        else
        {
            fan_p_m_N_text.GetComponent<Text>().color = new Color32(0,0,0,255);
            fan_p_m_N_text.text = string.Format("+{0:n0}" ,bad_controll.fan_N);
        }

    }
}
