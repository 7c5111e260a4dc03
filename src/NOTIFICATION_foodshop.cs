/*
 * Shows the popup after a trainee eats shop food. On Start it plays an eating sound and, 2.5
 * seconds later, clears the effect clip and plays the level-up sound. It reads
 * shop_controll.FoodType to choose the stat label, the point change and the food icon.
 * SetTraineeImg then builds the trainee's look from PlayerPrefs and fills both texts. Start must
 * set Type and PlusPoint before SetTraineeImg runs, because the message uses both. Exitbtn plays a
 * click, advances the tutorial at step 0 and destroys the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class NOTIFICATION_foodshop : MonoBehaviour
{
    public GameObject Effect;
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image food;
    public Image SpHair;
    public Image SpClo;
    public Text notifi_text;
    public Text Info_t;
    string Name;
    string Type;
    /// <summary>
    /// Point change shown in the message: a stat value from shop_controll for types 0 to 4, a fixed
    /// 30 for Passion and -10 for type 6.
    /// </summary>
    int PlusPoint;
    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;


    /// <summary>
    /// Start calls this by name through Invoke, so renaming it breaks the delayed switch from the
    /// eating sound to the level-up sound.
    /// </summary>
    public void eatting_stop()
    {
       GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
       GameObject.Find("BGM_cont").GetComponent<audio_controll>().levelup();
    }

    void Start()
    {
       GameObject.Find("BGM_cont").GetComponent<audio_controll>().eatting();
       Invoke("eatting_stop", 2.5f);
       Main_controll.GameOBJ_name = this.gameObject.name;
       // Reloads the saved language code, which every text_controll.data lookup below uses as its
       // column key.
       setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
       GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
       // Each FoodType from 0 to 6 sets a label, a gain and an icon. Any other value leaves Type
       // null, PlusPoint 0 and the food image unchanged.
       if (shop_controll.FoodType == 0)
        {
            Type = "COOL";
            PlusPoint = shop_controll.COOL_N;
            food.sprite = Resources.Load<Sprite>("icon_72");
            food.SetNativeSize();

        }
        if (shop_controll.FoodType == 1)
        {
            Type = "CUTE";
            PlusPoint = shop_controll.CUTE_N;
            food.sprite = Resources.Load<Sprite>("icon_71");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 2)
        {
            Type = "PRETTY";
            PlusPoint = shop_controll.PRETTY_N;
            food.sprite = Resources.Load<Sprite>("icon_75");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 3)
        {
            Type = "SEXY";
            PlusPoint = shop_controll.SEXY_N;
            food.sprite = Resources.Load<Sprite>("icon_73");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 4)
        {
            Type = "HP MAX";
            PlusPoint = shop_controll.HP_N;
            food.sprite = Resources.Load<Sprite>("icon_74");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 5)
        {
            Type = "Passion";
            PlusPoint = 30;
            food.sprite = Resources.Load<Sprite>("norveno_5_3");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 6)
        {
            // Here Type is the localized text from row 123, not a fixed key. SetTraineeImg later
            // compares against that same row to pick the negative-value message.
            Type = (string)text_controll.data[123][setting_controll.lang_int];
            PlusPoint = -10;
            food.sprite = Resources.Load<Sprite>("icon_88_1");
            food.SetNativeSize();
        }
        SetTraineeImg();
    }
    public void SetTraineeImg()
    {
        // FoodSelectedIdol_N is both an array index, through int.Parse, and the suffix of every
        // PlayerPrefs key below. Text that is not numeric makes int.Parse throw.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(foodshopMember.FoodSelectedIdol_N)];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(foodshopMember.FoodSelectedIdol_N)];
        NewHairID = PlayerPrefs.GetString("NewHair"+foodshopMember.FoodSelectedIdol_N);
        NewCloID = PlayerPrefs.GetString("NewClo" + foodshopMember.FoodSelectedIdol_N);

       // A non-empty custom stage name takes priority. Otherwise the default name key is picked by
       // language; for example, idol "3" with language "2" reads "BCD_N_3_stagename_eng". A
       // language code outside 1 to 9 leaves Name null, so it formats as empty text.
       var Ch_Check_name = PlayerPrefs.GetString("Me_Idol_stagename" + foodshopMember.FoodSelectedIdol_N);
            if (Ch_Check_name.Length>0)
            {
              Name = PlayerPrefs.GetString("Me_Idol_stagename" + foodshopMember.FoodSelectedIdol_N);
            }
            else{

             if (setting_controll.lang_int == "1")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_ch");
            }
             if (setting_controll.lang_int == "6")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_esp");
            }
            }
 
 
            
            var HairCheck = PlayerPrefs.GetString("IdolHair" + foodshopMember.FoodSelectedIdol_N);
            var CloCheck = PlayerPrefs.GetString("IdolClo" + foodshopMember.FoodSelectedIdol_N);

            var SpCheck = PlayerPrefs.GetString("IdolSpHair" + foodshopMember.FoodSelectedIdol_N, "");
            var SpCloCheck = PlayerPrefs.GetString("IdolSpClo" + foodshopMember.FoodSelectedIdol_N, "");

            // If the saved hair equals the basic hair ID, the trainee sprite folder is used;
            // otherwise the idol folder with NewHairID is used. For example, basic "h1" and saved
            // "h1" give "Character/Trains/Train_hair/h1_b".
            if (BasicHairID == HairCheck)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "" + "_b");
            }
            else
            {
                Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID  + "" + "_b");
            }
            // Clothing follows the same basic-or-new rule, and both leg images get the same "_d"
            // sprite.
            if (BasicCloID == CloCheck)
            {
                Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
                Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
                Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            }
            else
            {
                Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
                Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
                Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            }
            // Only the IDs "Sh_co_3" and "Sh_p_3" get an animator controller. Other IDs turn the
            // Animator off before setting a static sprite, so a controller left from an animated
            // style does not keep driving the image. No ID at all gives the transparent sprite.
            if (SpCheck.Length>0) 
            {
              if (SpCheck == "Sh_co_3" || SpCheck == "Sh_p_3")
              {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Character/Idols/Sp_Hair/Anim/"+SpCheck) as RuntimeAnimatorController;
              }
              if (SpCheck != "Sh_co_3" && SpCheck != "Sh_p_3")
              {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpCheck +"_b");
              }
              
           }
           else{
             SpHair.GetComponent<Animator>().enabled = false;
             SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
           }
           // For special clothing, only "Sc_co_0" is animated. The rest get a static "_a" sprite,
           // and an empty ID gives the transparent sprite.
           if (SpCloCheck.Length > 0)
           {
              if (SpCloCheck == "Sc_co_0")
              {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Character/Idols/Sp_Clo/Anim/" + SpCloCheck) as RuntimeAnimatorController;
              }
              else
              {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloCheck + "_a");
              }
           }
           else
           {
              SpClo.GetComponent<Animator>().enabled = false;
              SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
           }
            notifi_text.text = string.Format("{0}",(string)text_controll.data[99][setting_controll.lang_int]);
            // Passion uses the label from row 138. Every other type passes its English key, such
            // as "COOL", through LanguageNative to get the shown name.
            if (Type == "Passion")
            {
              Info_t.text = string.Format("{0}{1} {2} {3} : +{4}", Name, (string)text_controll.data[726][setting_controll.lang_int], (string)text_controll.data[138][setting_controll.lang_int], (string)text_controll.data[727][setting_controll.lang_int], PlusPoint);
            }
            else
            {
              Info_t.text = string.Format("{0}{1} {2} {3} : +{4}", Name, (string)text_controll.data[726][setting_controll.lang_int], LanguageNative.instance.GetText(Type), (string)text_controll.data[727][setting_controll.lang_int], PlusPoint);

            }
            // This check runs after the branch above and overwrites its text for type 6. It drops
            // the forced "+" and uses row 1393 in place of 727, so PlusPoint -10 prints as ":
            // -10".
            if (Type == (string)text_controll.data[123][setting_controll.lang_int])
            {
              Info_t.text = string.Format("{0}{1} {2} {3} : {4}", Name, (string)text_controll.data[726][setting_controll.lang_int], Type, (string)text_controll.data[1393][setting_controll.lang_int], PlusPoint);
            }
          
      
    }
    /// <summary>
    /// Closes the popup from its exit button.
    /// </summary>
    public void Exitbtn()
    {   
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // At tutorial step 0 the tutorial is advanced and Gray_panel is moved under the tutorial
        // clone as its first child. Hiding it must come last, because GameObject.Find does not
        // return inactive objects, so the earlier lookups would fail.
        if (Tutorial_controll.Tutorial_N == 0)
        {
          GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
          GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
          GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
          GameObject.Find("Gray_panel").SetActive(false);
          
        }
        // The popup is destroyed whether or not the tutorial branch ran.
        Destroy(this.gameObject);
    }
}
