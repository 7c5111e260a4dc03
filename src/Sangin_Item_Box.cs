/*
 * Runs one item box of a random shop that sells a special hair or outfit. The game object's name
 * is split on '/' and gives the kind (Hair or Clo), the price tier ("0" means a fixed pink-gem
 * price) and an index into RandomShop.RanHairN or RanCloN. Btn_buy fills the BuyOrNot_controll
 * statics and opens a confirm prefab. RealyBuyBtn shows a result card, advances a shared fashion
 * quest counter, and either adds the item to the PlayerPrefs inventory or, for a duplicate, raises
 * the item's stats and those of each idol wearing it. Start must run first, because it loads the
 * inventory counts, Name and the price.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;



public class Sangin_Item_Box : MonoBehaviour
{
    /// <summary>
    /// Parts of the game object name, set in SetBtn_t: Name[0] is the kind, Name[1] the price tier
    /// and Name[2] the shop slot index.
    /// </summary>
    string[] Name;
    int Gem_Cost;
    public Image Icon_Img;
    public GameObject[] BtnImg;
    public Sprite[] Icon_Sprite;
    private Main_controll _Main_controll;
    public Text[] Btn_t;

    /// <summary>
    /// Chooses the currency code and which of the two buy buttons is shown and later disabled.
    /// </summary>
    private bool PinkGem;

    private GameObject BuyOrNot;
    private GameObject BuyOrNot_r;
    public static bool TypeHair;
    /// <summary>
    /// Statics hold the results of the latest purchase and are shared by all boxes, so each new
    /// purchase overwrites them.
    /// </summary>
    public static string RandomItemName;
    public static int ResultHair_N;
    public static int ResultClo_N;
    public static string result_hair_cool;
    public static string result_hair_cute;
    public static string result_hair_pretty;
    public static string result_hair_sexy;
    public static string result_clo_cool;
    public static string result_clo_cute;
    public static string result_clo_pretty;
    public static string result_clo_sexy;
    public static int NewSHair;
    public static int NewSClo;

    private GameObject Card;
    private GameObject Card_r;

    char sp = '_';

    // Start is called before the first frame update
    void Start()
    {
        _Main_controll  = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        // Loaded before any purchase, because CheckHair and CheckClo scan owned slots 0 to count-1
        // and the ResultNew methods append at the count.
        Inventory.NumOfSHair = PlayerPrefs.GetInt("NumOfSHair", 0);
        Inventory.NumOfSClo = PlayerPrefs.GetInt("NumOfSClo", 0);

        SetBtn_t();
    }

    public void SetBtn_t()
    {
        Name = gameObject.name.Split('/');

        if(Name[1] == "0")
        {
            Icon_Img.sprite = Icon_Sprite[1];
            Gem_Cost = 5000;
            BtnImg[0].SetActive(true);
            BtnImg[1].SetActive(false);
            PinkGem = true;
        }
        else
        {
            Icon_Img.sprite = Icon_Sprite[0];
            // Range with int bounds excludes the upper bound, so rand is 2, 3 or 4 and the price
            // is 2000, 3000 or 4000, rolled again each time SetBtn_t runs.
            int rand = UnityEngine.Random.Range(2,5);
            Gem_Cost = 1000*rand;
            BtnImg[0].SetActive(false);
            BtnImg[1].SetActive(true);
            PinkGem = false;
        }
        // "n0" formats with group separators and no decimals; 5000 shows as "5,000" under a
        // culture that uses commas.
        Btn_t[0].text = string.Format("{0:n0}", Gem_Cost);
        Btn_t[1].text = string.Format("{0:n0}", Gem_Cost);

    }

    public void InstantBuyOrNot()
     {

        // The loaded prefab is kept only to copy its local position and scale. SetParent keeps the
        // world position by default, so without the copy the dialog would not keep the prefab's
        // layout under Main_panel.
        BuyOrNot_r = ( GameObject )Resources.Load ("Prefab/BUYORNOT");
        BuyOrNot = ( GameObject )Instantiate ( Resources.Load ("Prefab/BUYORNOT") as GameObject );
        BuyOrNot.transform.SetParent(GameObject.Find("Main_panel").transform);
        BuyOrNot.transform.localPosition = BuyOrNot_r.transform.localPosition;
        BuyOrNot.transform.localScale = BuyOrNot_r.transform.localScale;
        
     }


    public void Btn_buy()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        RandomItemName = gameObject.name;

        if(PinkGem)
        {
            // Both tiers use BuyOrNot_N 7 and differ only in MonOrGem_i (2 for pink gem, 1
            // otherwise); the price goes in Amount_alone.
            BuyOrNot_controll.BuyOrNot_N = 7;
            BuyOrNot_controll.MonOrGem_i = 2;
            BuyOrNot_controll.Amount_alone = Gem_Cost;
        }

        if(!PinkGem)
        {
            BuyOrNot_controll.BuyOrNot_N = 7;
            BuyOrNot_controll.MonOrGem_i = 1;
            BuyOrNot_controll.Amount_alone = Gem_Cost;
        }

        InstantBuyOrNot();
    }//buy

    public void RealyBuyBtn()
    {

        // The item id is looked up by Name[2] in the shop's rolled list and parsed to int. The
        // card is created before CheckHair or CheckClo runs. Afterwards the tier's button is
        // grayed and made non-interactive, so this box cannot be bought again through it.
        if(PinkGem)
        {
            if(Name[0] == "Hair")
            {
                TypeHair = true;

                ResultHair_N = int.Parse(RandomShop.RanHairN[int.Parse(Name[2])]);
                InstantCard();
                CheckHair();
            }
            if(Name[0] == "Clo")
            {
                TypeHair = false;

                ResultClo_N = int.Parse(RandomShop.RanCloN[int.Parse(Name[2])]);
                InstantCard();
                CheckClo();
            }

            // The pink tier disables the child named "Button (1)"; the other tier below disables
            // "Button (2)".
            foreach(Transform child in gameObject.transform)
            {
                if(child.name == "Button (1)")
                {
                    child.GetComponent<Button>().interactable = false;
                    child.GetComponent<Image>().color = Color.gray;
                    DebugExtension.DebugLog("INTERATIVE FALSE");
                    break;
                }
            }
 
           
        }



        if(!PinkGem)
        {
            if(Name[0] == "Hair")
            {
                TypeHair = true;
                ResultHair_N = int.Parse(RandomShop.RanHairN[int.Parse(Name[2])]);
                InstantCard();
                CheckHair();
            }
            if(Name[0] == "Clo")
            {
                TypeHair = false;

                ResultClo_N = int.Parse(RandomShop.RanCloN[int.Parse(Name[2])]);
                InstantCard();
                CheckClo();
            }

           foreach(Transform child in gameObject.transform)
            {
                if(child.name == "Button (2)")
                {
                    child.GetComponent<Button>().interactable = false;
                    child.GetComponent<Image>().color = Color.gray;
                    
                    DebugExtension.DebugLog("INTERATIVE FALSE");
                    break;
                }
            }
 
        }

    }

    public void CheckHair()
    {


        //임무:패션을 보여주는 시민 10개 모집마무리
    
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt",0);
        // Fancy points are read, incremented and saved on each purchase, then read back with the
        // goal (default 10). Reaching the goal sets Quest_Tq and refreshes the quest notice.
        QUEST.TQ_5_Fancy_pt ++;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt",QUEST.TQ_5_Fancy_pt);

        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt",0);
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max",10);
        

        if(QUEST.TQ_5_Fancy_pt >= QUEST.TQ_5_Fancy_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
    


        if(Inventory.NumOfSHair > 0)
        {
            int HairID;
            // GotoResultSHair is set true on every mismatch and false on a match, which breaks the
            // loop. After the loop it is true only if no owned slot holds this id.
            for (int i = 0; i < Inventory.NumOfSHair; i++)
            {
                HairID = PlayerPrefs.GetInt("MySHair_"+i);

                if(HairID == ResultHair_N)
                {
                    RandomShop.GotoResultSHair = false;
                    PlusHairData();
                    break;
                }
                else
                {
                    RandomShop.GotoResultSHair = true;
                }
            }

            if(RandomShop.GotoResultSHair)
            {
                ResultNewHair();
                
            } 
              
        }
        else
        {
            // With an empty inventory the item is always new.
            RandomShop.GotoResultSHair = true;
            ResultNewHair();
            
        }
    }

    public void PlusHairData()
    {
        // Stats are stored as strings, and int.Parse throws on a missing or non-numeric value.
        string hair_cool = PlayerPrefs.GetString("SHair_N_"+ResultHair_N +"_cool");
        string hair_cute = PlayerPrefs.GetString("SHair_N_"+ResultHair_N +"_cute");
        string hair_pretty = PlayerPrefs.GetString("SHair_N_"+ResultHair_N +"_pretty");
        string hair_sexy = PlayerPrefs.GetString("SHair_N_"+ResultHair_N +"_sexy");

        // A duplicate adds the base stat again: stored cool "12" with BSHD_cool 3 becomes "15".
        result_hair_cool = (int.Parse(hair_cool) +  MainPlayerprefs.BSHD_cool[ResultHair_N] ).ToString();
        result_hair_cute = (int.Parse(hair_cute) +  MainPlayerprefs.BSHD_cute[ResultHair_N] ).ToString();
        result_hair_pretty = (int.Parse(hair_pretty) +  MainPlayerprefs.BSHD_pretty[ResultHair_N] ).ToString();
        result_hair_sexy = (int.Parse(hair_sexy) +  MainPlayerprefs.BSHD_sexy[ResultHair_N] ).ToString();

        
        PlayerPrefs.SetString("SHair_N_"+ResultHair_N +"_cool", result_hair_cool);
        PlayerPrefs.SetString("SHair_N_"+ResultHair_N +"_cute", result_hair_cute);
        PlayerPrefs.SetString("SHair_N_"+ResultHair_N +"_pretty", result_hair_pretty);
        PlayerPrefs.SetString("SHair_N_"+ResultHair_N +"_sexy", result_hair_sexy);


        // Each idol in the first manage_company.NumOfGroups groups whose IdolSpHair equals this
        // item's HairID gets the same increments on its own stats, which are parsed as long.
        string getHairID = PlayerPrefs.GetString("SHair_N_"+(ResultHair_N)+"_HairID");
        int NumOfGroup = PlayerPrefs.GetInt("NumOfGroups");
        int NumOfIdols;
        for(int i=0;i<manage_company.NumOfGroups; i++ )
        {
            
            NumOfIdols = PlayerPrefs.GetInt("NumofIdols_"+(i));
            for(int j=0; j<NumOfIdols; j++)
            {
                string number = PlayerPrefs.GetString("Idol_Member_Numbers_"+(i)+"_"+j);
                string idol_HairID = PlayerPrefs.GetString("IdolSpHair"+number);

                if(idol_HairID == getHairID)
                {
                    

                    string hair_cool_2 = PlayerPrefs.GetString("Char_N_"+number +"_cool");
                    string hair_cute_2 = PlayerPrefs.GetString("Char_N_"+number +"_cute");
                    string hair_pretty_2 = PlayerPrefs.GetString("Char_N_"+number +"_pretty");
                    string hair_sexy_2 = PlayerPrefs.GetString("Char_N_"+number +"_sexy");

                    // An idol wearing the item with cool "100" and BSHD_cool 3 is saved as "103".
                    PlayerPrefs.SetString("Char_N_"+number +"_cool", (long.Parse(hair_cool_2) +  MainPlayerprefs.BSHD_cool[ResultHair_N] ).ToString() );
                    PlayerPrefs.SetString("Char_N_"+number +"_cute", (long.Parse(hair_cute_2) +  MainPlayerprefs.BSHD_cute[ResultHair_N] ).ToString() );
                    PlayerPrefs.SetString("Char_N_"+number +"_pretty", (long.Parse(hair_pretty_2) +  MainPlayerprefs.BSHD_pretty[ResultHair_N] ).ToString() );
                    PlayerPrefs.SetString("Char_N_"+number +"_sexy", (long.Parse(hair_sexy_2) +  MainPlayerprefs.BSHD_sexy[ResultHair_N] ).ToString() );

                }

            }
        }
    }
   

    public void CheckHairType()
    {
        string getHairID = PlayerPrefs.GetString("SHair_N_"+(ResultHair_N)+"_HairID");
        string[] HairID = getHairID.Split(sp);
        
        // Sets the flag in PlayerPrefs and reads it back, so NewSHair is 1 after this call.
        PlayerPrefs.SetInt("NewSpHair", 1);
        NewSHair = PlayerPrefs.GetInt("NewSpHair");

    }
    

    public void ResultNewHair()
    {
        // Writes at the current count before incrementing, so owned ids stay in slots 0 to
        // count-1. With 2 owned, the new id goes to MySHair_2 and the count becomes 3.
        PlayerPrefs.SetInt("MySHair_"+Inventory.NumOfSHair, ResultHair_N);
        Inventory.NumOfSHair++;
        PlayerPrefs.SetInt("NumOfSHair", Inventory.NumOfSHair);


        CheckHairType();
        SetInvenNotice();
    }


    /// <summary>
    /// Mirrors CheckHair for outfits, using the MySClo_ slots, NumOfSClo and GotoResultSClo; both
    /// kinds advance the same fancy counter.
    /// </summary>
    public void CheckClo()
    {


        //임무:패션을 보여주는 시민 10개 모집마무리
    
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt",0);
        QUEST.TQ_5_Fancy_pt ++;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt",QUEST.TQ_5_Fancy_pt);

        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt",0);
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max",10);
        

        if(QUEST.TQ_5_Fancy_pt >= QUEST.TQ_5_Fancy_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
    


        if(Inventory.NumOfSClo > 0)
        {
            
            int CloID;
            for (int i = 0; i < Inventory.NumOfSClo; i++)
            {
               CloID = PlayerPrefs.GetInt("MySClo_"+i);

                if(CloID == ResultClo_N)
                {
                    RandomShop.GotoResultSClo = false;
                    PlusCloData();
                    break;
                }
                else
                {
                    RandomShop.GotoResultSClo = true;
                }
            }

            if(RandomShop.GotoResultSClo)
            {
                ResultNewClo();

                
                
            } 

              
        }
        else
        {
            RandomShop.GotoResultSClo = true;
            ResultNewClo();
            
        }
    }

    /// <summary>
    /// Works like PlusHairData with the SClo_ keys and the BSAD_ base stats, and idols match on
    /// IdolSpClo against this item's CloID.
    /// </summary>
    public void PlusCloData()
    {
        string clo_cool = PlayerPrefs.GetString("SClo_N_"+ResultClo_N +"_cool");
        string clo_cute = PlayerPrefs.GetString("SClo_N_"+ResultClo_N +"_cute");
        string clo_pretty = PlayerPrefs.GetString("SClo_N_"+ResultClo_N +"_pretty");
        string clo_sexy = PlayerPrefs.GetString("SClo_N_"+ResultClo_N +"_sexy");

        result_clo_cool = (int.Parse(clo_cool) +  MainPlayerprefs.BSAD_cool[ResultClo_N] ).ToString();
        result_clo_cute = (int.Parse(clo_cute) +  MainPlayerprefs.BSAD_cute[ResultClo_N] ).ToString();
        result_clo_pretty = (int.Parse(clo_pretty) +  MainPlayerprefs.BSAD_pretty[ResultClo_N] ).ToString();
        result_clo_sexy = (int.Parse(clo_sexy) +  MainPlayerprefs.BSAD_sexy[ResultClo_N] ).ToString();

        
        PlayerPrefs.SetString("SClo_N_"+ResultClo_N +"_cool", result_clo_cool);
        PlayerPrefs.SetString("SClo_N_"+ResultClo_N +"_cute", result_clo_cute);
        PlayerPrefs.SetString("SClo_N_"+ResultClo_N +"_pretty", result_clo_pretty);
        PlayerPrefs.SetString("SClo_N_"+ResultClo_N +"_sexy", result_clo_sexy);

        string getCloID = PlayerPrefs.GetString("SClo_N_"+(ResultClo_N)+"_CloID");
        int NumOfGroup = PlayerPrefs.GetInt("NumOfGroups");
        int NumOfIdols;
        for(int i=0;i<manage_company.NumOfGroups; i++ )
        {
            
            NumOfIdols = PlayerPrefs.GetInt("NumofIdols_"+(i));
            for(int j=0; j<NumOfIdols; j++)
            {
                string number = PlayerPrefs.GetString("Idol_Member_Numbers_"+(i)+"_"+j);
                string idol_CloID = PlayerPrefs.GetString("IdolSpClo"+number);

                if(idol_CloID == getCloID)
                {
                    

                    string hair_cool_2 = PlayerPrefs.GetString("Char_N_"+number +"_cool");
                    string hair_cute_2 = PlayerPrefs.GetString("Char_N_"+number +"_cute");
                    string hair_pretty_2 = PlayerPrefs.GetString("Char_N_"+number +"_pretty");
                    string hair_sexy_2 = PlayerPrefs.GetString("Char_N_"+number +"_sexy");

                    PlayerPrefs.SetString("Char_N_"+number +"_cool", (long.Parse(hair_cool_2) +  MainPlayerprefs.BSAD_cool[ResultClo_N] ).ToString() );
                    PlayerPrefs.SetString("Char_N_"+number +"_cute", (long.Parse(hair_cute_2) +  MainPlayerprefs.BSAD_cute[ResultClo_N] ).ToString() );
                    PlayerPrefs.SetString("Char_N_"+number +"_pretty", (long.Parse(hair_pretty_2) +  MainPlayerprefs.BSAD_pretty[ResultClo_N] ).ToString() );
                    PlayerPrefs.SetString("Char_N_"+number +"_sexy", (long.Parse(hair_sexy_2) +  MainPlayerprefs.BSAD_sexy[ResultClo_N] ).ToString() );

                }

            }
        }

    }
   

    /// <summary>
    /// Sets NewSpClo to 1 and mirrors it into NewSClo.
    /// </summary>
    public void CheckCloType()
    {
        string getCloID = PlayerPrefs.GetString("SClo_N_"+(ResultClo_N)+"_CloID");
        string[] CloID = getCloID.Split(sp);
      
        PlayerPrefs.SetInt("NewSpClo", 1);
        NewSClo = PlayerPrefs.GetInt("NewSpClo");

    }
    /// <summary>
    /// Uses the same append order as ResultNewHair: write the slot at the old count, then increment
    /// and save the count.
    /// </summary>
    public void ResultNewClo()
    {
        PlayerPrefs.SetInt("MySClo_"+Inventory.NumOfSClo, ResultClo_N);
        Inventory.NumOfSClo++;
        PlayerPrefs.SetInt("NumOfSClo", Inventory.NumOfSClo);

        
        CheckCloType();
        SetInvenNotice();
    }

    
    /// <summary>
    /// Needs _Main_controll from Start. The flag is saved to PlayerPrefs and mirrored into
    /// RandomShop.S_InvenNotice before the panel refresh.
    /// </summary>
    public void SetInvenNotice()
    {
        PlayerPrefs.SetInt("S_InvenNotice", 1);
        RandomShop.S_InvenNotice = PlayerPrefs.GetInt("S_InvenNotice");
        _Main_controll.SetInvenNotice();
    }

  

    public void InstantCard()
    {

        // As with the confirm dialog, the loaded prefab supplies the scale, while the card is
        // placed at the local origin under Main_panel.
        Card_r = ( GameObject )Resources.Load ("Prefab/Sangin/SanginResultCard");
        Card = ( GameObject )Instantiate ( Resources.Load ("Prefab/Sangin/SanginResultCard") as GameObject );
        Card.transform.SetParent(GameObject.Find("Main_panel").transform);
        Card.transform.localScale = Card_r.transform.localScale;
        Card.transform.localPosition = new Vector3(0, 0, 0);
     }



   
}//sangin
