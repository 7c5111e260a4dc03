 /*
  * Runs a confirmation dialog tied to the AhYukDae_Select screen, with two modes picked by the
  * static Notice_N. Start loads the language, finds the select screen and fills the labels through
  * Settext. OkBtn then acts on the mode: mode 0 closes the select screen and saves a per-group
  * flag, and mode 1 starts the game through InstantGame. ExitBtn closes the dialog in either case.
  */
 using UnityEngine;

 public class AkYukDae_confirm : MonoBehaviour {
     public  UnityEngine.UI.Text Title_t;
     public  UnityEngine.UI.Text Content_t;
     public  UnityEngine.UI.Text ok_text;
     public  UnityEngine.UI.Text talk_text;
     public  static int Notice_N;

     AhYukDae_Select _AhYukDae_Select;

     string SportsName;

     /// <summary>
     /// Both lookups run in turn, so when the clone and the plain-named object both exist, the
     /// plain one wins.
     /// </summary>
     void Start () {
         setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
         GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
         Main_controll.GameOBJ_name=name;
         if(GameObject.Find("AhYukDae_Select(Clone)")){
             _AhYukDae_Select=GameObject.Find("AhYukDae_Select(Clone)").GetComponent<AhYukDae_Select>();
         }
         if(GameObject.Find("AhYukDae_Select")){
             _AhYukDae_Select=GameObject.Find("AhYukDae_Select").GetComponent<AhYukDae_Select>();
         }
         Settext();
     }

     public void Settext(){
         ok_text.text = string.Format("{0}",string.Format("{0}",text_controll.data[103][setting_controll.lang_int]));
         Title_t.text = string.Format("{0}",string.Format("{0}",text_controll.data[99][setting_controll.lang_int]));
         talk_text.text = string.Format("{0}",string.Format("{0}",text_controll.data[738][setting_controll.lang_int]));
         
         // Mode 0 shows a fixed text entry (728), while mode 1 builds its content from the chosen
         // sport below.
         if(Notice_N==0){
         Content_t.text = string.Format("{0}",text_controll.data[728][setting_controll.lang_int]);
         }
         
         // A Sports_N outside 0 to 3 leaves SportsName unset.
         if(AhYukDae_Select.Sports_N==0){
             SportsName = string.Format("{0}",text_controll.data[593][setting_controll.lang_int]);
         }
         if(AhYukDae_Select.Sports_N==1){
             SportsName = string.Format("{0}",text_controll.data[594][setting_controll.lang_int]);
         }
         if(AhYukDae_Select.Sports_N==2){
             SportsName = string.Format("{0}",text_controll.data[595][setting_controll.lang_int]);
         }
         if(AhYukDae_Select.Sports_N==3){
             SportsName = string.Format("{0}",text_controll.data[596][setting_controll.lang_int]);
         }

         if(Notice_N==1){
             // Arguments are evaluated left to right, so {1} gets the sport name before the
             // assignment swaps in entry 729 for {2}.
             Content_t.text = string.Format("{0} : {1}\n{2}",AhYukDae_Select.SelecetedIdol_Name,SportsName,SportsName = string.Format("{0}",text_controll.data[729][setting_controll.lang_int]));
         }
     }

     public void ExitBtn(){
         GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
         // The tutorial arrow is moved only while Tutorial_N is 0.
         if(Tutorial_controll.Tutorial_N==0){
         TUTORIAL.TutorialArrow.transform.localPosition=new Vector3 (597, -1153, 0);
         }
         Main_controll.GameOBJ_name="AhYukDae_Select(Clone)";
         Destroy(gameObject);
     }

     public void OkBtn(){
         
         GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = new Color32 (255, 191, 15 , 255 );
         GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
         if(Tutorial_controll.Tutorial_N==0){
             TUTORIAL.TutorialArrow.transform.localPosition=new Vector3 (597, -1153, 0);
         }
         
         if(Notice_N==0){
         _AhYukDae_Select.DestoryGameobj();
         // The flag is stored under a key per idol group, then read back into the static field.
         date_controll.AkYukDaeApear=1;
         PlayerPrefs.SetInt("AkYukDaeApear_"+IdolGroup.NowGroup_N,date_controll.AkYukDaeApear);
         date_controll.AkYukDaeApear = PlayerPrefs.GetInt("AkYukDaeApear_"+IdolGroup.NowGroup_N);
         }
         if(Notice_N==1){
             InstantGame();
         }
         // ExitBtn runs for both modes, which also plays the click sound a second time.
         ExitBtn();
     }

     public void InstantGame(){
         foreach(Transform child in GameObject.Find("Office_Parent").transform){
             child.gameObject.SetActive(false);
         }
         
         GameObject obj;
         // The prefab is loaded separately as a template because SetParent keeps world position,
         // so its local position and scale must be copied back.
         GameObject tset=(GameObject)Resources.Load("Prefab/AkYukDae");
         obj = (GameObject)Instantiate(Resources.Load("Prefab/AkYukDae")); // 프리팹파일지칭
         obj.transform.SetParent(GameObject.Find("Money_panel").transform ); // 프리팹의 부모지칭
         obj.transform.localPosition=tset.transform.localPosition;
         obj.transform.localScale=tset.transform.localScale;
         _AhYukDae_Select.DestoryGameobj();
     }
 }
