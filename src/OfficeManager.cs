/*
 * Drives the office manager character: it loads the stored manager number and language, picks
 * matching hair and clothing sprites, and runs a timed speech bubble. SetTalkBoxFalse and
 * SetTalkBoxTrue schedule each other with Invoke, so once Start hides the box the bubble keeps
 * cycling between hidden for several seconds and shown for ten, until CancelInvokeManager cancels
 * both pending calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class OfficeManager : MonoBehaviour {
  public Image ManagerHead,ManagerClo;
  public GameObject TalkBox;
  public Text TalkT;
  int manager_N;
  // Use this for initialization
  void Start () {
    // The stored language value becomes the column key that SetTalkBoxTrue uses to pick the right
    // translation of each line.
    setting_controll.lang_int=PlayerPrefs.GetString("lang_int");
    GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
    manager_N=PlayerPrefs.GetInt("manager_N");
    // Unity UI draws later siblings over earlier ones, so this keeps the speech bubble above the
    // manager images.
    TalkBox.transform.SetAsLastSibling();
    SetManager();
    SetTalkBoxFalse();
  }
  public void ManagerTalkBoxLast(){
    TalkBox.transform.SetAsLastSibling();
  }
  /// <summary>
  /// Re-reads manager_N so SetTalkBoxTrue speaks for the current manager; the sprite paths end in
  /// that number, e.g. 3 loads manager_hair_3 and manager_clo_3.
  /// </summary>
  public void SetManager(){
    manager_N=PlayerPrefs.GetInt("manager_N");
    ManagerHead.sprite=Resources.Load<Sprite>("Character/Manager/manager_hair_"+manager_N);
    ManagerClo.sprite=Resources.Load<Sprite>("Character/Manager/manager_clo_"+manager_N);
  }
  /// <summary>
  /// Each manager has five consecutive text rows starting at 1670 + 5 * manager_N; with manager_N 3
  /// and n 2 the row is 1687. A manager_N outside 0 to 9 leaves the old text in place.
  /// </summary>
  public void SetTalkBoxTrue(){
    TalkBox.SetActive(true);
    if(manager_N==0){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1670+n][setting_controll.lang_int]);
    }
    if(manager_N==1){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1675+n][setting_controll.lang_int]);
    }
    if(manager_N==2){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1680+n][setting_controll.lang_int]);
    }
    if(manager_N==3){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1685+n][setting_controll.lang_int]);
    }
    if(manager_N==4){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1690+n][setting_controll.lang_int]);
    }
    if(manager_N==5){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1695+n][setting_controll.lang_int]);
    }
    if(manager_N==6){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1700+n][setting_controll.lang_int]);
    }
    if(manager_N==7){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1705+n][setting_controll.lang_int]);
    }
    if(manager_N==8){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1710+n][setting_controll.lang_int]);
    }
    if(manager_N==9){
      int n=Random.Range(0,5);
      TalkT.text=string.Format("{0}",text_controll.data[1715+n][setting_controll.lang_int]);
    }
    Invoke("SetTalkBoxFalse",10);
  }
  public void SetTalkBoxFalse(){
    TalkBox.SetActive(false);
    // Both arguments are ints, so the int overload runs and the delay is a whole number of seconds
    // from 5 to 14.
    float n=Random.Range(5,15);
    Invoke("SetTalkBoxTrue",n);
  }
  public void CancelInvokeManager(){
    CancelInvoke("SetTalkBoxTrue");
    CancelInvoke("SetTalkBoxFalse");
  }
}
