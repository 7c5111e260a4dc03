/*
 * Formats the signed balance Price_living into Price_t.text, breaking it into up to four unit
 * groups separated by spaces and ending with text_controll.G_text. Language codes "1", "4", "5"
 * and "6" use groups of 10^12, 10^8 and 10^4, and every other code uses groups of 10^9, 10^6 and
 * 10^3, with the same three unit strings. The first scheme also plays yeah() or fail() on the
 * audio_controll of the object named BGM_cont, depending on the sign. Negative balances end up red
 * and play fail().
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Event : MonoBehaviour
{

    /// <summary>
    /// Reads Price_living and the static language and unit strings, and writes Price_t. It needs an
    /// active object named BGM_cont whenever a sound plays.
    /// </summary>
    public void money_text()
    {

        // Uses the non-short-circuit |, so every comparison runs. Either way the result is the
        // same true or false.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            // C# % keeps the dividend's sign, so for negative balances p0, p1 and p2 are negative
            // or zero. That is why the lower groups are later multiplied by -1. Example:
            // 1,234,567,890,000 gives p0 = 234,567,890,000, p1 = 67,890,000 and p2 = 0.
            long p0 = Price_living % 1000000000000;
            long p1 = Price_living % 100000000;
            long p2 = Price_living % 10000;

            // Runs for any negative value before the range blocks. The range block and the final
            // check further down call fail() again.
            if (Price_living < 0)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                Price_t.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
            }

            // The range blocks are disjoint and together cover every long, so exactly one of them
            // writes the text.
            if (Price_living <= -1000000000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();

                // Divisibility nests: p0 == 0 implies p1 == 0, which implies p2 == 0. The later
                // ifs overwrite earlier ones with shorter text, so the last matching one wins.
                // With the example, p2 == 0 alone gives "1 jo 2,345 eok 6,789 man".
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + " {2:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 1000000000000, p0 / 100000000 * -1, p1 / 10000 * -1);
                }
                // A zero middle group still prints when a lower group is non-zero. For example,
                // 1,000,000,050,000 gives "1 jo 0 eok 5 man".
                if (p1 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + "" + text_controll.G_text, Price_living / 1000000000000, p0 / 100000000 * -1);
                }
                // p0 == 0 means the value is an exact multiple of 10^12, so only the leading group
                // is shown.
                if (p0 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + "" + text_controll.G_text, Price_living / 1000000000000);
                }
                // Reached only when p2 is non-zero, which forces p1 and p0 to be non-zero as well.
                // All four groups are then shown, and only the first carries the minus sign.
                if (p2 != 0 & p1 != 0 & p0 != 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + " {2:n0}" + Money_controll.man_s + " {3:n0}" + text_controll.G_text, Price_living / 1000000000000, p0 / 100000000 * -1, p1 / 10000 * -1, p2 * -1);
                }
            }
            // Integer division truncates toward zero, so the leading group keeps the sign. For
            // example, -250,000,000 gives -2 eok and p1/10000*-1 = 5,000 man.
            if (-1000000000000 < Price_living & Price_living <= -100000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + " {1:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 100000000, p1 / 10000 * -1);
                }
                if (p1 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + "" + text_controll.G_text, Price_living / 100000000);
                }
                if (p2 != 0 & p1 != 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + " {1:n0}" + Money_controll.man_s + " {2:n0}" + text_controll.G_text, Price_living / 100000000, p1 / 10000 * -1, p2 * -1);
                }
            }
            // Example: -123,456 gives Price_living/10000 = -12 and p2*-1 = 3,456, so the text is
            // "-12 man 3,456".
            if (-100000000 < Price_living & Price_living <= -10000)   //man
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 10000);
                }
                else
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.man_s + " {1:n0}" + text_controll.G_text, Price_living / 10000, p2 * -1);
                }

            }
            // Values above -10,000 have no unit group and are printed whole with their sign.
            if (0 > Price_living & Price_living > -10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                Price_t.text = string.Format("{0:n0}" + text_controll.G_text, Price_living);
            }
            // The positive blocks mirror the negative ones without sign flips and play yeah()
            // instead of fail().
            if (Price_living >= 1000000000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + " {2:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 1000000000000, p0 / 100000000, p1 / 10000);
                }
                if (p1 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + "" + text_controll.G_text, Price_living / 1000000000000, p0 / 100000000);
                }
                if (p0 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + "" + text_controll.G_text, Price_living / 1000000000000);
                }
                if (p2 != 0 & p1 != 0 & p0 != 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + " {2:n0}" + Money_controll.man_s + " {3:n0}" + text_controll.G_text, Price_living / 1000000000000, p0 / 100000000, p1 / 10000, p2);
                }
            }
            // As in the negative case, p1 == 0 implies p2 == 0. The eok-only text therefore
            // overwrites the eok-and-man text.
            if (Price_living < 1000000000000 & Price_living >= 100000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + " {1:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 100000000, p1 / 10000);
                }
                if (p1 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + "" + text_controll.G_text, Price_living / 100000000);
                }
                if (p2 != 0 & p1 != 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + " {1:n0}" + Money_controll.man_s + " {2:n0}" + text_controll.G_text, Price_living / 100000000, p1 / 10000, p2);
                }                
            }
            if (Price_living < 100000000 & Price_living >= 10000)   //man
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 10000);
                }
                else
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.man_s + " {1:n0}" + text_controll.G_text, Price_living / 10000, p2);
                }
            }
            // Zero falls in this block and plays yeah().
            if (Price_living >= 0 & Price_living < 10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                Price_t.text = string.Format("{0:n0}" + text_controll.G_text, Price_living);
            }


        }

        else
        {
            // Reloads lang_int from PlayerPrefs after the branch has already been chosen. A
            // changed setting therefore affects only the next call.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

            // The same unit strings now label steps of 10^9, 10^6 and 10^3. This branch plays no
            // sound inside its range blocks.
            long p0 = Price_living % 1000000000;
            long p1 = Price_living % 1000000;
            long p2 = Price_living % 1000;



            // Uses the same overwrite order as the first scheme, because p0 == 0 implies p1 == 0,
            // which implies p2 == 0.
            if (Price_living <= -1000000000)
            {
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + " {2:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 1000000000, p0 / 1000000 * -1, p1 / 1000 * -1);
                }
                if (p1 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + "" + text_controll.G_text, Price_living / 1000000000, p0 / 1000000 * -1);
                }
                if (p0 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + "" + text_controll.G_text, Price_living / 1000000000);
                }
                if (p2 != 0 & p1 != 0 & p0 != 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + " {2:n0}" + Money_controll.man_s + " {3:n0}" + text_controll.G_text, Price_living / 1000000000, p0 / 1000000 * -1, p1 / 1000 * -1, p2 * -1);
                }
            }
            // Example: 2,500,000 in the positive twin of this block gives p1 = 500,000 and p2 = 0.
            // The text becomes "2 eok 500 man", and the later ifs do not match.
            if (-1000000000 < Price_living & Price_living <= -1000000)
            {
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + " {1:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 1000000, p1 / 1000 * -1);
                }
                if (p1 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + "" + text_controll.G_text, Price_living / 1000000);
                }
                if (p2 != 0 & p1 != 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + " {1:n0}" + Money_controll.man_s + " {2:n0}" + text_controll.G_text, Price_living / 1000000, p1 / 1000 * -1, p2 * -1);
                }
            }
            // Example: -4,020 gives Price_living/1000 = -4 and p2*-1 = 20, so the text is "-4 man
            // 20".
            if (-1000000 < Price_living & Price_living <= -1000)   //man
            {
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 1000);
                }
                else
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.man_s + " {1:n0}" + text_controll.G_text, Price_living / 1000, p2 * -1);
                }

            }
            // Values above -1,000 print whole with their sign.
            if (0 > Price_living & Price_living > -1000)
            {
                Price_t.text = string.Format("{0:n0}" + text_controll.G_text, Price_living);
            }
            // The full four-group text requires all remainders to be non-zero. An exact multiple
            // of 10^9 keeps only the leading group.
            if (Price_living >= 1000000000)
            {
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + " {2:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 1000000000, p0 / 1000000, p1 / 1000);
                }
                if (p1 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + "" + text_controll.G_text, Price_living / 1000000000, p0 / 1000000);
                }
                if (p0 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + "" + text_controll.G_text, Price_living / 1000000000);
                }
                if (p2 != 0 & p1 != 0 & p0 != 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.jo_s + " {1:n0}" + Money_controll.eok_s + " {2:n0}" + Money_controll.man_s + " {3:n0}" + text_controll.G_text, Price_living / 1000000000, p0 / 1000000, p1 / 1000, p2);
                }
            }
            // A value that is a multiple of 10^6 ends at the p1 == 0 text, because that if comes
            // after the p2 == 0 one.
            if (Price_living < 1000000000 & Price_living >= 1000000)
            {
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + " {1:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 1000000, p1 / 1000);
                }
                if (p1 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + "" + text_controll.G_text, Price_living / 1000000);
                }
                if (p2 != 0 & p1 != 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.eok_s + " {1:n0}" + Money_controll.man_s + " {2:n0}" + text_controll.G_text, Price_living / 1000000, p1 / 1000, p2);
                }
            }
            if (Price_living < 1000000 & Price_living >= 1000)   //man
            {
                if (p2 == 0)
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.man_s + "" + text_controll.G_text, Price_living / 1000);
                }
                else
                {
                    Price_t.text = string.Format("{0:n0}" + Money_controll.man_s + " {1:n0}" + text_controll.G_text, Price_living / 1000, p2);
                }
            }
            // Zero lands here and prints as a single 0 group.
            if (Price_living >= 0 & Price_living < 1000)
            {
                Price_t.text = string.Format("{0:n0}" + text_controll.G_text, Price_living);
            }
        }
        // Applies to both schemes after the text is set, so negative balances in the
        // thousand-based scheme also play fail() and turn the label red. Nothing shown here sets
        // the colour for non-negative balances.
        if (Price_living < 0)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
            Price_t.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
        }
    }
}
