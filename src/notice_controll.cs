/*
 * Runs a notice window whose buttons open shop or quest prefabs, show an info tab, open external
 * pages and hand out three one-time free hair items. Each giveaway has a PlayerPrefs flag that
 * stays 0 until claimed. Claiming sets Sangin_Item_Box.ResultHair_N, then CheckHair either adds
 * base stats to an owned copy or appends the hair to the owned list. A result card is shown, the
 * flag is saved and the button greys out. The exit buttons restore Main_controll.GameOBJ_name from
 * the window's parent before destroying NOTICE(Clone).
 */
using UnityEngine;
using UnityEngine.UI;

public class notice_controll : MonoBehaviour {
  
  public GameObject learn_more_tab;
  public GameObject sns_link;
  public GameObject INDIES_link;
  public Text learn_more_text;
  public Text content_text;
  
  public Button ManhairBandBtn;
  public Button AppleBtn;
  public Button NorvenoBtn;
  
  /// <summary>
  /// Claim flags read from PlayerPrefs: 0 means the matching hair has not been taken yet.
  /// </summary>
  int hairband_i;
  int Apple_i;
  
  int angelband_i;
  int NorvenoHead_i;
  
  int NewSHair;
  
  /// <summary>
  /// Stats last written by PlusHairData, kept as strings like the stored values.
  /// </summary>
  public string result_hair_cool;
  public string result_hair_cute;
  public string result_hair_pretty;
  public string result_hair_sexy;
  
  GameObject Card;
  GameObject Card_r;

  char sp = '_';
  
  // Start is called before the first frame update
  void Start () {
    // Events are blocked only outside the first tutorial, matching the unblock in btn_exit and
    // btn_exit2.
    if(Tutorial_controll.Tutorial_N != 0)
    {
      Event_controller.NoEventTrue();
    }
    
    Main_controll.GameOBJ_name = this.gameObject.name;
    
    learn_more_text.text = string.Format("{0}", (string)text_controll.data[1263][setting_controll.lang_int]);
    sns_link.SetActive(false);
    learn_more_tab.SetActive(false);
    
    SetHairbandBtn();
    SetAppleHairBtn();
  }
  
  public void btn_1() {
    Main_controll.NotificationOpened = true;
    
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    // SetParent keeps the world position, so the prefab's local position and scale are copied back
    // to place the panel as laid out; btn_5 repeats this without the click sound, the flag or the
    // Main_controll statics.
    Main_controll._child2 = (GameObject) Resources.Load("Prefab/HAIR_CLO_PAC_2");
    Main_controll._child = (GameObject) Instantiate(Resources.Load("Prefab/HAIR_CLO_PAC_2")) ;
    Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
    Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;//원래자리
    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
  }
  
  public void btn_2() {
    Main_controll.NotificationOpened = true;
    
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    learn_more_tab.SetActive(true);
    // Builds the tab from five localized rows and a fixed tag line, shows the social links and
    // hides the store link; btn_4 does the reverse with fixed Korean text.
    content_text.text = string.Format("#{0}\n#MonthlyIDOL\n\n{1}\n{2}\n{3}\n{4}", (string)text_controll.data[1268][setting_controll.lang_int],(string)text_controll.data[1272][setting_controll.lang_int],(string)text_controll.data[1273][setting_controll.lang_int],(string)text_controll.data[1274][setting_controll.lang_int],(string)text_controll.data[1275][setting_controll.lang_int]);
    sns_link.SetActive(true);
    INDIES_link.SetActive(false);
  }
  
  /// <summary>
  /// Unlike btn_1, this neither plays the click sound nor sets NotificationOpened.
  /// </summary>
  public void btn_3() {
    Main_controll._child2 = (GameObject) Resources.Load("Prefab/QUEST");
    Main_controll._child = (GameObject) Instantiate(Resources.Load("Prefab/QUEST")) ;
    Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
    Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;//원래자리
    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
  }
  
  public void btn_4() {
    Main_controll.NotificationOpened = true;
    
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    learn_more_tab.SetActive(true);
    content_text.text = string.Format("인디게임S에서 1억원과 젬스톤 1,000개 쿠폰 받자!\n\n1. 인디게임S 앱을 다운받는다.\n2. 오른쪽 상단의 게임쿠폰을 선택한다.\n3. '월간아이돌'을 찾아 쿠폰발급 완료!\n(쿠폰은 게임 내의 환경설정 > 쿠폰 에서 입력해주세요!)");
    sns_link.SetActive(false);
    INDIES_link.SetActive(true);
  }
  
  public void btn_5() {
   
    GameObject thisprofab;
    GameObject child;
    
    thisprofab = (GameObject) Resources.Load("Prefab/HAIR_CLO_PAC_2");
    child = (GameObject) Instantiate(Resources.Load("Prefab/HAIR_CLO_PAC_2")) ;
    child.transform.SetParent(GameObject.Find("Money_panel").transform);
    child.transform.localPosition = thisprofab.transform.localPosition;//원래자리
    child.transform.localScale = thisprofab.transform.localScale;
  }
  
  /// <summary>
  /// Each link handler plays the click sound and passes a fixed address to Application.OpenURL.
  /// </summary>
  public void go_cafe(){
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    Application.OpenURL("https://cafe.naver.com/privonor?iframe_url=/ArticleList.nhn%3Fsearch.clubid=28669678%26search.menuid=10%26search.boardtype=L#");
  }
  
  public void sns_twitter(){
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    Application.OpenURL("https://twitter.com/Monthly_idol");
  }
  
  public void sns_instar(){
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    Application.OpenURL("https://www.instagram.com/synolix/");
  }
  
  public void sns_facebook(){
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    Application.OpenURL("https://www.facebook.com/synolix/");
  }
  
  public void sns_Blog(){
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    Application.OpenURL("https://blog.naver.com/synolix/221404044928");
  }
  
  public void GotoINDIEGAMES(){
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ha.indiegames");
  }
  
  /// <summary>
  /// The only method here that clears NotificationOpened, which btn_1, btn_2 and btn_4 set.
  /// </summary>
  public void exit_learn_more(){
    Main_controll.NotificationOpened = false;
    
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    learn_more_tab.SetActive(false);
  }
  
  public void btn_exit() {
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    if(Tutorial_controll.Tutorial_N != 0)
    {
      Event_controller.NoEventFalse();
    }
    
    // The parent decides what GameOBJ_name returns to: empty for the shop panel, the settings
    // object for settings. At tutorial step 113 the main panel's notice badges are refreshed and
    // the leaderboard button runs.
    if(this.transform.parent.name == "Money_panel")//상점(재화)에서 호출한거라면
    {
      Main_controll.GameOBJ_name = string.Empty;
      
      if(TUTORIAL.Tuto_Step_N == 113)
      {
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetShopNotice();
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetCastingNotice();
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetGemsNotice();
        
        GPGS_controll.Btn_Leaderboard();
      }
    }
    if(this.transform.parent.name == "SETTING(Clone)")//환경설정에서 호출한거라면
    {
      Main_controll.GameOBJ_name = "SETTING(Clone)";
    }
    // Checked last, so an open AhYukDae_Select(Clone) overrides either value set above.
    if(GameObject.Find("AhYukDae_Select(Clone)"))
    {
      Main_controll.GameOBJ_name = "AhYukDae_Select(Clone)";
    }
    
    Destroy(GameObject.Find("NOTICE(Clone)"));//공지비주얼 삭제
  }
  
  public void btn_exit2() {
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    if(Tutorial_controll.Tutorial_N != 0)
    {
      Event_controller.NoEventFalse();
    }
    
    // Unlike btn_exit, this version saves a flag and skips the leaderboard call and the
    // AhYukDae_Select check.
    Main_controll.notice_int = 1;
      PlayerPrefs.SetInt("notice_int_17", Main_controll.notice_int);//굿즈 배지 이벤트 다시 못받게 체크
      
    if(this.transform.parent.name == "Money_panel")//상점(재화)에서 호출한거라면
    {
      Main_controll.GameOBJ_name = string.Empty;
      
      if(TUTORIAL.Tuto_Step_N == 113)
      {
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetShopNotice();//업데이트
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetCastingNotice();
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetGemsNotice();
      }
    }
    if(this.transform.parent.name == "SETTING(Clone)")//환경설정에서 호출한거라면
    {
      Main_controll.GameOBJ_name = "SETTING(Clone)";
    }
    
    Destroy(GameObject.Find("NOTICE(Clone)"));//공지비주얼 삭제
  }
  
  /// <summary>
  /// The claim flag is stored under angelband_i. ResultHair_N must be set before CheckHair, which
  /// reads it; the flag is saved only after the card is shown, and the buttons refresh on every
  /// call.
  /// </summary>
  public void Get10ManHairBand() {
    hairband_i = PlayerPrefs.GetInt("angelband_i", 0);
    
    if(hairband_i == 0)
    {
      Sangin_Item_Box.TypeHair = true;
      Sangin_Item_Box.ResultHair_N = 13;//헤어번호
      
      CheckHair();
      
      InstantCard();
      
      PlayerPrefs.SetInt("angelband_i", 1);
    }
    
    SetHairbandBtn();
  }
  
  //햇반
  public void GetNorvenoHead() {
    // Same steps with hair 16 and flag NorvenoHead_i; here the button refresh runs only after a
    // claim.
    NorvenoHead_i = PlayerPrefs.GetInt("NorvenoHead_i", 0);
    
    if(NorvenoHead_i == 0)
    {
      Sangin_Item_Box.TypeHair = true;
      Sangin_Item_Box.ResultHair_N = 16;//헤어번호
      
      CheckHair();
      
      InstantCard();
      
      PlayerPrefs.SetInt("NorvenoHead_i", 1);
      
      SetHairbandBtn();
    }
  }
  
  /// <summary>
  /// Claimed buttons become non-interactable and grey; unclaimed ones stay white and clickable.
  /// </summary>
  public void SetHairbandBtn()
  {
    hairband_i = PlayerPrefs.GetInt("angelband_i", 0);
    if(hairband_i == 0)
    {
      ManhairBandBtn.interactable = true;
      ManhairBandBtn.GetComponent<Image>().color = Color.white;
    }
    else
    {
      ManhairBandBtn.interactable = false;
      ManhairBandBtn.GetComponent<Image>().color = Color.gray;
    }
    
    NorvenoHead_i = PlayerPrefs.GetInt("NorvenoHead_i", 0);
    if(NorvenoHead_i == 0)
    {
      NorvenoBtn.interactable = true;
      NorvenoBtn.GetComponent<Image>().color = Color.white;
    }
    else
    {
      NorvenoBtn.interactable = false;
      NorvenoBtn.GetComponent<Image>().color = Color.gray;
    }
  }
  
  /// <summary>
  /// Same pattern with hair 11 and flag Apple_i, refreshed through SetAppleHairBtn.
  /// </summary>
  public void GetAppleHair() {
    Apple_i = PlayerPrefs.GetInt("Apple_i", 0);
    
    if(Apple_i == 0)
    {
      Sangin_Item_Box.TypeHair = true;
      Sangin_Item_Box.ResultHair_N = 11;//헤어번호
      
      CheckHair();
      
      InstantCard();

      PlayerPrefs.SetInt("Apple_i", 1);
      
      SetAppleHairBtn();
    }
  }
  
  public void SetAppleHairBtn()
  {
    Apple_i = PlayerPrefs.GetInt("Apple_i", 0);
    if(Apple_i == 0)
    {
      AppleBtn.interactable = true;
      AppleBtn.GetComponent<Image>().color = Color.white;
    }
    else
    {
      AppleBtn.interactable = false;
      AppleBtn.GetComponent<Image>().color = Color.gray;
    }
  }
  
  /// <summary>
  /// Scans MySHair_0 up to count-1: a match sets GotoResultSHair false, adds stats and stops, and
  /// each miss sets it true. With owned hairs 4 and 11 and result 11, i=0 misses and i=1 matches,
  /// so no entry is added. A count of 0 goes straight to ResultNewHair.
  /// </summary>
  public void CheckHair()
  {
    Inventory.NumOfSHair = PlayerPrefs.GetInt("NumOfSHair", 0);
    if(Inventory.NumOfSHair > 0)
    {
      int hairn;
      for(int i=0;i<Inventory.NumOfSHair;i++)
      {
        hairn = PlayerPrefs.GetInt("MySHair_"+i);
        if(hairn == Sangin_Item_Box.ResultHair_N)//만약에 기존에 얻은 헤어라면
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
      RandomShop.GotoResultSHair = true;
      ResultNewHair();
    }
  }
  
  /// <summary>
  /// Adds this hair's base values from the MainPlayerprefs tables to its stored stats, so a stored
  /// cool of 20 plus a table value of 5 saves 25. It also plays the click sound and destroys
  /// COUPON(Clone) if present. int.Parse throws when a stored stat is not an integer.
  /// </summary>
  public void PlusHairData()
  {
    //기존있던 기본정보에 새 별도정보를 더한다
    string hair_cool = PlayerPrefs.GetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_cool");
    string hair_cute = PlayerPrefs.GetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_cute");
    string hair_pretty = PlayerPrefs.GetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_pretty");
    string hair_sexy = PlayerPrefs.GetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_sexy");
    
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    Destroy(GameObject.Find("COUPON(Clone)"));
    
    result_hair_cool = (int.Parse(hair_cool) + MainPlayerprefs.BSHD_cool[Sangin_Item_Box.ResultHair_N]).ToString();
    result_hair_cute = (int.Parse(hair_cute) + MainPlayerprefs.BSHD_cute[Sangin_Item_Box.ResultHair_N]).ToString();
    result_hair_pretty = (int.Parse(hair_pretty) + MainPlayerprefs.BSHD_pretty[Sangin_Item_Box.ResultHair_N]).ToString();
    result_hair_sexy = (int.Parse(hair_sexy) + MainPlayerprefs.BSHD_sexy[Sangin_Item_Box.ResultHair_N]).ToString();
    
    PlayerPrefs.SetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_cool", result_hair_cool);
    PlayerPrefs.SetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_cute", result_hair_cute);
    PlayerPrefs.SetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_pretty", result_hair_pretty);
    PlayerPrefs.SetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_sexy", result_hair_sexy);
    
  }
  
  /// <summary>
  /// Raises the NewSpHair flag to 1 and reads it back into NewSHair.
  /// </summary>
  public void CheckHairType()
  {
    string hairid = PlayerPrefs.GetString("SHair_N_"+Sangin_Item_Box.ResultHair_N+"_HairID");
    PlayerPrefs.SetInt("NewSpHair",1);
    NewSHair = PlayerPrefs.GetInt("NewSpHair");
  }
  
  /// <summary>
  /// Appends at the current count, then saves the new count: with 2 owned, the hair goes to
  /// MySHair_2 and NumOfSHair becomes 3.
  /// </summary>
  public void ResultNewHair()
  {
    PlayerPrefs.SetInt("MySHair_"+Inventory.NumOfSHair, Sangin_Item_Box.ResultHair_N);
    Inventory.NumOfSHair ++;
    PlayerPrefs.SetInt("NumOfSHair",Inventory.NumOfSHair);
    
    CheckHairType();
  }
  
  /// <summary>
  /// Shows the result card centred on Money_panel at the prefab's scale; Card_r holds the loaded
  /// prefab, Card the instance.
  /// </summary>
  public void InstantCard()
  {
    Card_r = (GameObject) Resources.Load("Prefab/Sangin/SanginResultCard");
    Card = (GameObject)Instantiate(Resources.Load("Prefab/Sangin/SanginResultCard")) ;
    Card.transform.SetParent(GameObject.Find("Money_panel").transform);
    Card.transform.localScale = Card_r.transform.localScale;
    Card.transform.localPosition = new Vector3(0,0,0);
  }
}
