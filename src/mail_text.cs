/*
 * Drives the mail panel: Start loads the language index, fills slot 0 of the static mail arrays,
 * spawns a list entry unless that mail is already claimed, and shows the selected mail's text and
 * gem count. List entries set SelectedMail_N and call SetInfoContent. GetAwards credits gems,
 * saves the claim in PlayerPrefs, clears the list, then either shows the empty message or reopens
 * the panel through Main_controll.
 */
using UnityEngine;
using UnityEngine.UI;

public class mail_text : MonoBehaviour {
public static int NumofMails= 0; //等於編號


public Text mail2_text;
public Text contect_text;
public Text contect_time_t;
public Text get_text;
public Text info_t;
public Text Gem_t;
public Image GemImg;

/// <summary>
/// Static, so the values written by change_lang are shared with every mails entry and stay after
/// the panel is destroyed and reopened; the index is the mail slot.
/// </summary>
public static int[] GemAmount = { 0, 0, 0, 0,0};
public static string[] Info_content = { "-", "-","-" ,"-",};
public static string[] mail_TitleT = { "-" ,"-","-" ,"-",}; //編號與此排序一致
public static int SelectedMail_N = 0;
public static int[] MailOwnNumber= {0,0,0,0,0}; //編號與此排序一致
/// <summary>
/// Set by GetAwards when the checked slots are all claimed; Start then skips building the list and
/// shows only the empty message.
/// </summary>
public static bool NoAwards = false;
private int Tq_main_reward_Times;

string Languge_sort = string.Empty;
string[] mailsName;

public GameObject MailsParent;
private int InstantTimes = 0;

void Start(){
setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
Main_controll.GameOBJ_name = gameObject.name;
   Tq_main_reward_Times= PlayerPrefs.GetInt("Tq_main_reward_Times",0);
  if(!NoAwards){
  
  SetMails();
    mail2_text.text = string.Format("{0}", text_controll.data[118][setting_controll.lang_int]);
    get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);

    // change_lang must run before SetInfoContent, because it writes the slot 0 text and gem value
    // that SetInfoContent reads.
    change_lang();
    SetInfoContent();
    }
  if(NoAwards){
    mail2_text.text = string.Format("{0}", text_controll.data[118][setting_controll.lang_int]);
    get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
    info_t.text = string.Format("{0}", text_controll.data[1224][setting_controll.lang_int]);
    Gem_t.text = string.Format("-");

  }

}


      public void change_lang()
        {
        
                    Info_content[0] = string.Format("{0}", text_controll.data[1222][setting_controll.lang_int]);
                    mail_TitleT[0] = string.Format("{0}", text_controll.data[1223][setting_controll.lang_int]);
                    GemAmount[0] = 200;

}

public void SetInfoContent(){
info_t.text = string.Format("{0}", Info_content[SelectedMail_N]) ;
Gem_t.text = string.Format("{0:n0}", GemAmount[SelectedMail_N]) ;

}

    public void SetMails(){
    InstantTimes = 0;
int Mail0= PlayerPrefs.GetInt("Mail_0",0);
int Mail1 = PlayerPrefs.GetInt("Mail_1",0);
int Mail2 = PlayerPrefs.GetInt("Mail_2",0);
int Mail3 = PlayerPrefs.GetInt("Mail_3",0);
int Mail4 = PlayerPrefs.GetInt("Mail_4",0);
int Mail5 = PlayerPrefs.GetInt("Mail_5",0);
int Mail6 = PlayerPrefs.GetInt("Mail_6",0); 
int Mail7 = PlayerPrefs.GetInt("Mail_7",0);
int Mail8 = PlayerPrefs.GetInt("Mail_8",0);
int Mail9 = PlayerPrefs.GetInt("Mail_9",0);
int Mail10 = PlayerPrefs.GetInt("Mail_10",0);
int Mail11 = PlayerPrefs.GetInt("Mail_11",0);
int Mail12 = PlayerPrefs.GetInt("Mail_12",0);
int Mail13 = PlayerPrefs.GetInt("Mail_13",0);
int Mail14 = PlayerPrefs.GetInt("Mail_14",0);
int Mail15 = PlayerPrefs.GetInt("Mail_15",0); 
int Mail16 = PlayerPrefs.GetInt("Mail_16",0);
int Mail17 = PlayerPrefs.GetInt("Mail_17",0);
int Mail18 = PlayerPrefs.GetInt("Mail_18",0);
int Mail19 = PlayerPrefs.GetInt("Mail_19",0);
int Mail20 = PlayerPrefs.GetInt("Mail_20",0); 
int Mail21 = PlayerPrefs.GetInt("Mail_21",0);
int Mail22= PlayerPrefs.GetInt("Mail_22",0);
int Mail23= PlayerPrefs.GetInt("Mail_23",0);
int Mail24 = PlayerPrefs.GetInt("Mail_24",0);
int Mail25= PlayerPrefs.GetInt("Mail_25",0);
int Mail26 = PlayerPrefs.GetInt("Mail_26",0);
int Mail27 = PlayerPrefs.GetInt("Mail_27",0);
int Mail28 = PlayerPrefs.GetInt("Mail_28",0);
int Mail29 = PlayerPrefs.GetInt("Mail_29",0);
int Mail30 = PlayerPrefs.GetInt("Mail_30",0); 




// Only key Mail_14 decides the single entry: 0, which is also the default when the key is unset,
// means unclaimed. It is named Mail_0 so mails parses slot 0; the first entry sits at y 466 and
// each further one 220 lower.
if(Mail14==0){
GameObject Mail_obj= Resources.Load("Prefab/MAIL/mails") as GameObject;
GameObject _child;
_child  = Instantiate(Resources.Load("Prefab/MAIL/mails")) as GameObject;
_child.name = "Mail_0";
_child.transform.SetParent(MailsParent.transform);
_child.transform.localPosition=new Vector3(-373,466- InstantTimes*220,0);
_child.transform.localScale = Mail_obj.transform.localScale;
InstantTimes++;
}
}


public void GetAwards(){

   // Gems are credited only while a list entry named Mail_0, Mail_1 or Mail_2 still exists, which
   // is before the list is cleared below.
   if(GameObject.Find("Mail_0") ||  GameObject.Find("Mail_1") ||  GameObject.Find("Mail_2") ){
   Money_controll.alone += GemAmount[SelectedMail_N];//寶石
                                  Money_controll.G_controll();    
gem_effect();
GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();//撿獎勵

}
// Slot 0 maps to save key 14, so claiming it writes Mail_14 = 1 and SetMails will not spawn it
// again.
if(SelectedMail_N ==0){
MailOwnNumber[0] = 14;
}
PlayerPrefs.SetInt("Mail_"+MailOwnNumber[SelectedMail_N], 1);

   foreach(Transform child in MailsParent.transform)
    {
    Destroy(child.gameObject); 
    }


// The first unclaimed slot among the first NumofMails clears NoAwards and stops the loop; if all
// are claimed, NoAwards ends true. With NumofMails at 0 the loop is skipped and NoAwards keeps its
// earlier value.
for(int i =0;i< NumofMails;i++){
int  MailN = PlayerPrefs.GetInt("Mail_"+ MailOwnNumber[i]);
if(MailN == 0 ){NoAwards=false;break;
}
if(MailN== 1 ){
NoAwards=true;
}
}

GameObject.Find("Main_panel").GetComponent<Main_controll>().SetMailNotice();

if(NoAwards){
    info_t.text = string.Format("{0}", text_controll.data[1224][setting_controll.lang_int]);
    Gem_t.text = string.Format("-");
    }
    // Otherwise the panel is reopened through Main_controll and this instance is destroyed, so the
    // list is rebuilt from the saved flags.
    if(!NoAwards)
    {
GameObject.Find("Main_panel").GetComponent<Main_controll>().open_mail2();
Destroy(this.gameObject);
    }
}
public void gem_effect(){
  Main_controll._child2 = Resources.Load("Prefab/gem_ani")as GameObject;
  Main_controll._child = Instantiate(Resources.Load("Prefab/gem_ani"))as GameObject;
  Main_controll._child.transform.SetParent (GameObject.Find("content").transform);
  Main_controll._child.transform.localPosition=new Vector3(-235,-235,0);
  Main_controll._child.transform.localScale=Main_controll._child2.transform.localScale;
  Destroy(GameObject.Find("gem_ani(Clone)"),1.0f);

}
/// <summary>
/// Clears the GameOBJ_name set in Start before closing the panel.
/// </summary>
public void btn_exit(){
GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

 Event_controller.NoEventFalse();
Main_controll.GameOBJ_name = string.Empty;
Destroy(this.gameObject);
}

}
