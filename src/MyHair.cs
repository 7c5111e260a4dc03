/*
 * Shows one hair item in an inventory list and lets the player pick it for a group member. Start
 * takes the hair number from the object's name. FindImg loads that hair's four stat strings and ID
 * from PlayerPrefs. SetData fills the labels and starts a looping four-frame preview, and SetCheck
 * turns on the check mark when any current group member wears this hair. SelectHair gates a tap on
 * tutorial state, and RealSelectHair opens the member picker of the matching inventory and marks
 * members already wearing the hair. Several results are left in statics shared by all instances.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyHair : MonoBehaviour {
  
  public Text Type_1;
  public Text Type_2;
  public Text Type_1_t;
  public Text Type_2_t;
  
  public Image Hair_Img;
  char sp = '/';
  string[] Hair_NameSp;
  
  /// <summary>
  /// Static, so every MyHair instance shares it; each Start overwrites it and FindImg uses it at
  /// once, before another instance can change it.
  /// </summary>
  public static string Hair_Numbers;
  
  Inventory _Inventory;
  public GameObject Check;
  
  string hair_ID;
  
  /// <summary>
  /// Copies of the four stat strings of the hair last shown or selected, readable from outside this
  /// class.
  /// </summary>
  public static string Hair_cool;
  public static string Hair_cute;
  public static string Hair_pretty;
  public static string Hair_sexy;
  
  string cool;
  string cute;
  string pretty;
  string sexy;
  
  string hair_num;
  
  int NumofNowIdol;
  string MemberHairNum;
  
  ProducingIdol_controll _ProducingIdol_controll;
  
  /// <summary>
  /// Index, as text, of the group member wearing the selected hair, or null when none does; if
  /// several match, the last index wins.
  /// </summary>
  public static string WearingHairIdolN;

  // Start is called before the first frame update
  void Start () {//새로 만들어진 오브젝트 이름으로 가공
    GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
    // A name like x/y/7 gives the number 7; a name with fewer than three '/'-separated parts
    // throws IndexOutOfRangeException.
    Hair_NameSp = (this.gameObject.name).Split(sp);
    Hair_Numbers = Hair_NameSp[2];
    FindImg();
  }
  
  /// <summary>
  /// Keys follow Hair_N_&lt;number&gt;_&lt;stat&gt;; hair_ID must be loaded here before SetData and
  /// SetCheck, which both use it.
  /// </summary>
  public void FindImg()
  {
    cool = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_cool");
    cute = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_cute");
    pretty = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_pretty");
    sexy = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_sexy");
    hair_ID = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_HairID");
    
    SetData();
    SetCheck();
  }
  
  public void SetCheck()
  {
    Check.SetActive(false);
    
    int numid;
    string getidn;
    string getdhair;
    
    // Walks every member of the current group; the mark stays off when the group is empty or
    // nobody wears this hair.
    numid = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);
    for(int i=0;i<numid;i++)
    {
      getidn = PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+i);
      getdhair = PlayerPrefs.GetString("IdolHair"+getidn);//idols 에서 장착한 헤어중에 // 헤어
      if(getdhair == hair_ID)
      {
        Check.SetActive(true);
        break;
      }
    }
  }
  
  /// <summary>
  /// FirstType co, ct, p or s puts cool, cute, pretty or sexy in the first pair of labels. The
  /// other three are tested in turn, and the last one that is not "0" becomes the second type: with
  /// cool first and cute 30, pretty 0, sexy 12, the second pair shows Sexy 12. If all three are
  /// "0", SecondType and Type_2_t keep their earlier values. int.Parse throws when a stored value
  /// is not an integer.
  /// </summary>
  public void SetData()
  {
    MakeAnim_0();
    
    Hair_cool = cool;
    Hair_cute = cute;
    Hair_pretty = pretty;
    Hair_sexy = sexy;
    
    if(Inventory.FirstType == "co"){
      Type_1.text = LanguageNative.instance.GetText("Cool");
      Type_1_t.text = string.Format("{0:n0}", int.Parse(cool));
      if(cute != "0")
      {
        Inventory.SecondType = "Cute";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
      }
      if(pretty != "0")
      {
        Inventory.SecondType = "Pretty";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
      }
      if(sexy != "0")
      {
        Inventory.SecondType = "Sexy";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
      }
      Type_2.text = LanguageNative.instance.GetText(Inventory.SecondType);
    }
    if(Inventory.FirstType == "ct"){
      Type_1.text = LanguageNative.instance.GetText("Cute");
      Type_1_t.text = string.Format("{0:n0}", int.Parse(cute));
      if(cool != "0")
      {
        Inventory.SecondType = "Cool";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
      }
      if(pretty != "0")
      {
        Inventory.SecondType = "Pretty";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
      }
      if(sexy != "0")
      {
        Inventory.SecondType = "Sexy";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
      }
      Type_2.text = LanguageNative.instance.GetText(Inventory.SecondType);
    }
    if(Inventory.FirstType == "p"){
      Type_1.text = LanguageNative.instance.GetText("Pretty");
      Type_1_t.text = string.Format("{0:n0}", int.Parse(pretty));
      if(cute != "0")
      {
        Inventory.SecondType = "Cute";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
      }
      if(cool != "0")
      {
        Inventory.SecondType = "Cool";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
      }
      if(sexy != "0")
      {
        Inventory.SecondType = "Sexy";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
      }
      Type_2.text = LanguageNative.instance.GetText(Inventory.SecondType);
    }
    if(Inventory.FirstType == "s"){
      Type_1.text = LanguageNative.instance.GetText("Sexy");
      Type_1_t.text = string.Format("{0:n0}", int.Parse(sexy));
      if(cute != "0")
      {
        Inventory.SecondType = "Cute";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
      }
      if(pretty != "0")
      {
        Inventory.SecondType = "Pretty";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
      }
      if(cool != "0")
      {
        Inventory.SecondType = "Cool";
        Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
      }
      Type_2.text = LanguageNative.instance.GetText(Inventory.SecondType);
    }
  }
  
  /// <summary>
  /// Cycles frames _b, _a, _d and _c, 0.5 seconds apart; MakeAnim_3 schedules MakeAnim_0 again, so
  /// one full cycle takes two seconds and repeats while the object lives.
  /// </summary>
  public void MakeAnim_0()
  {//헤어 미리보기
    Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID+"_b");
    Invoke("MakeAnim_1",0.5f);
  }
  
  public void MakeAnim_1()
  {
    Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID+"_a");
    Invoke("MakeAnim_2",0.5f);
  }
  
  public void MakeAnim_2()
  {
    Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID+"_d");
    Invoke("MakeAnim_3",0.5f);
  }
  
  public void MakeAnim_3()
  {
    Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID+"_c"); 
    Invoke("MakeAnim_0",0.5f);
  }
  
  public void SelectHair()
  {
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    // In the first tutorial a tap goes through only at step 56 with the tutorial hair not yet
    // handled. The gray panel then becomes the first child of the practice picker panel, so it
    // draws behind its siblings.
    if(Tutorial_controll.Tutorial_N == 0 && !Inventory.TutorialHair && TUTORIAL.Tuto_Step_N == 56)
    {
      TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-603f,166f,0);
      RealSelectHair();
      TUTORIAL _TUTORIAL;
      _TUTORIAL = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
      _TUTORIAL.Gray_panel.SetActive(true);
      _TUTORIAL.Gray_panel.transform.SetParent(GameObject.Find("pro_Inven_SelectIdol_panel").transform);
      _TUTORIAL.Gray_panel.transform.SetAsFirstSibling();
    }
    // Outside that tutorial every tap selects; in it, at any other step, a tap only plays the
    // click sound.
    if(Tutorial_controll.Tutorial_N != 0)//튜토리얼이거나
    {
      RealSelectHair();
    }
  }
  
  public void RealSelectHair()
  {
    WearingHairIdolN = null;
    
    // Reloads everything from this object's own name, because the shared Hair_Numbers may hold
    // another instance's number by now.
    Hair_Numbers = Hair_NameSp[2];
    cool = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_cool");
    cute = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_cute");
    pretty = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_pretty");
    sexy = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_sexy");
    hair_ID = PlayerPrefs.GetString("Hair_N_"+Hair_Numbers+"_HairID");
    
    Hair_cool = cool;
    Hair_cute = cute;
    Hair_pretty = pretty;
    Hair_sexy = sexy;
    
    Inventory_member.AlreadyWearHair = false;
    
    int numofid = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);
    // The parent must be Parent (office) or proParent (practice), since only these branches set
    // _Inventory and NumofNowIdol; office counts group members from PlayerPrefs, practice uses the
    // produced-idol count.
    if(this.gameObject.transform.parent.name == "Parent")//사무실 헤어
    {
      _Inventory = GameObject.Find("INVENTORY(Clone)").GetComponent<Inventory>();
      Main_controll.GameOBJ_name = "Inven_SelectIdol_panel";
      NumofNowIdol = numofid;
    }
    if(this.gameObject.transform.parent.name == "proParent")//연습실 헤어
    {
      _Inventory = GameObject.Find("proINVENTORY").GetComponent<Inventory>();
      Main_controll.GameOBJ_name = "pro_Inven_SelectIdol_panel";
      _ProducingIdol_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();
      NumofNowIdol = ProducingIdol_controll.NumofProduce;
      
    }
    _Inventory.Inven_SelectIdol_Panel.SetActive(true);
    _Inventory.SetResetBtnText();
    Inventory.SelectedHair_ID = hair_ID;
    
    // InvenIdols[i] must line up with the i-th idol number of the chosen list; members wearing
    // this hair get the second check sprite and the red line, the rest are reset with
    // BasicCheckBox.
    for(int i=0;i<NumofNowIdol;i++)
    {
      if(this.gameObject.transform.parent.name == "Parent")//사무실 헤어
      {
        MemberHairNum = PlayerPrefs.GetString("IdolHair"+setIdolsinOffice.Idol_Numbers[i]);
      }
      if(this.gameObject.transform.parent.name == "proParent")//연습실 헤어
      {
        MemberHairNum = PlayerPrefs.GetString("IdolHair"+_ProducingIdol_controll.ProduceIdolNumbers[i]);
      }
      
      if(hair_ID == MemberHairNum)//만약 선택한 헤어가 i번쨰 멤버가 착용하고 있는 헤어와 같다면
      {
        _Inventory.InvenIdols[i].GetComponent<Inventory_member>().Check.sprite = _Inventory.InvenIdols[i].GetComponent<Inventory_member>().Check_sp[1];
        _Inventory.InvenIdols[i].GetComponent<Inventory_member>().RedLine.SetActive(true);//그 아이템의 빨간체크바
        Inventory_member.AlreadyWearHair = true;
        WearingHairIdolN = i.ToString();
      }
      else
      {
        _Inventory.InvenIdols[i].GetComponent<Inventory_member>().BasicCheckBox();
      }
    }
  }
}
