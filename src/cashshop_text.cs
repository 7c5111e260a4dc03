/*
 * Translates the cash-shop screen's labels and shows six game-money prices scaled by the company
 * level. On Start it reads the saved language key into setting_controll.lang_int, has the
 * text_controll component on the "Text_cont" object run CustomProcess_2, then calls change_lang.
 * change_lang looks up each label as text_controll.data[row][lang_int], computes money_price, and
 * ends by calling money_text_2, which turns each price into a grouped string with unit suffixes.
 * change_lang_ENG fills a similar set of labels from the "English" column instead of the stored
 * key.
 */
using UnityEngine;
using UnityEngine.UI;



public class cashshop_text : MonoBehaviour
{
    /// <summary>
    /// Section headers; pinkGamstonePurchase_text combines two table rows.
    /// </summary>
    public Text cashshop_text1;
    public Text moneyPurchase_text;
    public Text GamstonePurchase_text;
    public Text pinkGamstonePurchase_text;

    /// <summary>
    /// change_lang_ENG writes gamemoney_1 to gamemoney_5 from rows 12 to 16; change_lang leaves
    /// these labels as they are.
    /// </summary>
    public Text gamemoney_1;
    public Text gamemoney_2;
    public Text gamemoney_3;
    public Text gamemoney_4;
    public Text gamemoney_5;
    public Text gamemoney_6;


    public Text gamstonesation1_text;
    public Text gamstonesation2_text;
    public Text gamstonesation3_text;

    /// <summary>
    /// Gem labels, filled from rows 21 to 25.
    /// </summary>
    public Text gamstaone_1;
    public Text gamstaone_2;
    public Text gamstaone_3;
    public Text gamstaone_4;
    public Text gamstaone_5;

    /// <summary>
    /// Pink stone labels, each row 768's text followed by a fixed amount.
    /// </summary>
    public Text pinkstone_1;
    public Text pinkstone_2;
    public Text pinkstone_3;
    public Text pinkstone_4;
    public Text pinkstone_5;

    /// <summary>
    /// Every label in this array gets row 17's text.
    /// </summary>
    public Text[] buy_text;

    /// <summary>
    /// Prices in game money, matched by index to money_price_text; change_lang overwrites all six,
    /// so values set before it runs do not persist.
    /// </summary>
    public long[] money_price = new long[6];
    /// <summary>
    /// money_text_2 writes money_price_text[a] for each index a of money_price, so this array needs
    /// at least as many entries as money_price or the loop throws IndexOutOfRangeException.
    /// </summary>
    public Text[] money_price_text = new Text[6];

    // Start is called before the first frame update
    void Start()
    {

        // The language key is kept as a string, which money_text_2 compares with "1", "4", "5" and
        // "6".
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Runs before change_lang because every label reads text_controll.data; Find returns null
        // when no object is named "Text_cont", and the GetComponent call then throws.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        change_lang();

    }

    /// <summary>
    /// Reads every label from text_controll.data with setting_controll.lang_int as the column key,
    /// so it needs the table loaded and the key set, as Start arranges.
    /// </summary>
    public void change_lang()
    {
        for (int i = 0; i < buy_text.Length; i++)
        {
            buy_text[i].text = string.Format("{0}", text_controll.data[17][setting_controll.lang_int]);
        }


        cashshop_text1.text = string.Format("{0}", text_controll.data[9][setting_controll.lang_int]);
        moneyPurchase_text.text = string.Format("{0}", text_controll.data[10][setting_controll.lang_int]);
        // The header is row 768's text, a space, then row 17's text.
        pinkGamstonePurchase_text.text = string.Format("{0} {1}", text_controll.data[768][setting_controll.lang_int], text_controll.data[17][setting_controll.lang_int]);
        GamstonePurchase_text.text = string.Format("{0}", text_controll.data[11][setting_controll.lang_int]);

        gamstaone_1.text = string.Format("{0}", text_controll.data[21][setting_controll.lang_int]);
        gamstaone_2.text = string.Format("{0}", text_controll.data[22][setting_controll.lang_int]);
        gamstaone_3.text = string.Format("{0}", text_controll.data[23][setting_controll.lang_int]);
        gamstaone_4.text = string.Format("{0}", text_controll.data[24][setting_controll.lang_int]);
        gamstaone_5.text = string.Format("{0}", text_controll.data[25][setting_controll.lang_int]);

        // These amounts are fixed literals and do not go through money_text_2's grouping.
        pinkstone_1.text = string.Format("{0} 2500", text_controll.data[768][setting_controll.lang_int]);
        pinkstone_2.text = string.Format("{0} 5000", text_controll.data[768][setting_controll.lang_int]);
        pinkstone_3.text = string.Format("{0} 10000", text_controll.data[768][setting_controll.lang_int]);
        pinkstone_4.text = string.Format("{0} 50000", text_controll.data[768][setting_controll.lang_int]);
        pinkstone_5.text = string.Format("{0} 100000", text_controll.data[768][setting_controll.lang_int]);

        // Each price is a base amount times Company_controll.Company_Lv; the L suffix keeps the
        // multiply in long. With a level of 3, entry 0 is 300,000,000. The largest entry stays
        // exact while the level is below about 461 million.
        money_price[0] = 100000000L * Company_controll.Company_Lv;
        money_price[1] = 200000000L * Company_controll.Company_Lv;
        money_price[2] = 400000000L * Company_controll.Company_Lv;
        money_price[3] = 1000000000L * Company_controll.Company_Lv;
        money_price[4] = 2000000000L*Company_controll.Company_Lv;
        money_price[5] = 20000000000L*Company_controll.Company_Lv;

        // Called last so it formats the prices just computed.
        money_text_2();

    }

    /// <summary>
    /// Uses the "English" column whatever lang_int holds; it sets the game-money labels but not the
    /// pink stone labels or the prices.
    /// </summary>
    public void change_lang_ENG()
    {
        for (int i = 0; i < buy_text.Length; i++)
        {
            buy_text[i].text = string.Format("{0}", text_controll.data[17]["English"]);
        }

        cashshop_text1.text = string.Format("{0}", text_controll.data[9]["English"]);
        moneyPurchase_text.text = string.Format("{0}", text_controll.data[10]["English"]);
        GamstonePurchase_text.text = string.Format("{0}", text_controll.data[11]["English"]);

        gamemoney_1.text = string.Format("{0}", text_controll.data[12]["English"]);
        gamemoney_2.text = string.Format("{0}", text_controll.data[13]["English"]);
        gamemoney_3.text = string.Format("{0}", text_controll.data[14]["English"]);
        gamemoney_4.text = string.Format("{0}", text_controll.data[15]["English"]);
        gamemoney_5.text = string.Format("{0}", text_controll.data[16]["English"]);


        gamstaone_1.text = string.Format("{0}", text_controll.data[21]["English"]);
        gamstaone_2.text = string.Format("{0}", text_controll.data[22]["English"]);
        gamstaone_3.text = string.Format("{0}", text_controll.data[23]["English"]);
        gamstaone_4.text = string.Format("{0}", text_controll.data[24]["English"]);
        gamstaone_5.text = string.Format("{0}", text_controll.data[25]["English"]);

    }


    /// <summary>
    /// Builds each price string from row 12's text, number parts formatted with n0 (group
    /// separators of the current culture), Money_controll's suffix strings and
    /// text_controll.G_text. Within a band the if blocks run in sequence and a later match
    /// overwrites an earlier one, so the roundest form wins.
    /// </summary>
    public void money_text_2()
    {


        // Index a selects both the price and the text it writes.
        for (int a = 0; a < money_price.Length; a++)
        {

            for (int b = 0; b < money_price_text.Length; b++)
            {
                // Keys "1", "4", "5" and "6" split the amount in steps of 10^4, with man_s, eok_s
                // and jo_s at 10^4, 10^8 and 10^12; every other key uses steps of 10^3 with the
                // same three suffixes at 10^3, 10^6 and 10^9.
                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                {
                    // Example: 2,000,000,000,000 divides by 10^4, then 10^8, then 10^12, so the
                    // text ends as 2 with jo_s and G_text.
                    if (money_price[a] >= 1000000000000)
                    {
                        if (money_price[a] % 10000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4} {5:n0}{6}{7}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000000000, Money_controll.jo_s, (money_price[a] % 1000000000000) / 100000000, Money_controll.eok_s, (money_price[a] % 100000000) / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (money_price[a] % 100000000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4}{5}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000000000, Money_controll.jo_s, (money_price[a] % 1000000000000) / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (money_price[a] % 1000000000000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2}{3}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        // Reached only when the last four digits are nonzero; then all four parts
                        // are shown, including the remainder below 10^4.
                        if (money_price[a] % 10000 != 0 && money_price[a] % 100000000 != 0 && money_price[a] % 1000000000000 != 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4} {5:n0}{6} {7:n0}{8}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000000000, Money_controll.jo_s, (money_price[a] % 1000000000000) / 100000000, Money_controll.eok_s, (money_price[a] % 100000000) / 10000, Money_controll.man_s, (money_price[a] % 10000), text_controll.G_text);
                        }
                    }

                    // Example: 20,000,000,000 (entry 5 at level 1) first becomes 200 eok_s 0
                    // man_s, then the next test overwrites it with 200 and eok_s alone.
                    if (money_price[a] < 1000000000000 && money_price[a] >= 100000000)
                    {
                        if (money_price[a] % 10000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4}{5}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 100000000, Money_controll.eok_s, (money_price[a] % 100000000) / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (money_price[a] % 100000000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2}{3}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        // Only amounts with nonzero last four digits get here, and they show that
                        // remainder as a third part.
                        if (money_price[a] % 10000 != 0 && money_price[a] % 100000000 != 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4} {5:n0}{6}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 100000000, Money_controll.eok_s, (money_price[a] % 100000000) / 10000, Money_controll.man_s, (money_price[a] % 10000), text_controll.G_text);
                        }
                    }

                    // Below 10^8 the amount is whole man units plus an optional remainder; 25,000
                    // gives 2 with man_s, then 5,000.
                    if (money_price[a] < 100000000 && money_price[a] >= 10000)
                    {
                        if (money_price[a] % 10000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2}{3}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 10000, Money_controll.man_s, money_price[a] % 10000, text_controll.G_text);
                        }

                    }

                    // A value below zero matches none of the bands in this branch and leaves the
                    // text unchanged.
                    if (money_price[a] >= 0 && money_price[a] < 10000)
                    {
                        money_price_text[a].text = string.Format("{0} {1:n0}{2}", text_controll.data[12][setting_controll.lang_int], money_price[a], text_controll.G_text);
                    }

                }
                else
                {
                    // Example: entry 5 at level 2 is 40,000,000,000; it passes all three
                    // divisibility tests in turn, so the final text is 40 with jo_s and G_text.
                    if (money_price[a] >= 1000000000)
                    {
                        if (money_price[a] % 1000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4} {5:n0}{6}{7}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000000, Money_controll.jo_s, (money_price[a] % 1000000000) / 1000000, Money_controll.eok_s, (money_price[a] % 1000000) / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (money_price[a] % 1000000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4}{5}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000000, Money_controll.jo_s, (money_price[a] % 1000000000) / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (money_price[a] % 1000000000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2}{3}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        // Only amounts whose last three digits are nonzero reach this form, which
                        // adds a fourth part with no suffix.
                        if (money_price[a] % 1000 != 0 && money_price[a] % 1000000 != 0 && money_price[a] % 1000000000 != 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4} {5:n0}{6} {7:n0}{8}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000000, Money_controll.jo_s, (money_price[a] % 1000000000) / 1000000, Money_controll.eok_s, (money_price[a] % 1000000) / 1000, Money_controll.man_s, (money_price[a] % 1000), text_controll.G_text);
                        }
                    }

                    // Example: 1,500,000 divides by 10^3 but not 10^6, so it shows 1 with eok_s
                    // and then 500 with man_s.
                    if (money_price[a] < 1000000000 && money_price[a] >= 1000000)
                    {
                        if (money_price[a] % 1000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4}{5}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000, Money_controll.eok_s, (money_price[a] % 1000000) / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (money_price[a] % 1000000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2}{3}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (money_price[a] % 1000 != 0 && money_price[a] % 1000000 != 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4} {5:n0}{6}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000000, Money_controll.eok_s, (money_price[a] % 1000000) / 1000, Money_controll.man_s, (money_price[a] % 1000), text_controll.G_text);
                        }
                    }

                    // Example: 2,500 is not a multiple of 1,000, so it shows 2 with man_s and then
                    // 500.
                    if (money_price[a] < 1000000 && money_price[a] >= 1000)
                    {
                        if (money_price[a] % 1000 == 0)
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2}{3}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            money_price_text[a].text = string.Format("{0} {1:n0}{2} {3:n0}{4}", text_controll.data[12][setting_controll.lang_int], money_price[a] / 1000, Money_controll.man_s, money_price[a] % 1000, text_controll.G_text);
                        }

                    }

                    // Unlike every other form, this one omits row 12's label and prints only the
                    // number and G_text.
                    if (money_price[a] >= 0 && money_price[a] < 1000)
                    {
                        money_price_text[a].text = string.Format("{0:n0}{1}", money_price[a], text_controll.G_text);
                    }



                }




            }

        }
    }

}
