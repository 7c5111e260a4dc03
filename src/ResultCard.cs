/*
 * Shows a result card after a shop purchase. Start reads static flags on FancyShop to choose
 * between hair and clothing and between the GotoResultHair/GotoResultClo cases. It spawns one or
 * two result prefabs under the object named top_bar_result, fills the title and content from
 * text_controll.data for the saved language, and assigns an animator controller. When the Goto
 * flag is false, it hides the exit button and schedules change_text and onemore_yeah 3.5 seconds
 * later. ExitBtn plays a sound, updates the tutorial arrow, tears down an enclosing gacha object
 * and destroys the card.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultCard : MonoBehaviour {
    
    public Text tilte_text;
    public Text content_text;

    /// <summary>
    /// Static, so it is shared by every ResultCard instance. It must be set before each
    /// InstantResult call: 0 names the spawned object NewResult, and any other value names it
    /// Product.
    /// </summary>
    public static int newInt;
    public GameObject btn_exit;

    /// <summary>
    /// Result holds the most recently spawned instance. Result_r holds the loaded prefab asset,
    /// used only to copy its local scale.
    /// </summary>
    GameObject Result;
    GameObject Result_r;
    public GameObject Parent;    

    /// <summary>
    /// Called by name through Invoke 3.5 s after Start in both false Goto branches. It plays the
    /// AudioSource on the object named Extra_sound_2.
    /// </summary>
    public void onemore_yeah () {
        GameObject.Find("Extra_sound_2").GetComponent<AudioSource>().Play();
    }
    void Start () {
        
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();


        // Every data[...] lookup below is indexed by this string, so it is reloaded from
        // PlayerPrefs before any text is read.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");


        // Runs before text_controll.data is read for the title.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);

        // ResultHairOrClo true takes the hair path and false takes the clothing path. Inside each,
        // the Goto flag picks a single Product spawn (true) or a NewResult plus Product pair
        // (false).
        if(FancyShop.ResultHairOrClo == true)
        {
            if(FancyShop.GotoResultHair == true)
            {
                newInt = 1;

                // The language code sets the word order. Codes "1", "4" and "7" put the item text
                // first, then data[352]. Codes "2", "3", "5" and "6" put data[352] first and add a
                // period. Any other code leaves content_text unchanged.
                if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" | setting_controll.lang_int == "7") {
                    content_text.text = string.Format("{0}{1}", text_controll.data[171][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "2") {
                    content_text.text = string.Format("{0} {1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[171][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "3" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
                    content_text.text = string.Format("{0} {1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[171][setting_controll.lang_int]);
                }

     
         
                // newInt is 1 here, so the one spawned object is named Product.
                InstantResult_Hair();
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard");



                // Records this card's name in Main_controll. It is set on every Start path and
                // again in change_text.
                Main_controll.GameOBJ_name = gameObject.name;


            }
            if(FancyShop.GotoResultHair == false)
            {
                // Spawns two objects at the same local position. The first is named NewResult
                // (newInt 0) and the second is named Product (newInt 1).
                newInt = 0;
                InstantResult_Hair();
                newInt = 1;
                InstantResult_Hair();

                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6" | setting_controll.lang_int == "7") {
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "2") {
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "3") {
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }
                      

                Main_controll.GameOBJ_name = gameObject.name;


                // change_text and onemore_yeah share the 3.5 s delay. The exit button stays hidden
                // until change_text turns it back on, so the card cannot be closed before then.
                Invoke("change_text", 3.5f);
                btn_exit.SetActive(false);
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard_SAME");
                Invoke("onemore_yeah", 3.5f);
            }
        }
        if (FancyShop.ResultHairOrClo == false)
        {
            if(FancyShop.GotoResultClo == true)
            {
                newInt = 1;
                InstantResult_Clo();
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard");

                if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" | setting_controll.lang_int == "7") {
                    content_text.text = string.Format("{0}{1}", text_controll.data[172][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "2") {
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "3" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
                }


                Main_controll.GameOBJ_name = gameObject.name;
            }
            if(FancyShop.GotoResultClo == false)
            {
                // Same two-spawn pattern as the hair path, using the clothing prefab.
                newInt = 0;
                InstantResult_Clo();
                newInt = 1;
                InstantResult_Clo();

      


                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard_SAME");

                // Here the sound is scheduled before the button is hidden and the text set. All
                // three happen in the same frame, so this order changes nothing visible.
                Invoke("onemore_yeah", 3.5f);

                


                btn_exit.SetActive(false);
                if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6" | setting_controll.lang_int == "7") {
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "2") {
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "3") {
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }
        
                Main_controll.GameOBJ_name = gameObject.name;


 
                Invoke("change_text", 3.5f);
            }
        }
    }
    /// <summary>
    /// Instantiates the hair result prefab and parents it under top_bar_result.
    /// SetParent(transform) keeps the world position by default, which can change the local scale,
    /// so the prefab's own local scale is copied back afterwards. Both newInt cases place the
    /// object at local (0, -518, 0); only the name differs.
    /// </summary>
    public void InstantResult_Hair() {
        Result_r = (GameObject)Resources.Load("Prefab/SHOP/Result_Product_Hair");
        Result = (GameObject)Instantiate(Resources.Load("Prefab/SHOP/Result_Product_Hair"));
        Result.transform.SetParent(GameObject.Find("top_bar_result").transform);
        Result.transform.localScale = Result_r.transform.localScale;

        if (newInt == 0) {
            Result.name = "NewResult";
            Result.transform.localPosition = new Vector3(0, -518f, 0);
        } else {
            Result.name = "Product";
            Result.transform.localPosition = new Vector3(0, -518f, 0);
        }
    }
    public void InstantResult_Clo() {
        Result_r = (GameObject)Resources.Load("Prefab/SHOP/Result_Product_Clo");
        Result = (GameObject)Instantiate(Resources.Load("Prefab/SHOP/Result_Product_Clo"));
        Result.transform.SetParent(GameObject.Find("top_bar_result").transform);
        Result.transform.localScale = Result_r.transform.localScale;
        if (newInt == 0) {
            Result.name = "NewResult";
            Result.transform.localPosition = new Vector3(0, -518f, 0);
        } else {
            Result.name = "Product";
            Result.transform.localPosition = new Vector3(0, -518f, 0);
        }

        // InstantResult_Clo also rewrites the title and content. In Start, content_text is
        // assigned after this call, so those later assignments win for the language codes they
        // cover.
        if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" | setting_controll.lang_int == "7") {
            tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);
            content_text.text = string.Format("{0}{1}", text_controll.data[172][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
        }
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
            tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);
            content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
        }
    }


    /// <summary>
    /// Invoked 3.5 s after Start in the false Goto branches. It re-enables the exit button and
    /// replaces the message with data[442].
    /// </summary>
    public void change_text()
    {
        btn_exit.SetActive(true);
        content_text.text = string.Format("{0}", text_controll.data[442][setting_controll.lang_int]);
        Main_controll.GameOBJ_name = gameObject.name;

    }

    public void ExitBtn() {

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Only while Tutorial_N is 0: at step 32 the shared tutorial arrow moves to (442, -341),
        // and at step 33 it is hidden.
        if (Tutorial_controll.Tutorial_N == 0) {
            if (TUTORIAL.Tuto_Step_N == 32) {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(442f, -341f, 0f);

            }
            if (TUTORIAL.Tuto_Step_N == 33) {
                TUTORIAL.TutorialArrow.SetActive(false);
                

            }
        }

        // If the card sits under an instantiated object named GACHA(Clone), that object's
        // FancyGacha_controll is told to DestroyGacha before the card destroys itself.
        if(gameObject.transform.parent.name == "GACHA(Clone)") {
            gameObject.transform.parent.GetComponent<FancyGacha_controll>().DestroyGacha();
        }

        Destroy(gameObject);
    }
}
