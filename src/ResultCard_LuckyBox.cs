/*
 * Shows a result card for a lucky box reward or a shop item. Start reloads the language, sets the
 * title, then branches on Tutorial_controll.Tutorial_N. When it is 0, a fixed tutorial reward is
 * paid. Otherwise, the first opening (PlayerPrefs FirstOnce still 0) pays a reward scaled by a
 * saved count and sets the flag, and later openings pay a random amount only when LuckyBox.ran is
 * 2. Each reward path adds PlusGem to Money_controll.alone, calls G_controll, shows Image_Gem and
 * Text_Gem, and builds a message ordered by language code. SetHairORClo is a separate public entry
 * that mirrors ResultCard's hair/clothing display.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultCard_LuckyBox : MonoBehaviour {
    
    public Text tilte_text;
    public Text content_text;
    
    /// <summary>
    /// A separate static from ResultCard.newInt, with the same rule: 0 names the next spawn
    /// NewResult, and anything else names it Product.
    /// </summary>
    public static int newInt;
    public GameObject btn_exit;

    /// <summary>
    /// randomGem is the 0–99 roll in SetRandomGem. PlusGem is the amount credited and shown by
    /// whichever reward method ran.
    /// </summary>
    int randomGem;
    int PlusGem;
    public GameObject Image_Gem;
    public Text Text_Gem;
    /// <summary>
    /// Local copy of the PlayerPrefs key FirstOnce. It is read in Start and written by
    /// QuestBalanceReward.
    /// </summary>
    int FirstOnce;



    GameObject Result;
    GameObject Result_r;
    public GameObject Parent;    
    
    public void Start () {

        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();

        // Set as soon as the card starts. ExitBtn clears it again.
        Main_controll.GameOBJ_name = gameObject.name;
        
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);

        // The two Tutorial_N tests are exclusive, so exactly one reward block runs per Start.
        if(Tutorial_controll.Tutorial_N == 0) {
            TutorialResult();
            GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard");
        }

        if(Tutorial_controll.Tutorial_N != 0) {
            FirstOnce = PlayerPrefs.GetInt("FirstOnce", 0);
            
            // GetInt returns the default 0 when the key was never written, so the first
            // non-tutorial opening takes QuestBalanceReward. Later openings pay only when
            // LuckyBox.ran is 2. Otherwise no currency is added, no animator controller is
            // assigned, and content_text keeps its inspector value.
            if(FirstOnce == 0) {
                // No animator controller is assigned on this path.
                QuestBalanceReward();
            }else {
                if (LuckyBox.ran == 2)
                {
                    SetRandomGem();
                    GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard");

                }
            }
        }
    }

    /// <summary>
    /// The reward is the stored count times 100. With the default count of 1, PlusGem is 100; a
    /// stored 3 gives 300. The message is data[1221] and data[352] on two lines, the same layout
    /// for every language.
    /// </summary>
    public void QuestBalanceReward() {
        var TimesCheck = PlayerPrefs.GetInt("Tq_main_reward_Times", 1); // 보상횟수
        PlusGem = TimesCheck * 100;

        content_text.text = string.Format("{0} \n{1}", text_controll.data[1221][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
        
        // The n0 format adds group separators with no decimals. For example, 1500 shows as "1,500"
        // under an en-US culture.
        Text_Gem.text = string.Format("{0:n0}", PlusGem);
        
        Image_Gem.SetActive(true);

        Money_controll.alone += PlusGem;
        Money_controll.G_controll();

        // The flag is written only after the currency is added, so later Starts skip this method
        // and go to the random path.
        PlayerPrefs.SetInt("FirstOnce", 1);
    }

    /// <summary>
    /// Pays a fixed 200 during the tutorial. The display and crediting steps match SetRandomGem.
    /// </summary>
    public void TutorialResult() {
        PlusGem = 200;
        Text_Gem.text = string.Format("{0:n0}", PlusGem);
        Image_Gem.SetActive(true);
        Money_controll.alone += PlusGem;
        Money_controll.G_controll();


        // Codes "1" and "4" put data[542] first, then the amount with a literal suffix, then
        // data[352]. Codes "2", "3", "5" and "6" put data[352] first. Code "7" and any other code
        // match no branch, so content_text is left as it was.
        if (setting_controll.lang_int == "1") {
            content_text.text = string.Format("{0} {1:n0}개{2}", text_controll.data[542][setting_controll.lang_int], PlusGem, text_controll.data[352][setting_controll.lang_int]);
        }
        
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
            content_text.text = string.Format("{0} {1:n0}{2}", text_controll.data[352][setting_controll.lang_int], PlusGem, text_controll.data[542][setting_controll.lang_int]);
        }

        if (setting_controll.lang_int == "3") {
            content_text.text = string.Format("{0} {1:n0}{2}", text_controll.data[352][setting_controll.lang_int], PlusGem, text_controll.data[542][setting_controll.lang_int]);
        }

        if (setting_controll.lang_int == "4") {
            content_text.text = string.Format("{0} {1:n0}個{2}", text_controll.data[542][setting_controll.lang_int], PlusGem, text_controll.data[352][setting_controll.lang_int]);
        }
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so the roll is 0–99. A roll of 0
    /// (1 in 100) pays 200–499, rolls 1–9 (9 in 100) pay 100–199, and rolls 10–99 (90 in 100) pay
    /// 50–99. For example, a roll of 5 gives PlusGem between 100 and 199. The three ranges cover
    /// 0–99 with no gaps, so PlusGem is always assigned before it is credited.
    /// </summary>
    public void SetRandomGem()
    {
        randomGem = Random.Range(0, 100);

        if (randomGem == 0) {
            PlusGem = Random.Range(200, 500);
        }

        if (randomGem >= 1 && randomGem < 10) {
            PlusGem = Random.Range(100, 200);
        }

        if (randomGem >= 10 && randomGem < 100) {
            PlusGem = Random.Range(50, 100);
        }

        Text_Gem.text = string.Format("{0:n0}", PlusGem);
        Image_Gem.SetActive(true);
        Money_controll.alone += PlusGem;
        Money_controll.G_controll();

        if (setting_controll.lang_int == "1") {
            content_text.text = string.Format("{0} {1:n0}개{2}", text_controll.data[542][setting_controll.lang_int], PlusGem, text_controll.data[352][setting_controll.lang_int]);
        }

        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
            content_text.text = string.Format("{0} {1:n0}{2}", text_controll.data[352][setting_controll.lang_int], PlusGem, text_controll.data[542][setting_controll.lang_int]);
        }

        if (setting_controll.lang_int == "3") {
            content_text.text = string.Format("{0} {1:n0}{2}", text_controll.data[352][setting_controll.lang_int], PlusGem, text_controll.data[542][setting_controll.lang_int]);
        }

        if (setting_controll.lang_int == "4") {
            content_text.text = string.Format("{0} {1:n0}個{2}", text_controll.data[542][setting_controll.lang_int], PlusGem, text_controll.data[352][setting_controll.lang_int]);
        }


    }


    /// <summary>
    /// Not called from Start. Follows the same hair/clothing and Goto branching as
    /// ResultCard.Start, but with a 3.6 s delay. It does not schedule a second sound and does not
    /// set GameOBJ_name. Its language groups are "1"/"4" and "2"/"3"/"5"/"6", so code "7" leaves
    /// content_text unchanged.
    /// </summary>
    public void SetHairORClo()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();



        if (FancyShop.ResultHairOrClo == true) {

            if (FancyShop.GotoResultHair == true) {

                newInt = 1;

                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4") {
                    content_text.text = string.Format("{0}{1}", text_controll.data[171][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[171][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "3") {
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[171][setting_controll.lang_int]);
                }

                InstantResult_Hair();

                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard");
            }
            if (FancyShop.GotoResultHair == false) {
                // Spawns two objects at the same position: NewResult first, then Product.
                newInt = 0;
                InstantResult_Hair();
                newInt = 1;
                InstantResult_Hair();

                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4") {
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "3") {
                    content_text.text = string.Format("{0}", text_controll.data[476][setting_controll.lang_int]);
                }
                // The exit button is hidden until change_text re-enables it 3.6 s later.
                Invoke("change_text", 3.6f);
                btn_exit.SetActive(false);
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard_SAME");
            }
        }
        if (FancyShop.ResultHairOrClo == false) {
            if (FancyShop.GotoResultClo == true) {
                newInt = 1;
                InstantResult_Clo();
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard");

                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4") {
                    content_text.text = string.Format("{0}{1}", text_controll.data[172][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "3") {
                    content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
                }



            }
            if (FancyShop.GotoResultClo == false) {
                newInt = 0;
                InstantResult_Clo();
                newInt = 1;
                InstantResult_Clo();
                
                GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/ResultCard_SAME");

                btn_exit.SetActive(false);
                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4") {
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "2" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }
                if (setting_controll.lang_int == "3") {
                    content_text.text = string.Format("{0}", text_controll.data[477][setting_controll.lang_int]);
                }
                Invoke("change_text", 3.6f);

            }
        }
    }

    /// <summary>
    /// Spawns the hair result prefab under top_bar_result and restores the prefab's local scale
    /// after SetParent. It then names and places the object according to newInt, exactly as
    /// ResultCard.InstantResult_Hair does.
    /// </summary>
    public void InstantResult_Hair() {
        Result_r = (GameObject)Resources.Load("Prefab/SHOP/Result_Product_Hair");
        Result = (GameObject)Instantiate(Resources.Load("Prefab/SHOP/Result_Product_Hair"));
        Result.transform.SetParent(GameObject.Find("top_bar_result").transform);
        Result.transform.localScale = Result_r.transform.localScale;

        if (newInt == 0) {
            Result.name = "NewResult";
            Result.transform.localPosition = new Vector3(0, -518f, 0);
        }
        else {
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
        // Overwrites the title and content. In SetHairORClo's clothing branch, content_text is
        // assigned again after this call, so that text replaces this one for codes "1" to "6".
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4") {
            tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);
            content_text.text = string.Format("{0}{1}", text_controll.data[172][setting_controll.lang_int], text_controll.data[352][setting_controll.lang_int]);
        }
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6") {
            tilte_text.text = string.Format("{0}", text_controll.data[351][setting_controll.lang_int]);
            content_text.text = string.Format("{0}{1}.", text_controll.data[352][setting_controll.lang_int], text_controll.data[172][setting_controll.lang_int]);
        }
    }

    /// <summary>
    /// Re-enables the exit button and shows data[442]. Unlike ResultCard.change_text, it leaves
    /// GameOBJ_name untouched.
    /// </summary>
    public void change_text() {
        btn_exit.SetActive(true);
        content_text.text = string.Format("{0}", text_controll.data[442][setting_controll.lang_int]);
    }

    public void ExitBtn() {

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // GameOBJ_name is cleared before SetInvenNotice runs and before the card is destroyed.
        Main_controll.GameOBJ_name = string.Empty;

        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice();

        if (Tutorial_controll.Tutorial_N == 0) {
            // While Tutorial_N is 0, finds the spawned TUTORIAL(Clone) object by name and calls
            // its TutorialQuitBtn.
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().TutorialQuitBtn();
        }

        Destroy(gameObject);
    }
}
