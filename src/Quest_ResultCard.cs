/*
 * Shows a shop result card: it spawns one or two result product prefabs under the "top_bar_result"
 * object and fills localized title and message texts. Start stores the language key from
 * PlayerPrefs, calls CustomProcess_2 on text_controll, then branches on FancyShop flags: hair or
 * clothes, and single or double result. The static newInt works as a hidden argument to
 * InstantResult_Hair and InstantResult_Clo and decides what the spawned object is named. In the
 * double path the exit button stays hidden until change_text runs 3.6 seconds later. ExitBtn
 * refreshes the main panel's notice and destroys the card.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quest_ResultCard : MonoBehaviour
{
    public Text tilte_text;
    public Text content_text;

    /// <summary>
    /// Static, so every card shares it. Set it just before each InstantResult call: 0 names the
    /// spawn "NewResult", any other value names it "Product".
    /// </summary>
    public static int newInt;

    public GameObject btn_exit;

    /// <summary>
    /// Result is the most recently spawned instance. Result_r is the loaded prefab asset and is
    /// used only to copy its local scale.
    /// </summary>
    private GameObject Result;
    private GameObject Result_r;

    public GameObject Parent;

    // Start is called before the first frame update
    private void Start()
    {
        // Every text_controll.data lookup below is keyed by this string, so it is assigned and
        // CustomProcess_2 is called before any text is read.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);

        // The two checks on ResultHairOrClo are opposites, as are the checks on each Goto flag, so
        // exactly one of the four branches runs.
        if (FancyShop.ResultHairOrClo)
        {
            if (FancyShop.GotoResultHair)
            {
                newInt = 1;
                // Word order depends on language. Keys "1" and "4" put row 171 before row 352.
                // Keys "2", "5", "6" and "3" put row 352 first and add a period. Any other key
                // leaves content_text unchanged.
                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4")
                    content_text.text = string.Format("{0}{1}", text_controll.data[171][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
                if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int],
                        text_controll.data[171][setting_controll.lang_int]);
                if (setting_controll.lang_int == "3")
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int],
                        text_controll.data[171][setting_controll.lang_int]);
                InstantResult_Hair();
                GetComponent<Animator>().runtimeAnimatorController =
                    Resources.Load("Animation/ResultCard") as RuntimeAnimatorController;
            }
            if (!FancyShop.GotoResultHair)
            {
                // Two spawns. The first, with newInt 0, is named "NewResult". The second, with
                // newInt 1, is named "Product". Both go to the same local position, and newInt
                // stays 1 afterwards.
                newInt = 0;
                InstantResult_Hair();
                newInt = 1;
                InstantResult_Hair();

                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4")
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                if (setting_controll.lang_int == "3")
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);

                // Invoke finds the method by its name string, so renaming change_text would stop
                // the exit button from ever reappearing.
                Invoke("change_text", 3.6f);
                btn_exit.SetActive(false);
                GetComponent<Animator>().runtimeAnimatorController =
                    Resources.Load("Animation/ResultCard_SAME") as RuntimeAnimatorController;
            }
        }

        if (!FancyShop.ResultHairOrClo)
        {
            if (FancyShop.GotoResultClo)
            {
                newInt = 1;
                // InstantResult_Clo writes the title and message itself, and the text set after it
                // overwrites that. Keep the call before the text assignments.
                InstantResult_Clo();
                GetComponent<Animator>().runtimeAnimatorController =
                    Resources.Load("Animation/ResultCard") as RuntimeAnimatorController;

                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4")
                    content_text.text = string.Format("{0}{1}", text_controll.data[172][setting_controll.lang_int],
                        text_controll.data[352][setting_controll.lang_int]);
                if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int],
                        text_controll.data[172][setting_controll.lang_int]);
                if (setting_controll.lang_int == "3")
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int],
                        text_controll.data[172][setting_controll.lang_int]);
            }
            if (!FancyShop.GotoResultClo)
            {
                newInt = 0;
                InstantResult_Clo();
                newInt = 1;
                InstantResult_Clo();
                GetComponent<Animator>().runtimeAnimatorController =
                    Resources.Load("Animation/ResultCard_SAME") as RuntimeAnimatorController;
                btn_exit.SetActive(false);

                // Row 477 replaces the row 172/352 message that both InstantResult_Clo calls just
                // wrote.
                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4")
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                if (setting_controll.lang_int == "3")
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);

                Invoke("change_text", 3.6f);
            }
        }
    }

    public void InstantResult_Hair()
    {
        Result_r = Resources.Load("Prefab/SHOP/Result_Product_Hair") as GameObject;
        // The clone is made from a second Load of the same path. SetParent keeps world position by
        // default, so the local scale is reset to the prefab's own scale on the next line.
        Result = Instantiate(Resources.Load("Prefab/SHOP/Result_Product_Hair")) as GameObject;
        // Needs an active object named "top_bar_result". GameObject.Find returns null otherwise,
        // and reading .transform then throws.
        Result.transform.SetParent(GameObject.Find("top_bar_result").transform);
        Result.transform.localScale = Result_r.transform.localScale;
        // Both branches place the spawn at the same local position (0, -518, 0). Only the name
        // differs.
        if (newInt == 0)
        {
            Result.name = "NewResult";
            Result.transform.localPosition = new Vector3(0, -518, 0);
        }
        else
        {
            Result.name = "Product";
            Result.transform.localPosition = new Vector3(0, -518, 0);
        }
    }

    public void InstantResult_Clo()
    {
        Result_r = Resources.Load("Prefab/SHOP/Result_Product_Clo") as GameObject;
        Result = Instantiate(Resources.Load("Prefab/SHOP/Result_Product_Clo")) as GameObject;
        Result.transform.SetParent(GameObject.Find("top_bar_result").transform);
        Result.transform.localScale = Result_r.transform.localScale;
        if (newInt == 0)
        {
            Result.name = "NewResult";
            Result.transform.localPosition = new Vector3(0, -518, 0);
        }
        else
        {
            Result.name = "Product";
            Result.transform.localPosition = new Vector3(0, -518, 0);
        }

        // Unlike the hair version, this also sets the title and message. Language "3" is grouped
        // with "2", "5" and "6" here: row 352, then 172, then a period.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4")
        {
            tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);
            content_text.text = string.Format("{0}{1}", text_controll.data[172][setting_controll.lang_int], 
                text_controll.data[352][setting_controll.lang_int]);
        }
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);
            content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], 
                text_controll.data[172][setting_controll.lang_int]);
        }
    }

    public void change_text()
    {
        btn_exit.SetActive(true);
        // Runs from Invoke after 3.6 seconds. It shows the exit button again and swaps in row 442.
        content_text.text = string.Format("{0}", text_controll.data[442][setting_controll.lang_int]);
    }

    public void ExitBtn()
    {
        // Needs an active "Main_panel" with Main_controll. The notice is refreshed before the card
        // destroys itself.
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice();
        Destroy(gameObject);
    }
}
