/*
 * Each mail list entry reads its slot from its object name, shows that slot's title and, when
 * clicked, selects that slot on the MAIL panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class mails : MonoBehaviour {
public Text Title_t;
string[] Name_N;
int mail_N=0;
mail_text _mail_text;

void Start(){
setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

_mail_text = GameObject.Find("MAIL(Clone)").GetComponent<mail_text>();
Name_N = gameObject.name.Split('_');
// A name like Mail_0 gives slot 0.
mail_N = int.Parse(Name_N[1]);
SetText();
}

public void SetText(){
Title_t.text =string.Format("{0}",mail_text.mail_TitleT[mail_N]);
}

public void mails_Btn(){
GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
mail_text.SelectedMail_N= mail_N;
_mail_text.SetInfoContent();
}


}
