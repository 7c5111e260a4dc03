/*
 * Shows a popup for the topic numbered NewTopic_N, with the player's manager drawn beside it.
 * NewTopic_N must be set before the object is created, because Start reads it. Start plays two
 * sounds, blocks other events, records the topic through SetTopicText, and fills the texts and
 * manager sprites. ExitBtn pays 50 into Money_controll.alone, shows a gem effect, unblocks events
 * and destroys the popup.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Xml.Serialization;
using System.Text;
using DG.Tweening;
    
public class NewTopic : MonoBehaviour
{
  
  public GameObject m_hair;
  public GameObject m_clo;
  public GameObject m_leg1;
  public GameObject m_leg2;
  
  public Text NewTopic_t;
  public Text manager_text;
  public Text content_text;
  public Text ok_text;
  
  public static int NewTopic_N;
  public void sound()
  {
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().door_bell();
    
  }
  private void Start()
  {
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
    Invoke("sound", 1.3f);
    setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
    
    GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
    
    Main_controll.GameOBJ_name = this.gameObject.name;
    
    Event_controller.NoEventTrue();
    
    SetTopicText();
    
    manager_text.text = string.Format("{0}", (string)text_controll.data[330][setting_controll.lang_int]);
    content_text.text = string.Format("{0}", (string)text_controll.data[788][setting_controll.lang_int]);
    ok_text.text = string.Format("{0}", 50);
    
    manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");
    
    // manager_N picks the sprite set; both legs use the same _d sprite.
    m_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_"+manage_controll.manager_N);
    m_clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N);
    m_leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N+"_d");
    m_leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N+"_d");
  }
  
  public void SetTopicText()
  {
    // Topic rows start at 174 in the text table, so topic 3 reads row 177.
    NewTopic_t.text = (string)text_controll.data[NewTopic_N+174][setting_controll.lang_int];
    
    // Flags the topic, then appends it at index concept_count: with a count of 4 it writes
    // TopicList_4 and saves 5. Each run appends, even for a topic already flagged.
    PlayerPrefs.SetInt("Topic_"+NewTopic_N,1);
    
    int a = PlayerPrefs.GetInt("concept_count");
    PlayerPrefs.SetInt("TopicList_"+a, NewTopic_N);
    a++;
    PlayerPrefs.SetInt("concept_count", a);
    
    // The counter rises once per popup, and Achieve_Topic runs only when it reaches exactly 10,
    // 20, 30 or 40.
    GPGS_controll.GPGS_Achieve_4 = PlayerPrefs.GetInt("GPGS_Achieve_4",0);
    GPGS_controll.GPGS_Achieve_4 ++;
    PlayerPrefs.SetInt("GPGS_Achieve_4", GPGS_controll.GPGS_Achieve_4);
    if(GPGS_controll.GPGS_Achieve_4 == 10 || GPGS_controll.GPGS_Achieve_4 == 20 || GPGS_controll.GPGS_Achieve_4 == 30 || GPGS_controll.GPGS_Achieve_4 == 40)
    {
      GPGS_controll.Achieve_Topic();
    }
  }
  
  /// <summary>
  /// Spawns the gem animation under the object named content at the prefab's scale, and destroys
  /// the first gem_ani(Clone) found one second later.
  /// </summary>
  public void gem_effect()
  {
    GameObject thisprofab;
    GameObject child;
    
    thisprofab = (GameObject)Resources.Load("Prefab/gem_ani");
    child = (GameObject)Instantiate(Resources.Load("Prefab/gem_ani")) ;
    child.transform.SetParent(GameObject.Find("content").transform);
    child.transform.localPosition = new Vector3(-146,-234.4f,0);//원래자리
    child.transform.localScale = thisprofab.transform.localScale;
    
    Destroy(GameObject.Find("gem_ani(Clone)"),1f);
  }

  public void ExitBtn()
  {
    gem_effect();
    // The 50 matches the amount shown in ok_text by Start.
    Money_controll.alone += 50;
    Money_controll.G_controll();
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
    
    Main_controll.GameOBJ_name = string.Empty;
        
    Event_controller.NoEventFalse();
    
    Destroy(this.gameObject);
  }
}
