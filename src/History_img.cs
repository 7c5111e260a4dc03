/*
 * Fills one row of a company history list from a packed text entry. The row object's name is split
 * on '/', and its second part indexes manage_company.Cuttinghistory_t. That entry is cut into two
 * leading fields, a payload and a type code. Start turns them into localized text in Info_t and an
 * icon chosen by the type code. Language codes 1, 4, 5 and 6 print the first field before the
 * second, while 2, 3, 7, 8 and 9 print them the other way round. All work runs once in Start, and
 * any other language code leaves the text untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class History_img : MonoBehaviour
{
    public Text Info_t;
    public Image Icon;
    /// <summary>
    /// The language code is read from PlayerPrefs and CustomProcess runs before any lookup, because
    /// every text_controll.data row below is indexed by setting_controll.lang_int.
    /// </summary>
    void Start() {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        // The object name must contain a '/' followed by an integer; for example 'row/4' reads
        // entry 4. Without it, the index or int.Parse throws.
        string[] name_N = gameObject.name.Split('/');
        string temp = manage_company.Cuttinghistory_t[int.Parse(name_N[1])];
        // An entry needs a ':' and, after it, a '='. For example '3,12:500=1' gives leading fields
        // '3' and '12', payload '500' and type code '1'. Only the text between the first and
        // second ':' is used as the payload part.
        string[] name_N_2 = manage_company.Cuttinghistory_t[int.Parse(name_N[1])].Split(':');
        // The part before ':' must hold a ',' so that both leading fields exist; each is printed
        // with text row 389 or 390 after it.
        string[] name_N_3 = name_N_2[0].Split(',');
        string[] name_N_4 = name_N_2[1].Split('=');
        string name_N_5 = PlayerPrefs.GetString("CompanyHistory_st", ".");
        // The single '|' evaluates every comparison; since they have no side effects, the result
        // is the same as with '||'.
        if(setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
            // Type code '0' prints the payload followed by row 791. The code is one string, so at
            // most one of these separately tested branches matches.
            if(name_N_4[1] == "0") {
                Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], text_controll.data[791][setting_controll.lang_int]);
            }
            // Type '1' joins the payload and row 725 with no space between them, unlike the other
            // types.
            if(name_N_4[1] == "1") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4}{5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], text_controll.data[725][setting_controll.lang_int]);
                Info_t.text = name_S;
            }
            // Type '2' expects a payload of three '/'-separated fields, for example 'A/3/B'. The
            // album phrase is built from literal text for each language, so codes 1, 4, 5 and 6
            // each have their own line, all ending with row 792.
            if(name_N_4[1] == "2") {
                string[] name_N_7 = name_N_4[0].Split('/');
                if(setting_controll.lang_int == "1")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_7[0] + "의 " + name_N_7[1] + "번째 앨범 " + name_N_7[2], text_controll.data[792][setting_controll.lang_int]);
                if(setting_controll.lang_int == "4")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_7[0] + "の" + name_N_7[1] + "番目のアルバム" + name_N_7[2], text_controll.data[792][setting_controll.lang_int]);
                if(setting_controll.lang_int == "5")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_7[0] + "第" + name_N_7[1] + "张专辑" + name_N_7[2], text_controll.data[792][setting_controll.lang_int]);
                if(setting_controll.lang_int == "6")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_7[0] + "第" + name_N_7[1] + "張專輯" + name_N_7[2], text_controll.data[792][setting_controll.lang_int]);
            }
            // Type '3' has the same layout as type '0', with row 149 in place of row 791.
            if(name_N_4[1] == "3") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], text_controll.data[149][setting_controll.lang_int]);
                Info_t.text = name_S;
            }
            // Types '4', '5' and '6' differ only in the fixed amount placed between rows 809 and
            // 793: '100K', '1,000K' and '10,000K'.
            if(name_N_4[1] == "4") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], text_controll.data[809][setting_controll.lang_int] + "100K" + text_controll.data[793][setting_controll.lang_int]);
                Info_t.text = name_S;
            }
            if(name_N_4[1] == "5") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], text_controll.data[809][setting_controll.lang_int] + "1,000K" + text_controll.data[793][setting_controll.lang_int]);
                Info_t.text = name_S;
            }
            if(name_N_4[1] == "6") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], text_controll.data[809][setting_controll.lang_int] + "10,000K" + text_controll.data[793][setting_controll.lang_int]);
                Info_t.text = name_S;
            }
            // Type '7' treats the payload as a count. Codes 1 and 4 append literal counter text,
            // and the other codes choose an English ordinal suffix below.
            if(name_N_4[1] == "7") {
                if(setting_controll.lang_int == "1")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4}번째 {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], text_controll.data[506][setting_controll.lang_int]);
                if(setting_controll.lang_int == "4")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], "番目の " + text_controll.data[506][setting_controll.lang_int]);

                // The 'th' text is written first and then replaced when the last character is 1, 2
                // or 3; for example '21' ends in '1' and gets 'st ' before row 506. The payload
                // must be non-empty, since Substring(_cnt - 1) needs at least one character.
                if(setting_controll.lang_int != "1" && setting_controll.lang_int != "4") {
                    string _txt = name_N_4[0];
                    int _cnt = _txt.Length;
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], "th " + text_controll.data[506][setting_controll.lang_int]);
                    if(_txt.Substring(_cnt - 1) == "1")
                        Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], "st " + text_controll.data[506][setting_controll.lang_int]);
                    if(_txt.Substring(_cnt - 1) == "2")
                        Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], "nd " + text_controll.data[506][setting_controll.lang_int]);
                    if(_txt.Substring(_cnt - 1) == "3")
                        Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_4[0], "rd " + text_controll.data[506][setting_controll.lang_int]);
                }
            }
            // Type '8' expects 'text/k' where k is an integer offset. The quoted text comes from
            // row 1287 + k, so k = 2 reads row 1289, and row 1349 follows it.
            if(name_N_4[1] == "8") {
                string[] name_N_7 = name_N_4[0].Split('/');
                Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} '{5}' {6}", name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_7[0], text_controll.data[1287 + int.Parse(name_N_7[1])][setting_controll.lang_int], text_controll.data[1349][setting_controll.lang_int]);
            }
        }
        // This group uses the same type codes but prints the second leading field and row 390
        // first, then the first field and row 389.
        if(setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "7" | setting_controll.lang_int == "8" | setting_controll.lang_int == "9") {
            if(name_N_4[1] == "0") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], text_controll.data[791][setting_controll.lang_int]);
                Info_t.text = name_S;
            }
            if(name_N_4[1] == "1") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4}{5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], text_controll.data[725][setting_controll.lang_int]);
                Info_t.text = name_S;
            }
            // Here _txt is the index of the last character of the middle field. For 'A/3/B',
            // Substring(0) of '3' is '3', so the 'rd Album' line replaces the default 'th Album'
            // one.
            if(name_N_4[1] == "2") {
                string[] name_N_7 = name_N_4[0].Split('/');
                int _txt = name_N_7[1].Length - 1;
                Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_7[0] + "'s" + name_N_7[1] + "th Album" + name_N_7[2], text_controll.data[792][setting_controll.lang_int]);
                if(name_N_7[1].Substring(_txt) == "1")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_7[0] + "'s" + name_N_7[1] + "st Album" + name_N_7[2], text_controll.data[792][setting_controll.lang_int]);
                if(name_N_7[1].Substring(_txt) == "2")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_7[0] + "'s" + name_N_7[1] + "nd Album" + name_N_7[2], text_controll.data[792][setting_controll.lang_int]);
                if(name_N_7[1].Substring(_txt) == "3")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_7[0] + "'s" + name_N_7[1] + "rd Album" + name_N_7[2], text_controll.data[792][setting_controll.lang_int]);
            }
            if(name_N_4[1] == "3") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], text_controll.data[149][setting_controll.lang_int]);
                Info_t.text = name_S;
            }
            // The fixed amount comes after rows 809 and 793 instead of between them, and row 809
            // is followed by two spaces.
            if(name_N_4[1] == "4") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], text_controll.data[809][setting_controll.lang_int] + "  " + text_controll.data[793][setting_controll.lang_int] + "100K");
                Info_t.text = name_S;
            }
            if(name_N_4[1] == "5") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], text_controll.data[809][setting_controll.lang_int] + "  " + text_controll.data[793][setting_controll.lang_int] + "1,000K");
                Info_t.text = name_S;
            }
            if(name_N_4[1] == "6") {
                string name_S = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], text_controll.data[809][setting_controll.lang_int] + "  " + text_controll.data[793][setting_controll.lang_int] + "10,000K");
                Info_t.text = name_S;
            }
            // This group always uses the English ordinal suffix, chosen from the payload's last
            // character in the same way as in the first group.
            if(name_N_4[1] == "7") {
                string _txt = name_N_4[0];
                int _cnt = _txt.Length;
                Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], "th " + text_controll.data[506][setting_controll.lang_int]);
                if(_txt.Substring(_cnt - 1) == "1")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], "st " + text_controll.data[506][setting_controll.lang_int]);
                if(_txt.Substring(_cnt - 1) == "2")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], "nd " + text_controll.data[506][setting_controll.lang_int]);
                if(_txt.Substring(_cnt - 1) == "3")
                    Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5}", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_4[0], "rd " + text_controll.data[506][setting_controll.lang_int]);
            }
            // Row 1349 comes before the quoted text from row 1287 + k, the reverse of the first
            // group's order.
            if(name_N_4[1] == "8") {
                string[] name_N_7 = name_N_4[0].Split('/');
                Info_t.text = string.Format("{0}{1} {2}{3}  :  {4} {5} '{6}'", name_N_3[1], text_controll.data[390][setting_controll.lang_int], name_N_3[0], text_controll.data[389][setting_controll.lang_int], name_N_7[0], text_controll.data[1349][setting_controll.lang_int], text_controll.data[1287 + int.Parse(name_N_7[1])][setting_controll.lang_int]);
            }
        }
        //아이콘 넣기 시작
        if(name_N_4[1] == "0") {
            // Icons depend only on the type code, not on the language, and each sprite is loaded
            // by name from Resources.
            Icon.sprite = Resources.Load<Sprite>("icon_159_4");
        }
        if(name_N_4[1] == "1") {
            Icon.sprite = Resources.Load<Sprite>("icon_171");
        }
        // Types '2', '4', '5' and '6' share one icon.
        if(name_N_4[1] == "2" || name_N_4[1] == "4" || name_N_4[1] == "5" || name_N_4[1] == "6") {
            Icon.sprite = Resources.Load<Sprite>("icon_166");
        }
        if(name_N_4[1] == "3") {
            Icon.sprite = Resources.Load<Sprite>("icon_171_1");
        }
        if(name_N_4[1] == "7") {
            Icon.sprite = Resources.Load<Sprite>("icon_167");
        }
        if(name_N_4[1] == "8") {
            Icon.sprite = Resources.Load<Sprite>("icon_119_mini_b");
        }
        // SetNativeSize runs even when no type matched, resizing the image to the sprite it
        // already had.
        Icon.SetNativeSize();
        //아이콘 넣기 끝
    }
}
