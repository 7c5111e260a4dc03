/*
 * Shows the result card after a special-shop draw: it plays a sound, fills the title and message
 * from the localized text table and spawns the drawn item's prefab under "top_bar_result". Start
 * picks hair or clothing from Sangin_Item_Box.TypeHair, then splits on the RandomShop flag for
 * that type. A true flag spawns one "Product" and plays "ResultCard". A false flag spawns
 * "NewResult" and "Product", hides the exit button and plays "ResultCard_SAME"; change_text
 * restores the button 3.6 seconds later. The static newInt picks each spawned object's name, so it
 * must be set before each InstantResult call.
 */
using UnityEngine;
using UnityEngine.UI;

public class SanginResultCard : MonoBehaviour
{
    public Text tilte_text;
    public Text content_text;
/// <summary>
/// Static, so every card shares it: 0 names the next spawned object "NewResult" and any other value
/// names it "Product".
/// </summary>
public static int newInt;
    public GameObject btn_exit;

    /// <summary>
    /// Last spawned instance; each InstantResult call replaces the reference, so only the newest
    /// one is kept.
    /// </summary>
    GameObject Result;
    /// <summary>
    /// The unspawned prefab asset, read only for its local scale.
    /// </summary>
    GameObject Result_r;

    /// <summary>
    /// Runs through Invoke; throws if no "BGM_cont" object with audio_controll exists.
    /// </summary>
    void sound_yeah(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
    }

    void Start()
    {
        Invoke("sound_yeah", 0.5f);

        // lang_int is a string key ("1" to "6") that picks the column of each text_controll.data
        // row; any other value leaves content_text as set in the Inspector.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Called before any text_controll.data lookup below.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);


        if(Sangin_Item_Box.TypeHair)
        {
            if(RandomShop.GotoResultSHair)
            {
                newInt = 1;

                if(setting_controll.lang_int == "1"  || setting_controll.lang_int == "4")
                {
                    content_text.text =  string.Format("{0}{1}{2}", 
                        text_controll.data[781][setting_controll.lang_int], text_controll.data[171][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
                }            
                if(setting_controll.lang_int == "2")
                {
                    content_text.text =  string.Format("{0} {1}{2}.", //eng
                        text_controll.data[352][setting_controll.lang_int],  text_controll.data[781][setting_controll.lang_int], text_controll.data[171][setting_controll.lang_int]);
                }
                if(setting_controll.lang_int == "3" |  setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                {
                    content_text.text =  string.Format("{0} {1}{2}.", //spa 중,일,러
                        text_controll.data[352][setting_controll.lang_int],  text_controll.data[781][setting_controll.lang_int], text_controll.data[171][setting_controll.lang_int]);
                }

                InstantResult_Hair();
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/ResultCard");
                // Set here in the new-item path; the already-owned path sets it only later, in
                // change_text.
                Main_controll.GameOBJ_name = gameObject.name;
            }

            if(!RandomShop.GotoResultSHair)//이미 가지고 있을때
            {
                // Two objects are spawned at the same spot: first with newInt 0 ("NewResult"),
                // then with 1 ("Product"), so the second is drawn over the first.
                newInt = 0;
                InstantResult_Hair();
              
                newInt = 1;
                InstantResult_Hair();
                // All three branches write the same row, so every supported language gets the same
                // message.
                if(setting_controll.lang_int == "1"  || setting_controll.lang_int == "4"|| setting_controll.lang_int == "5"|| setting_controll.lang_int == "6")
                {
                    content_text.text =  string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }            
                if(setting_controll.lang_int == "2")
                {
                    content_text.text =  string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }
                if(setting_controll.lang_int == "3")
                {
                    content_text.text =  string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }
                // Must run after btn_exit is hidden so that change_text brings the button back;
                // the delay is in seconds.
                Invoke("change_text",3.6f);
                btn_exit.SetActive(false);
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/ResultCard_SAME");
            }
        }

        if(!Sangin_Item_Box.TypeHair)
        {
            if(RandomShop.GotoResultSClo)
            {
                newInt = 1;
                // InstantResult_Clo also writes the title and message, so the assignments below
                // replace its message text.
                InstantResult_Clo();
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/ResultCard");

                if(setting_controll.lang_int == "1"  || setting_controll.lang_int == "4")
                {
                    content_text.text =  string.Format("{0}{1}{2}", 
                        text_controll.data[781][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
                }            
                if(setting_controll.lang_int == "2")
                {
                    content_text.text =  string.Format("{0} {1}{2}.", //eng
                        text_controll.data[352][setting_controll.lang_int],  text_controll.data[781][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
                }
                if(setting_controll.lang_int == "3" |  setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                {
                    content_text.text =  string.Format("{0} {1}{2}.", //spa, 중, 일, 러
                        text_controll.data[352][setting_controll.lang_int],  text_controll.data[781][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
                }
                Main_controll.GameOBJ_name = gameObject.name;
            }

            if(!RandomShop.GotoResultSClo)
            {
                newInt = 0;
                // The content_text assignment further down runs after both calls and replaces the
                // message InstantResult_Clo writes.
                InstantResult_Clo();
             
                newInt = 1;
                InstantResult_Clo();

                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/ResultCard_SAME");
                btn_exit.SetActive(false);
                
                if(setting_controll.lang_int == "1"  || setting_controll.lang_int == "4"|| setting_controll.lang_int == "5" || setting_controll.lang_int == "6")
                {
                    content_text.text =  string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }            
                if(setting_controll.lang_int == "2")
                {
                    content_text.text =  string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }
                if(setting_controll.lang_int == "3")
                {
                    content_text.text =  string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }
                Invoke("change_text",3.6f);
            }
        }


    }

    /// <summary>
    /// Loads the hair prefab, instantiates it under "top_bar_result" and names it from newInt; the
    /// position is (0, -518, 0) either way.
    /// </summary>
    public void InstantResult_Hair()
    {
        Result_r = (GameObject)Resources.Load("Prefab/Sangin/Product_SpHair");
        Result = (GameObject)Instantiate(Resources.Load("Prefab/Sangin/Product_SpHair"));
        // SetParent keeps the world transform by default, so the prefab's own local scale is
        // copied back next to undo the parent's scaling.
        Result.transform.SetParent(GameObject.Find("top_bar_result").transform);
        Result.transform.localScale = Result_r.transform.localScale;

        if(newInt==0)
        {            
            Result.transform.name = "NewResult";
            Result.transform.localPosition = new Vector3 (0, -518, 0);
        }
        else
        {
            Result.transform.name = "Product";
            Result.transform.localPosition = new Vector3 (0, -518, 0);
        }
    }

    /// <summary>
    /// Same as InstantResult_Hair with the clothing prefab, but it also sets the title and a
    /// two-part message, so callers must write any other message after calling it.
    /// </summary>
    public void InstantResult_Clo()
    {
        Result_r = (GameObject)Resources.Load("Prefab/Sangin/Product_SpClo");
        Result = (GameObject)Instantiate(Resources.Load("Prefab/Sangin/Product_SpClo"));
        Result.transform.SetParent(GameObject.Find("top_bar_result").transform);
        Result.transform.localScale = Result_r.transform.localScale;

        if(newInt==0)
        {            
            Result.transform.name = "NewResult";
            Result.transform.localPosition = new Vector3 (0, -518, 0);
        }
        else
        {
            Result.transform.name = "Product";
            Result.transform.localPosition = new Vector3 (0, -518, 0);
        }

        // Korean-style order puts row 172 first; the other languages lead with row 352 and add a
        // period.
        if(setting_controll.lang_int == "1"  || setting_controll.lang_int == "4")
        {
            tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);

            content_text.text =  string.Format("{0}{1}", 
                text_controll.data[172][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
        }            
        if(setting_controll.lang_int == "2" |  setting_controll.lang_int == "3" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);

            content_text.text =  string.Format("{0}{1}.", //eng
                text_controll.data[352][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
        }
    }

    /// <summary>
    /// Invoked 3.6 seconds after the already-owned result is shown: brings back the exit button,
    /// swaps in the follow-up message and records this card's name in Main_controll.GameOBJ_name.
    /// </summary>
    public void change_text(){
        btn_exit.SetActive(true);
        content_text.text =  string.Format("{0}", text_controll.data[442][setting_controll.lang_int]);
        Main_controll.GameOBJ_name = gameObject.name;
    }

    /// <summary>
    /// Destroys only this card; the spawned item objects are parented to "top_bar_result", so they
    /// go only if that object lies under this card.
    /// </summary>
    public void ExitBtn(){
        Destroy(this.gameObject);
    }


}
