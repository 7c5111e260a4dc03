/*
 * Lists eleven pets with unlock progress and lets the player pick one, storing the choice in
 * PlayerPrefs. Start loads the saved choice, then calls three methods in turn. SetText fills
 * labels and progress bars from stored counters and marks each pet unlocked once its counter
 * reaches its target. GetHavePet grays out and disables the buttons of locked pets, and
 * SetCheckImg marks the chosen pet. Each btn_pet_N handler toggles its pet in PlayerPrefs, calls
 * SetCheckImg to reload and redraw the choice, then calls SetPet so the active office or home
 * object rebuilds through GetArray. The keys HavePet and PET_N are the state shared across these
 * calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interior_pet : MonoBehaviour {
    public Image[] Bar_Img;
    public Image[] Pet_Img;
    public GameObject[] Check_Img;

    public Text[] Bar_T;
    public Text[] Info_T;
    public Text[] Name_T;
    public Text[] Buff_T;
    public Text[] Btn_T;

    public Button[] SelectBtn;
    /// <summary>
    /// Index of the chosen pet, 0 to 10, used directly to index Check_Img and Btn_T.
    /// </summary>
    int PET_N;
    /// <summary>
    /// 1 when a pet is chosen and 0 when none is; PET_N keeps its last value while this is 0.
    /// </summary>
    int HavePet;

    /// <summary>
    /// Progress counters, one per pet, clamped to each pet's target in SetText.
    /// </summary>
    int PetPoint_0;
    int PetPoint_1;
    int PetPoint_2;
    int PetPoint_3;
    int PetPoint_4;
    int PetPoint_5;
    int PetPoint_6;
    int PetPoint_7;
    int PetPoint_8;
    int PetPoint_9;
    int PetPoint_10;

    /// <summary>
    /// Unlock flags. SetText only ever sets them to 1, so a pet stays unlocked for the life of this
    /// component.
    /// </summary>
    int HavePet_0 = 0;
    int HavePet_1 = 0;
    int HavePet_2 = 0;
    int HavePet_3 = 0;
    int HavePet_4 = 0;
    int HavePet_5 = 0;
    int HavePet_6 = 0;
    int HavePet_7 = 0;
    int HavePet_8 = 0;
    int HavePet_9 = 0;
    int HavePet_10 = 0;
    /// <summary>
    /// Set to true by SetPet right before it asks the room object to rebuild.
    /// </summary>
    public static bool ChangePet;
    void Start()
    {
        // SetText must run before GetHavePet, because SetText sets the unlock flags that
        // GetHavePet reads.
        HavePet = PlayerPrefs.GetInt("HavePet", 0);
        PET_N = PlayerPrefs.GetInt("PET_N", 0);
        SetText();
        GetHavePet();
        SetCheckImg();
        
    }

    public void SetText()
    {
        // The loop runs over Btn_T.Length but also indexes Name_T, Info_T and Buff_T, so those
        // arrays must be at least as long.
        for (int i = 0; i < Btn_T.Length; i++) {
            Btn_T[i].text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
            // The name, info and buff ids start 11 apart, so with 11 pets the three text blocks
            // follow one another without overlap.
            Name_T[i].text = string.Format("{0}", (string)text_controll.data[1497 + i][setting_controll.lang_int]);
            Info_T[i].text = string.Format("{0}", (string)text_controll.data[1508 + i][setting_controll.lang_int]);
            Buff_T[i].text = string.Format("{0}", (string)text_controll.data[1519 + i][setting_controll.lang_int]);
        }
      
        // Most counters come from their own keys, but pet 0 reads cat_love, pet 7 reads Company_Lv
        // and pet 8 reads home_lv; the last two default to 1.
        PetPoint_0 = PlayerPrefs.GetInt("cat_love", 0);
        PetPoint_1 = PlayerPrefs.GetInt("PetPoint_1", 0);
        PetPoint_2 = PlayerPrefs.GetInt("PetPoint_2", 0);
        PetPoint_3 = PlayerPrefs.GetInt("PetPoint_3", 0);
        PetPoint_4 = PlayerPrefs.GetInt("PetPoint_4", 0);
        PetPoint_5 = PlayerPrefs.GetInt("PetPoint_5", 0);
        PetPoint_6 = PlayerPrefs.GetInt("PetPoint_6", 0);
        PetPoint_7 = PlayerPrefs.GetInt("Company_Lv", 1);
        PetPoint_8 = PlayerPrefs.GetInt("home_lv", 1);
        PetPoint_9 = PlayerPrefs.GetInt("PetPoint_9", 0);


        DebugExtension.DebugLog("PetPoint_8" + PetPoint_8);


        // GetInt without a default returns 0 for a missing key, so an unset buff counts as off.
        int BuffExp = PlayerPrefs.GetInt("BUFF_EXP");
        int BuffProfit = PlayerPrefs.GetInt("BUFF_PROFIT");
        int BuffSpeed = PlayerPrefs.GetInt("BUFF_SPEED");
        int BuffAuto = PlayerPrefs.GetInt("BUFF_AUTO");
        int BuffHp = PlayerPrefs.GetInt("BUFF_HP");
        int BuffAd = PlayerPrefs.GetInt("BUFF_AD");
        // Pet 10 counts as 1 when any of the six buff flags is exactly 1. PetPoint_10 is never set
        // back to 0 here.
        if (BuffExp == 1 || BuffProfit == 1 || BuffSpeed == 1 || BuffAuto == 1 || BuffHp == 1 || BuffAd == 1)
        {
            PetPoint_10 = 1;

        }

        // Reaching a target unlocks the pet and clamps the counter, so the bar never overfills.
        // For example, cat_love at 130 gives 100/100 and a full bar.
        if (PetPoint_0 >= 100)
        {
            HavePet_0 = 1;
            PetPoint_0 = 100;
        }
        if (PetPoint_1 >= 200)
        {
            HavePet_1 = 1;
            PetPoint_1 = 200;
        }
        if (PetPoint_2 >= 300)
        {
            HavePet_2 = 1;
            PetPoint_2 = 300;
        }
        if (PetPoint_3 >= 100)
        {
            HavePet_3 = 1;
            PetPoint_3 = 100;
        }
        if (PetPoint_4 >= 1000)
        {
            HavePet_4 = 1;
            PetPoint_4 = 1000;
        }
        if (PetPoint_5 >= 2000)
        {
            HavePet_5 = 1;
            PetPoint_5 = 2000;
        }
        if (PetPoint_6 >= 3000)
        {
            HavePet_6 = 1;
            PetPoint_6 = 3000;
        }
        if (PetPoint_7 >= 40)
        {
            HavePet_7 = 1;
            PetPoint_7 = 40;
        }
        if (PetPoint_8 >= 100)
        {
            HavePet_8 = 1;
            PetPoint_8 = 100;
        }
        // Pet 9 has the largest target, 360000, and is shown below on a scale of 100.
        if (PetPoint_9 >= 360000)
        {
            HavePet_9 = 1;
            PetPoint_9 = 360000;
        }
        if (PetPoint_10 >= 1)
        {
            HavePet_10 = 1;
            PetPoint_10 = 1;
        }
        Bar_T[0].text = string.Format("{0}/100", PetPoint_0);
        Bar_Img[0].fillAmount = PetPoint_0 / 100f;
        Bar_T[1].text = string.Format("{0}/200", PetPoint_1);
        Bar_Img[1].fillAmount = PetPoint_1 / 200f;
        Bar_T[2].text = string.Format("{0}/300", PetPoint_2);
        Bar_Img[2].fillAmount = PetPoint_2 / 300f;
        Bar_T[3].text = string.Format("{0}/100", PetPoint_3);
        Bar_Img[3].fillAmount = PetPoint_3 / 100f;
        Bar_T[4].text = string.Format("{0}/1000", PetPoint_4);
        Bar_Img[4].fillAmount = PetPoint_4 / 1000f;
        Bar_T[5].text = string.Format("{0}/2000", PetPoint_5);
        Bar_Img[5].fillAmount = PetPoint_5 / 2000f;
        Bar_T[6].text = string.Format("{0}/3000", PetPoint_6);
        Bar_Img[6].fillAmount = PetPoint_6 / 3000f;
        Bar_T[7].text = string.Format("{0}/40", PetPoint_7);
        Bar_Img[7].fillAmount = PetPoint_7 / 40f;
        Bar_T[8].text = string.Format("{0}/100", PetPoint_8);
        Bar_Img[8].fillAmount = PetPoint_8 / 100f;
        // Integer division by 3600 gives the shown value: 180000 shows 50/100 with fill 0.5, and
        // 359999 shows 99/100.
        Bar_T[9].text = string.Format("{0}/100", PetPoint_9 / 3600);
        Bar_Img[9].fillAmount = PetPoint_9 / 360000f;
        Bar_T[10].text = string.Format("{0}/1", PetPoint_10);
        Bar_Img[10].fillAmount = PetPoint_10 / 1f;

    }


    /// <summary>
    /// Unlocked pets get a white image and a clickable button; locked ones go gray and
    /// non-interactable. The btn_pet_N handlers do not check the unlock flags themselves, so the
    /// disabled button is what blocks a locked pet.
    /// </summary>
    public void GetHavePet()
    {
        if (HavePet_0 == 1) {
            Pet_Img[0].color = Color.white;
            SelectBtn[0].interactable = true;
            SelectBtn[0].image.color = Color.white;
        }
        else {
            Pet_Img[0].color = Color.gray;
            SelectBtn[0].interactable = false;
            SelectBtn[0].image.color = Color.gray;
        }
        if (HavePet_1 == 1) {
            Pet_Img[1].color = Color.white;
            SelectBtn[1].interactable = true;
            SelectBtn[1].image.color = Color.white;
        }
        else {
            Pet_Img[1].color = Color.gray;
            SelectBtn[1].interactable = false;
            SelectBtn[1].image.color = Color.gray;

        }
        if (HavePet_2 == 1) {
            Pet_Img[2].color = Color.white;
            SelectBtn[2].interactable = true;
            SelectBtn[2].image.color = Color.white;
        }
        else {

            Pet_Img[2].color = Color.gray;
            SelectBtn[2].interactable = false;
            SelectBtn[2].image.color = Color.gray;
        }
        if (HavePet_3 == 1) {
            Pet_Img[3].color = Color.white;
            SelectBtn[3].interactable = true;
            SelectBtn[3].image.color = Color.white;
        }
        else {

            Pet_Img[3].color = Color.gray;
            SelectBtn[3].interactable = false;
            SelectBtn[3].image.color = Color.gray;
        }
        if (HavePet_4 == 1) {
            Pet_Img[4].color = Color.white;
            SelectBtn[4].interactable = true;
            SelectBtn[4].image.color = Color.white;
        }
        else {

            Pet_Img[4].color = Color.gray;
            SelectBtn[4].interactable = false;
            SelectBtn[4].image.color = Color.gray;
        }
        if (HavePet_5 == 1) {
            Pet_Img[5].color = Color.white;
            SelectBtn[5].interactable = true;
            SelectBtn[5].image.color = Color.white;
        }
        else {

            Pet_Img[5].color = Color.gray;
            SelectBtn[5].interactable = false;
            SelectBtn[5].image.color = Color.gray;
        }
        if (HavePet_6 == 1) {
            Pet_Img[6].color = Color.white;
            SelectBtn[6].interactable = true;
            SelectBtn[6].image.color = Color.white;
        }
        else {

            Pet_Img[6].color = Color.gray;
            SelectBtn[6].interactable = false;
            SelectBtn[6].image.color = Color.gray;
        }
        if (HavePet_7 == 1) {
            Pet_Img[7].color = Color.white;
            SelectBtn[7].interactable = true;
            SelectBtn[7].image.color = Color.white;
        }
        else {

            Pet_Img[7].color = Color.gray;
            SelectBtn[7].interactable = false;
            SelectBtn[7].image.color = Color.gray;
        }
        if (HavePet_8 == 1) {
            Pet_Img[8].color = Color.white;
            SelectBtn[8].interactable = true;
            SelectBtn[8].image.color = Color.white;
        }
        else {


            Pet_Img[8].color = Color.gray;
            SelectBtn[8].interactable = false;
            SelectBtn[8].image.color = Color.gray;
        }
        if (HavePet_9 == 1) {
            Pet_Img[9].color = Color.white;
            SelectBtn[9].interactable = true;
            SelectBtn[9].image.color = Color.white;
        }
        else {


            Pet_Img[9].color = Color.gray;
            SelectBtn[9].interactable = false;
            SelectBtn[9].image.color = Color.gray;
        }
        if (HavePet_10 == 1) {
            Pet_Img[10].color = Color.white;
            SelectBtn[10].interactable = true;
            SelectBtn[10].image.color = Color.white;
        }
        else {


            Pet_Img[10].color = Color.gray;
            SelectBtn[10].interactable = false;
            SelectBtn[10].image.color = Color.gray;
        }
    }

    public void SetCheckImg() {

        // Plays the button sound. Start also calls this method, so the sound plays when the panel
        // opens too.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Reloads both values because the btn_pet_N handlers write PlayerPrefs first; the
        // refreshed fields are what the next press compares against.
        PET_N = PlayerPrefs.GetInt("PET_N", 0);
        HavePet = PlayerPrefs.GetInt("HavePet", 0);
   

        // Fixed count of 11, so Check_Img needs at least 11 entries.
        for (int i = 0; i < 11; i++) {
        Check_Img[i].SetActive(false);      
    }

        if (HavePet == 1) {
           for (int i = 0; i < Btn_T.Length; i++) {
               Btn_T[i].text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
           }
           // PET_N indexes Check_Img and Btn_T directly, so it must stay between 0 and 10.
           Check_Img[PET_N].SetActive(true);
           // The chosen pet's button gets text 409; every other button keeps the default 314 set
           // just above.
           Btn_T[PET_N].text = string.Format("{0}", (string)text_controll.data[409][setting_controll.lang_int]);

  }
        else {
            // With no pet chosen, every button text goes back to the default label. When a pet is
            // chosen, every button text is reset first and then only the chosen one is changed.
            for (int i = 0; i < Btn_T.Length; i++) {
                Btn_T[i].text = string.Format("{0}", (string)text_controll.data[314][setting_controll.lang_int]);
            }
        }

       
    }
    GameObject ROOM_obj;
    /// <summary>
    /// Picks the office when it is active, otherwise the home object. If neither is found, ROOM_obj
    /// keeps the object from an earlier call.
    /// </summary>
    public void SetPet() {
        if (Main_controll.OFFICE_OBj.activeInHierarchy){ROOM_obj = Main_controll.OFFICE_OBj;}
        else if (GameObject.Find("IDOLHOME(Clone)")){ROOM_obj = GameObject.Find("IDOLHOME(Clone)");}
        // Set before GetArray, so the flag is already true when the room object rebuilds.
        ChangePet = true;
        ROOM_obj.GetComponent<setIdolsinOffice>().GetArray();
    }

    /// <summary>
    /// Pressing the already chosen pet clears the choice; pressing any other pet, or any pet while
    /// none is chosen, selects it. With PET_N 3 and HavePet 1, btn_pet_3 sets HavePet to 0, while
    /// btn_pet_5 sets HavePet 1 and PET_N 5.
    /// </summary>
    public void btn_pet_0() {
        if (PET_N == 0 && HavePet == 1) {
            // PET_N is left as is, so a later press compares against the last chosen pet.
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 0);
        }

        // The prefs are written first so SetCheckImg reads the new choice; SetPet then has the
        // room rebuild.
        SetCheckImg();
        SetPet();
    }  
    
    /// <summary>
    /// Same toggle as btn_pet_0, for pet 1.
    /// </summary>
    public void btn_pet_1() {
        if (PET_N == 1 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 1);
        }

        SetCheckImg();
        SetPet();
    }

   /// <summary>
   /// Same toggle for pet 2; each handler differs only in the index it compares and stores.
   /// </summary>
   public void btn_pet_2() {
        if (PET_N == 2 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 2);
        }

        SetCheckImg();
        SetPet();
    }
       public void btn_pet_3() {
        if (PET_N == 3 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 3);
        }

        SetCheckImg();
        SetPet();
    }
   
    /// <summary>
    /// Pet 4. The shared fields are refreshed by SetCheckImg after the prefs are written.
    /// </summary>
    public void btn_pet_4() {
        if (PET_N == 4 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 4);
        }

        SetCheckImg();
        SetPet();

    }
   
    public void btn_pet_5() {
        if (PET_N == 5 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 5);
        }

        SetCheckImg();
        SetPet();
    }

    /// <summary>
    /// Pet 6. A press while none is chosen always selects, because HavePet is 0.
    /// </summary>
    public void btn_pet_6() {
        if (PET_N == 6 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 6);
        }

        SetCheckImg();
        SetPet();
    }
  
    public void btn_pet_7() {
        if (PET_N == 7 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 7);
        }

        SetCheckImg();
        SetPet();
    }

    /// <summary>
    /// Pet 8 toggle. The index saved here must match the order of Check_Img and Btn_T.
    /// </summary>
    public void btn_pet_8() {
        if (PET_N == 8 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 8);
        }

        SetCheckImg();
        SetPet();
    }
    public void btn_pet_9() {
        if (PET_N == 9 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 9);
        }

        SetCheckImg();
        SetPet();
    }
    /// <summary>
    /// Pet 10, the last index, so Check_Img and Btn_T must reach index 10.
    /// </summary>
    public void btn_pet_10() {
        if (PET_N == 10 && HavePet == 1) {
            PlayerPrefs.SetInt("HavePet", 0);
        }
        else {
            PlayerPrefs.SetInt("HavePet", 1);
            PlayerPrefs.SetInt("PET_N", 10);
        }

        SetCheckImg();
        SetPet();
    }
}
