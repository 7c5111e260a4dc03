/*
 * Formats shop price labels and grants the three starter packs. money_text_2 and money_text_furni
 * turn concept_price and furni_price into grouped text using the unit strings from Money_controll.
 * They use four-digit groups for some setting_controll.lang_int codes and three-digit groups
 * otherwise. Each StarterPACK method adds currency and, if trainee slots remain, draws a character
 * number in a fixed range and passes it to CheckResult, which either raises a duplicate's saved
 * stats through PlusSameData or records a new trainee through ResultIdolAdd; SetResultCard then
 * instantiates the result card. Shared state lives in static fields of gacha_controll,
 * manage_Trainee and Money_controll, and in PlayerPrefs keys built from the drawn number.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class shop_controll : MonoBehaviour
{
    /// <summary>
    /// Static, so every shop_controll instance shares it; money_text_furni formats all 9 entries,
    /// so furni_price_Text needs at least 9 labels whenever it is not empty.
    /// </summary>
    public static long[] furni_price = new long[9];

    //소장품 판매가 텍스트
    public void money_text_2()
    {
        // Index j picks both the price and its label, so concept_price_T must hold at least as
        // many entries as concept_price whenever it is not empty; if concept_price_T is empty, no
        // label is touched.
        for (int j = 0; j < concept_price.Length; j++)
        {
            for (int i = 0; i < concept_price_T.Length; i++)
            {
                // For language codes 1, 4, 5 and 6 the price is split into four-digit groups;
                // every other code goes to the else branch with three-digit groups, still labelled
                // with the same three unit strings.
                if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" || setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                {

                    long num_1, num_2, num_3, num_4;
                    // Each remainder is the part of the value below one unit: num_1 below
                    // Money_controll.jo_s (10^12), num_2 below eok_s (10^8), num_3 below man_s
                    // (10^4). Example: 123,456,789 gives num_1 123,456,789, num_2 23,456,789 and
                    // num_3 6,789.
                    num_1 = concept_price[j] % 1000000000000;
                    num_2 = concept_price[j] % 100000000;
                    num_3 = concept_price[j] % 10000;
                    num_4 = concept_price[j] % 1;

                    // The checks below are not exclusive and run in order, so a later match
                    // overwrites an earlier text. Because num_1 zero implies num_2 zero, which
                    // implies num_3 zero, the shortest form without trailing zero groups wins.
                    // Example: 1,000,500,000,000 first gets the three-group text, then num_2 == 0
                    // replaces it with 1 jo_s 5 eok_s.
                    if (concept_price[j] >= 1000000000000)
                    {
                        if (num_3 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", concept_price[j] / 1000000000000, Money_controll.jo_s, num_1 / 100000000, Money_controll.eok_s, num_2 / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (num_2 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", concept_price[j] / 1000000000000, Money_controll.jo_s, num_1 / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (num_1 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1}{2}", concept_price[j] / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        // This is reached only with a nonzero num_3, which already makes num_2 and
                        // num_1 nonzero, so all four groups are shown and the lowest group is a
                        // bare number.
                        if (num_3 != 0 && num_2 != 0 & num_1 != 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", concept_price[j] / 1000000000000, Money_controll.jo_s, num_1 / 100000000, Money_controll.eok_s, num_2 / 10000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (concept_price[j] < 1000000000000 && concept_price[j] >= 100000000)
                    {
                        // Between 10^8 and 10^12 the leading group is counted in eok_s. As above,
                        // a zero num_2 overwrites the num_3 == 0 text, so 300,000,000 ends as 3
                        // eok_s alone.
                        if (num_3 == 0 )
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", concept_price[j] / 100000000, Money_controll.eok_s, num_2 / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (num_2 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1}{2}", concept_price[j] / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        // Example: for 123,456,789, num_3 is 6,789 and num_2 is 23,456,789, so
                        // only this check matches and the label reads 1 eok_s 2,345 man_s 6,789,
                        // with n0 inserting the current culture's group separator.
                        if (num_3 != 0 && num_2 != 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", concept_price[j] / 100000000, Money_controll.eok_s, num_2 / 10000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (concept_price[j] < 100000000 && concept_price[j] >= 10000)
                    {
                        // From 10,000 to 99,999,999 one man_s group is shown, plus an optional
                        // remainder. Examples: 50,000 gives 5 man_s, and 52,300 gives 5 man_s
                        // followed by 2,300.
                        if (num_3 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1}{2}", concept_price[j] / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3}", concept_price[j] / 10000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (concept_price[j] >= 0 && concept_price[j] < 10000)
                    {
                        // Below 10,000 the whole value is printed with digit grouping. A negative
                        // price matches no branch in this method, so its label keeps whatever text
                        // it had.
                        concept_price_T[j].text = string.Format("{0:n0}{1}", concept_price[j], text_controll.G_text);
                    }
                }
                else
                {
                    long num_1, num_2, num_3, num_4;
                    // Same scheme with three-digit groups: the units sit at 10^9, 10^6 and 10^3
                    // but reuse jo_s, eok_s and man_s. Example: 1,234,567 gives num_1 1,234,567,
                    // num_2 234,567 and num_3 567, so the 10^6 branch prints 1 eok_s 234 man_s
                    // 567.
                    num_1 = concept_price[j] % 1000000000;
                    num_2 = concept_price[j] % 1000000;
                    num_3 = concept_price[j] % 1000;
                    num_4 = concept_price[j] % 1;

                    // Again the checks overwrite in order: 2,000,000,000 ends as 2 jo_s because
                    // num_1 is zero and that check comes last.
                    if (concept_price[j] >= 1000000000)
                    {
                        if (num_3 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", concept_price[j] / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (num_2 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", concept_price[j] / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (num_1 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1}{2}", concept_price[j] / 1000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        if (num_3 != 0 && num_2 != 0 & num_1 != 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", concept_price[j] / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (concept_price[j] < 1000000000 && concept_price[j] >= 1000000)
                    {
                        if (num_3 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", concept_price[j] / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (num_2 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1}{2}", concept_price[j] / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (num_3 != 0 && num_2 != 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", concept_price[j] / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (concept_price[j] < 1000000 && concept_price[j] >= 1000)
                    {
                        // From 1,000 to 999,999: 4,000 prints 4 man_s, and 4,250 prints 4 man_s
                        // 250.
                        if (num_3 == 0)
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1}{2}", concept_price[j] / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            concept_price_T[j].text = string.Format("{0:n0}{1} {2:n0}{3}", concept_price[j] / 1000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (concept_price[j] >= 0 && concept_price[j] < 1000)
                    {
                        // Values 0 to 999 are printed whole; negative values leave the label
                        // unchanged.
                        concept_price_T[j].text = string.Format("{0:n0}{1}", concept_price[j], text_controll.G_text);
                    }
                }
            }
        }
    }

    //furni판매가 텍스트
    public void money_text_furni()
    {
        // Same algorithm as money_text_2, applied to the static furni_price array and the
        // furni_price_Text labels. A change to the grouping rules must be made in both methods for
        // the two price lists to read alike.
        for (int j = 0; j < furni_price.Length; j++)
        {
            for (int i = 0; i < furni_price_Text.Length; i++)
            {
                if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" || setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                {

                    long num_1, num_2, num_3, num_4;
                    num_1 = furni_price[j] % 1000000000000;
                    num_2 = furni_price[j] % 100000000;
                    num_3 = furni_price[j] % 10000;
                    num_4 = furni_price[j] % 1;

                    // Overwrite order matters as in money_text_2: num_1 == 0 is checked last, so
                    // whole jo_s amounts print without zero groups.
                    if (furni_price[j] >= 1000000000000)
                    {
                        if (num_3 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", furni_price[j] / 1000000000000, Money_controll.jo_s, num_1 / 100000000, Money_controll.eok_s, num_2 / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (num_2 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", furni_price[j] / 1000000000000, Money_controll.jo_s, num_1 / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (num_1 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1}{2}", furni_price[j] / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        if (num_3 != 0 && num_2 != 0 & num_1 != 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", furni_price[j] / 1000000000000, Money_controll.jo_s, num_1 / 100000000, Money_controll.eok_s, num_2 / 10000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (furni_price[j] < 1000000000000 && furni_price[j] >= 100000000)
                    {
                        if (num_3 == 0 )
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", furni_price[j] / 100000000, Money_controll.eok_s, num_2 / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (num_2 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1}{2}", furni_price[j] / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (num_3 != 0 && num_2 != 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", furni_price[j] / 100000000, Money_controll.eok_s, num_2 / 10000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (furni_price[j] < 100000000 && furni_price[j] >= 10000)
                    {
                        if (num_3 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1}{2}", furni_price[j] / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3}", furni_price[j] / 10000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (furni_price[j] >= 0 && furni_price[j] < 10000)
                    {
                        furni_price_Text[j].text = string.Format("{0:n0}{1}", furni_price[j], text_controll.G_text);
                    }
                }
                else
                {
                    long num_1, num_2, num_3, num_4;
                    // Three-digit grouping for the remaining language codes, with thresholds at
                    // 10^9, 10^6 and 10^3.
                    num_1 = furni_price[j] % 1000000000;
                    num_2 = furni_price[j] % 1000000;
                    num_3 = furni_price[j] % 1000;
                    num_4 = furni_price[j] % 1;

                    if (furni_price[j] >= 1000000000)
                    {
                        if (num_3 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", furni_price[j] / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (num_2 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", furni_price[j] / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (num_1 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1}{2}", furni_price[j] / 1000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        if (num_3 != 0 && num_2 != 0 & num_1 != 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", furni_price[j] / 1000000000, Money_controll.jo_s, num_1 / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (furni_price[j] < 1000000000 && furni_price[j] >= 1000000)
                    {
                        if (num_3 == 0 )
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3}{4}", furni_price[j] / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (num_2 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1}{2}", furni_price[j] / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (num_3 != 0 && num_2 != 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", furni_price[j] / 1000000, Money_controll.eok_s, num_2 / 1000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (furni_price[j] < 1000000 && furni_price[j] >= 1000)
                    {
                        if (num_3 == 0)
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1}{2}", furni_price[j] / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            furni_price_Text[j].text = string.Format("{0:n0}{1} {2:n0}{3}", furni_price[j] / 1000, Money_controll.man_s, num_3, text_controll.G_text);
                        }
                    }
                    else if (furni_price[j] >= 0 && furni_price[j] < 1000)
                    {
                        
                        furni_price_Text[j].text = string.Format("{0:n0}{1}", furni_price[j], text_controll.G_text);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Grants starter pack 1: fixed amounts of both currencies and, if the trainee roster has room,
    /// one character drawn from numbers 110 to 129. The currency is added even when the roster is
    /// full, and the pack is marked bought either way.
    /// </summary>
    public void StarterPACK_1()
    {
        // Money_controll.G_controll is called only after both additions, so it works on the new
        // totals.
        Money_controll.alone = Money_controll.alone + 1000;
        Money_controll.idol = Money_controll.idol + 2000;

        Money_controll.G_controll();

        // The count is reloaded from PlayerPrefs before it is compared with TraineeMaxint, so both
        // the room check and the later append in ResultIdolAdd start from the saved value.
        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
        {
            // Unity's integer Random.Range excludes the upper bound, so numbers run from 110 to
            // 129. Numbers 120 to 129 get sex f and 110 to 119 get m, ten values each.
            gacha_controll.Result_Numbers_i = Random.Range(110, 130);
            gacha_controll.Result_Rank = "a";

            if (gacha_controll.Result_Numbers_i >= 120)
            {
                gacha_controll.Result_Sex = "f";
            }
            else
            {
                gacha_controll.Result_Sex = "m";
            }
            // CheckResult must run before SetResultCard, so the saved data and, for a duplicate,
            // resultcard_trainee.OwnRank are already set when the card is instantiated.
            CheckResult();
            SetResultCard();
        }

        // Disabling the button and saving starter1 as 1 make the purchase one-time; the
        // PlayerPrefs flag is the saved record, while the grey colour and the purchased text only
        // change the current view.
        starter1Button.enabled = false;
        PlayerPrefs.SetInt("starter1", 1);
        starter1Text.text = LanguageNative.instance.GetText("purchased");

        starter1Button.GetComponent<Image>().color = Color.grey;

        // GameObject.Find returns only an active object named Main_panel. If there is none, the
        // GetComponent call throws, and by then the purchase is already saved.
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetShopNotice();
    }
    public void StarterPACK_2()
    {
        // Pack 2 grants twice the currency of pack 1.
        Money_controll.alone = Money_controll.alone + 2000;
        Money_controll.idol = Money_controll.idol + 4000;

        Money_controll.G_controll();

        //랭크 s이상 확정

        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
        {
            // The draw yields 130 to 139: numbers 135 to 139 get f and 130 to 134 get m.
            gacha_controll.Result_Numbers_i = Random.Range(130, 140);
            gacha_controll.Result_Rank = "s";
            

            if (gacha_controll.Result_Numbers_i >= 135)
            {
                gacha_controll.Result_Sex = "f";
            }
            else
            {
                gacha_controll.Result_Sex = "m";
            }
            CheckResult();
            SetResultCard();
        }

        starter2Button.enabled = false;
        PlayerPrefs.SetInt("starter2", 1);
        starter2Text.text = LanguageNative.instance.GetText("purchased");

        starter2Button.GetComponent<Image>().color = Color.grey;

        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetShopNotice();
    }
    public void StarterPACK_3()
    {
        // Pack 3 grants five times the currency of pack 1.
        Money_controll.alone = Money_controll.alone + 5000;
        Money_controll.idol = Money_controll.idol + 10000;

        Money_controll.G_controll();

        //랭크 s이상 확정

        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        if(manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
        {
            // Random.Range(140, 146) yields 140 to 145: numbers 143 to 145 get f and 140 to 142
            // get m, three each.
            gacha_controll.Result_Numbers_i = Random.Range(140, 146);
            gacha_controll.Result_Rank = "ss";

            if (gacha_controll.Result_Numbers_i >= 143)
            {
                gacha_controll.Result_Sex = "f";
            }
            else
            {
                gacha_controll.Result_Sex = "m";
            }
            CheckResult();
            SetResultCard();
        }

        starter3Button.enabled = false;
        PlayerPrefs.SetInt("starter3", 1);
        starter3Text.text = LanguageNative.instance.GetText("purchased");

        starter3Button.GetComponent<Image>().color = Color.grey;

        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetShopNotice();
    }

    /// <summary>
    /// Decides whether the drawn gacha_controll.Result_Numbers_i is already owned. It first counts
    /// the pick toward the trainee quest, then searches every group member and every trainee by the
    /// number's decimal string. A match raises the existing character through PlusSameData and
    /// stops; otherwise ResultIdolAdd stores a new trainee.
    /// </summary>
    public void CheckResult()
    {
        //트레이니 조회
        QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat("TQ_0_traineePick_pt", 0);
        // The counter is stored as a float and read back after saving. It rises for duplicates
        // too, because it comes before the ownership search.
        QUEST.TQ_0_traineePick_pt++;
        PlayerPrefs.SetFloat("TQ_0_traineePick_pt", QUEST.TQ_0_traineePick_pt);
        QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat("TQ_0_traineePick_pt", 0);

        // The goal defaults to 10 picks when none is stored. Reaching it sets Quest_Tq and
        // refreshes the quest notice, and this happens again on every later pick while the count
        // stays at or above the goal.
        QUEST.TQ_0_traineePick_max = PlayerPrefs.GetFloat("TQ_0_traineePick_max", 10);
        if (QUEST.TQ_0_traineePick_pt >= QUEST.TQ_0_traineePick_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }

        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");


        if (manage_company.NumOfGroups > 0)
        {
            // Groups run from 0 to NumOfGroups-1 and members from 0 to NumofIdols_j-1. A missing
            // member key reads as an empty string and never equals a number's text.
            for (int j = 0; j < manage_company.NumOfGroups; j++)
            {
                int numOfIdols = PlayerPrefs.GetInt("NumofIdols_" + j);

                for (int k = 0; k < numOfIdols; k++)
                {
                    string tempIdol_Numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + j + "_" + k);

                    // The comparison is by text, so drawn number 125 matches a stored "125". A
                    // match returns at once, which skips the trainee search and ResultIdolAdd.
                    if (gacha_controll.Result_Numbers_i.ToString() == tempIdol_Numbers)
                    {
                        PlusSameData();
                        gacha_controll.GotoResult = false;
                        return;
                    }
                    else
                    {
                        gacha_controll.GotoResult = true;
                    }
                }
            }
        }



        // Trainees are searched after group members. Each miss sets GotoResult to true, so a full
        // search without a match leaves it true.
        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        if (manage_Trainee.NumofTrainees > 0)
        {
            for (int j = 0; j < manage_Trainee.NumofTrainees; j++)
            {
                string tempIdol_Numbers = PlayerPrefs.GetString("Trainee_Numbers_" + j);

                if (gacha_controll.Result_Numbers_i.ToString() == tempIdol_Numbers)
                {
                    PlusSameData();
                    gacha_controll.GotoResult = false;
                    return;
                }
                else
                {
                    gacha_controll.GotoResult = true;
                }
            }
        }

        // With no trainees the loop above never runs, so GotoResult is set here. Together with the
        // loop, this means every search without a match reaches ResultIdolAdd.
        if(manage_Trainee.NumofTrainees == 0)
        {
            gacha_controll.GotoResult = true;
        }


        if (gacha_controll.GotoResult == true)
        {
            ResultIdolAdd();
        }

    }

    /// <summary>
    /// Handles a duplicate draw. It reads the character's seven saved stats, works out a rank from
    /// the current fan count, then adds the character's base values from MainPlayerprefs to each
    /// stat and saves them.
    /// </summary>
    public void PlusSameData()
    {
        gacha_controll.GotoResult = false;

        string singText = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing");
        string danceText = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance");
        string varietyText = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety");
        string actText = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act");
        string writeText = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write");
        string compText = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp");
        string fanText = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan");

        // long.Parse and float.Parse throw if a key does not hold a number, so these keys must
        // already exist; ResultIdolAdd writes them when a trainee is first added. float.Parse uses
        // the current culture's decimal separator.
        long singValue = long.Parse(singText);
        long danceValue = long.Parse(danceText);
        long varietyValue = long.Parse(varietyText);
        long actValue = long.Parse(actText);
        long writeValue = long.Parse(writeText);
        long compValue = long.Parse(compText);
        // fan_f is a field so that CalculRank can read it. The cast below drops any fraction, so
        // 1234.7 becomes 1234.
        fan_f = float.Parse(fanText);

        long fanValue = (long)fan_f;

        // The rank is computed from the fan count before the bonus is added, so it reflects the
        // value the character had going into this draw.
        CalculRank();


        // Each stat grows by the same base value that ResultIdolAdd stores for a new trainee; for
        // example, sing 40 with BCD_sing 25 becomes 65. The BCD arrays must have an entry at the
        // drawn number.
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing", (singValue + MainPlayerprefs.BCD_sing[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance", (danceValue + MainPlayerprefs.BCD_dance[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety", (varietyValue + MainPlayerprefs.BCD_variety[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act", (actValue + MainPlayerprefs.BCD_act[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write", (writeValue + MainPlayerprefs.BCD_write[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp", (compValue + MainPlayerprefs.BCD_comp[gacha_controll.Result_Numbers_i]).ToString());
        // Fan is written back as a whole number, so any fractional part read from the key is lost
        // here.
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan", (fanValue + MainPlayerprefs.BCD_fan[gacha_controll.Result_Numbers_i]).ToString());

    }



    /// <summary>
    /// Records a new trainee for the drawn number. It sets the number's quest flag, appends it to
    /// the trainee list and writes base stats, condition, age and default outfit. It also clears
    /// the SNS and event flags and counts the number once toward the casting achievement.
    /// </summary>
    public void ResultIdolAdd()
    {
        QuestCheck();

        gacha_controll.GotoResult = true;

        //트레이니 돌려서 리스트 추가

        manage_Trainee.NumofTrainees++;
        // The count is saved first, and the new entry goes to index count-1, the next free slot.
        // With 3 trainees the count becomes 4 and the number is stored under Trainee_Numbers_3.
        PlayerPrefs.SetInt("NumofTrainees", manage_Trainee.NumofTrainees);

        // The sex saved beside the number comes from the caller's draw, so Result_Sex must be set
        // before CheckResult is called.
        PlayerPrefs.SetString("Trainee_Numbers_" + (manage_Trainee.NumofTrainees - 1), gacha_controll.Result_Numbers_i.ToString());
        PlayerPrefs.SetString("Trainee_Sex_" + (manage_Trainee.NumofTrainees - 1), gacha_controll.Result_Sex);

        // Per-character keys are overwritten with base values from the MainPlayerprefs.BCD arrays,
        // indexed by the drawn number. These arrays therefore need entries up to at least 145 for
        // the starter packs.
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing", MainPlayerprefs.BCD_sing[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance", MainPlayerprefs.BCD_dance[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety", MainPlayerprefs.BCD_variety[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act", MainPlayerprefs.BCD_act[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write", MainPlayerprefs.BCD_write[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp", MainPlayerprefs.BCD_comp[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan", MainPlayerprefs.BCD_fan[gacha_controll.Result_Numbers_i].ToString());


        // Condition starts full: HP and its maximum are both 100, and passion is 100.
        PlayerPrefs.SetFloat("Me_Idol_HP_" + gacha_controll.Result_Numbers_i, 100.0f);
        PlayerPrefs.SetFloat("Me_Idol_HPmax_" + gacha_controll.Result_Numbers_i, 100.0f);
        PlayerPrefs.SetFloat("Me_Idol_Passion_" + gacha_controll.Result_Numbers_i, 100.0f);


        PlayerPrefs.SetInt("Me_Idol_age_" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_age[gacha_controll.Result_Numbers_i]);


        //외형

        //특수머리착용상태null 0,
        //특수의상착용상태null 1,

        //기본머리착용null 2,
        //기본의상착용null 3,

        //기본머리착용number null 4,
        //기본의상착용number null 5,

        //특수머리착용number null 6,
        //특수의상착용number null 7,

        // 1. 특수머리착용상태null 0,
        PlayerPrefs.SetString("IdolSpHair" + gacha_controll.Result_Numbers_i, null);
        // 1. 특수의상착용상태null 1,
        PlayerPrefs.SetString("IdolSpClo" + gacha_controll.Result_Numbers_i, null);
        // 2. 기본머리착용null 2,
        PlayerPrefs.SetString("IdolHair" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_Basic_Hair[gacha_controll.Result_Numbers_i]);
        // 3. 기본의상착용null 3, 
        PlayerPrefs.SetString("IdolClo" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_Basic_Clo[gacha_controll.Result_Numbers_i]);
        // 4. 기본머리착용number null 4,
        PlayerPrefs.SetString("IdolHair_Number" + gacha_controll.Result_Numbers_i, null);
        // 5. 기본의상착용number null 5,
        PlayerPrefs.SetString("IdolClo_Number" + gacha_controll.Result_Numbers_i, null);
        // 6. 특수머리착용number null 6,
        PlayerPrefs.SetString("IdolSpHair_Number" + gacha_controll.Result_Numbers_i, null);
        // 7. 특수의상착용number null 7,
        PlayerPrefs.SetString("IdolSpClo_Number" + gacha_controll.Result_Numbers_i, null);


        //SNS 문제

        PlayerPrefs.SetInt("SNS_have_Insta" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_Face" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_Twi" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_You" + gacha_controll.Result_Numbers_i, 0);



        //이벤트 문제
        PlayerPrefs.SetInt("EventVera_s" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("EventVera_s_b" + gacha_controll.Result_Numbers_i, 0);

        ////////////////////////GPGS

        GPGS_controll.GPGS_Achieve_1 = PlayerPrefs.GetInt("GPGS_Achieve_1", 0);
        // GPGS_Casting_N plus the number is a per-character flag that is never cleared here. The
        // achievement counter therefore rises only the first time a number is added, even if the
        // same number is added again later.
        int temp_GPGS_Achieve_1_casting = PlayerPrefs.GetInt("GPGS_Casting_N" + (gacha_controll.Result_Numbers_i), 0);

        if (temp_GPGS_Achieve_1_casting == 0)
        {
            GPGS_controll.GPGS_Achieve_1++;
            PlayerPrefs.SetInt("GPGS_Achieve_1", GPGS_controll.GPGS_Achieve_1);
            PlayerPrefs.SetInt("GPGS_Casting_N" + (gacha_controll.Result_Numbers_i), 1);
            // Achieve_casting runs after the counter and flag are saved, so it sees the new
            // values.
            GPGS_controll.Achieve_casting();
        }


    }

    /// <summary>
    /// Maps the fan count in fan_f to a rank string in resultcard_trainee.OwnRank. Each tier has
    /// three bands with inclusive lower bounds; for example, 7,500 fans lies in 5,000 to 9,999 and
    /// gives D, and 250,000 gives B-.
    /// </summary>
    public void CalculRank()
    {
        // The float is truncated to a long first, so 999.9 is treated as 999 and ranks F+.
        long CalBCD_fan_2 = (long)fan_f;
        //F
        if (CalBCD_fan_2 < 1000)
        {
            // A negative count matches no band at all and leaves OwnRank with its previous value.
            if (CalBCD_fan_2 >= 0 && CalBCD_fan_2 < 100)
            {
                resultcard_trainee.OwnRank = "F-";
            }
            if (CalBCD_fan_2 >= 100 && CalBCD_fan_2 < 500)
            {
                resultcard_trainee.OwnRank = "F";
            }
            if (CalBCD_fan_2 >= 500 && CalBCD_fan_2 < 1000)
            {
                resultcard_trainee.OwnRank = "F+";
            }
        }
        //D
        if (CalBCD_fan_2 >= 1000 && CalBCD_fan_2 < 30000)
        {

            if (CalBCD_fan_2 >= 1000 && CalBCD_fan_2 < 5000)
            {
                resultcard_trainee.OwnRank = "D-";
            }
            if (CalBCD_fan_2 >= 5000 && CalBCD_fan_2 < 10000)
            {
                resultcard_trainee.OwnRank = "D";
            }
            if (CalBCD_fan_2 >= 10000 && CalBCD_fan_2 < 30000)
            {
                resultcard_trainee.OwnRank = "D+";
            }
        }
        //C
        if (CalBCD_fan_2 >= 30000 && CalBCD_fan_2 < 200000)
        {

            if (CalBCD_fan_2 >= 30000 && CalBCD_fan_2 < 50000)
            {
                resultcard_trainee.OwnRank = "C-";
            }
            if (CalBCD_fan_2 >= 50000 && CalBCD_fan_2 < 100000)
            {
                resultcard_trainee.OwnRank = "C";
            }
            if (CalBCD_fan_2 >= 100000 && CalBCD_fan_2 < 200000)
            {
                resultcard_trainee.OwnRank = "C+";
            }
        }
        //B
        if (CalBCD_fan_2 >= 200000 && CalBCD_fan_2 < 3000000)
        {

            if (CalBCD_fan_2 >= 200000 && CalBCD_fan_2 < 500000)
            {
                resultcard_trainee.OwnRank = "B-";
            }
            if (CalBCD_fan_2 >= 500000 && CalBCD_fan_2 < 1000000)
            {
                resultcard_trainee.OwnRank = "B";
            }
            if (CalBCD_fan_2 >= 1000000 && CalBCD_fan_2 < 3000000)
            {
                resultcard_trainee.OwnRank = "B+";
            }
        }
        //A
        if (CalBCD_fan_2 >= 3000000 && CalBCD_fan_2 < 20000000)
        {

            if (CalBCD_fan_2 >= 3000000 && CalBCD_fan_2 < 5000000)
            {
                resultcard_trainee.OwnRank = "A-";
            }
            if (CalBCD_fan_2 >= 5000000 && CalBCD_fan_2 < 10000000)
            {
                resultcard_trainee.OwnRank = "A";
            }
            if (CalBCD_fan_2 >= 10000000 && CalBCD_fan_2 < 20000000)
            {
                resultcard_trainee.OwnRank = "A+";
            }
        }
        //S
        if (CalBCD_fan_2 >= 20000000 && CalBCD_fan_2 < 200000000)
        {

            if (CalBCD_fan_2 >= 20000000 && CalBCD_fan_2 < 50000000)
            {
                resultcard_trainee.OwnRank = "S-";
            }
            if (CalBCD_fan_2 >= 50000000 && CalBCD_fan_2 < 100000000)
            {
                resultcard_trainee.OwnRank = "S";
            }
            if (CalBCD_fan_2 >= 100000000 && CalBCD_fan_2 < 200000000)
            {
                resultcard_trainee.OwnRank = "S+";
            }
        }
        //SS
        if (CalBCD_fan_2 >= 200000000 && CalBCD_fan_2 < 2000000000)
        {

            if (CalBCD_fan_2 >= 200000000 && CalBCD_fan_2 < 500000000)
            {
                resultcard_trainee.OwnRank = "SS-";
            }
            if (CalBCD_fan_2 >= 500000000 && CalBCD_fan_2 < 1000000000)
            {
                resultcard_trainee.OwnRank = "SS";
            }
            if (CalBCD_fan_2 >= 1000000000 && CalBCD_fan_2 < 2000000000)
            {
                resultcard_trainee.OwnRank = "SS+";
            }
        }
        //P
        if (CalBCD_fan_2 >= 2000000000)
        {

            // The top tier has no upper bound: 2,000,000,000 up to 4,999,999,999 is P-, below
            // 10,000,000,000 is P, and anything from 10,000,000,000 up is P+.
            if (CalBCD_fan_2 >= 2000000000 && CalBCD_fan_2 < 5000000000)
            {
                resultcard_trainee.OwnRank = "P-";
            }
            if (CalBCD_fan_2 >= 5000000000 && CalBCD_fan_2 < 10000000000)
            {
                resultcard_trainee.OwnRank = "P";
            }
            if (CalBCD_fan_2 >= 10000000000)
            {
                resultcard_trainee.OwnRank = "P+";
            }
        }
    }
    /// <summary>
    /// ResultIdolAdd calls this for new trainees; the duplicate path through PlusSameData does not
    /// set the flag.
    /// </summary>
    public void QuestCheck()
    {
        PlayerPrefs.SetInt("Quest_Idol_N_" + gacha_controll.Result_Numbers_i, 1);
    }
    /// <summary>
    /// Instantiate clones the ResultCard_trainee prefab into _child, which is then placed under
    /// Main_panel. _child2 keeps the loaded prefab itself so that its local position and scale can
    /// be copied.
    /// </summary>
    public void SetResultCard()
    {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/ResultCard_trainee");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/ResultCard_trainee"));
        // SetParent keeps the world position by default, which alters the local position and
        // scale, so the prefab's local values are copied back afterwards.
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
}
