/*
 * Side pop-out advertising a hair-and-clothing package. Start shows the event popup, fills one
 * label from text table row 1263 and sets the headline from literals picked by language code. open
 * and close slide the panel between x = -249 and x = -1394 at y = -317, and btn spawns the package
 * window under Money_panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class cash_sell_itempakage : MonoBehaviour
{
    public UnityEngine.UI.Text text_1;
    public UnityEngine.UI.Text text_2;
    public UnityEngine.GameObject btn_open;
    public UnityEngine.GameObject btn_cloes;
    public UnityEngine.GameObject evnet_popup;
    public int popup_int;

    private void Start()
    {
        this.evnet_popup.SetActive(true);
        this.btn_open.SetActive(true);
        this.btn_cloes.SetActive(false);
        Text text1 = this.text_2;
        // Indexes the shared table with setting_controll.lang_int as already loaded, without
        // re-reading PlayerPrefs.
        string str1 = string.Format("{0}", (object)(string)text_controll.data[1263][setting_controll.lang_int]);
        text1.text = str1;
        // Codes 2, 3, 7, 8 and 9 share the English headline; a code outside 1 to 9 leaves text_1
        // as set in the scene.
        if (setting_controll.lang_int == "1")
        {
            Text text2 = this.text_1;
            string str2 = string.Format("신상헤어 & 신상의상 패키지 할인판!");
            text2.text = str2;
        }
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "7" | setting_controll.lang_int == "8" | setting_controll.lang_int == "9")
        {
            Text text2 = this.text_1;
            string str2 = string.Format("New Hair & New Clothing Package Discount!");
            text2.text = str2;
        }
        if (setting_controll.lang_int == "3")
        {
            Text text2 = this.text_1;
            string str2 = string.Format("New Hair & New Clothing Package Discount!");
            text2.text = str2;
        }
        if (setting_controll.lang_int == "4")
        {
            Text text2 = this.text_1;
            string str2 = string.Format("新しいヘア&新しい服パッケージ割引!");
            text2.text = str2;
        }
        if (setting_controll.lang_int == "5")
        {
            Text text2 = this.text_1;
            string str2 = string.Format("全新发型&新装的优惠!");
            text2.text = str2;
        }
        // Inverted test with an early return: only code 6 reaches the assignment below, which is
        // the last step of Start.
        if (!(setting_controll.lang_int == "6"))
            return;
        Text text3 = this.text_1;
        string str3 = string.Format("全新髮型&新裝的優惠!");
        text3.text = str3;
    }

    public void btn()
    {
        // The prefab asset is kept in _child2 and the instance in _child; both shared statics are
        // replaced on each call.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/HAIR_CLO_PAC");
        Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/HAIR_CLO_PAC"));
        ((Component)Main_controll._child.transform).transform.SetParent(((Component)GameObject.Find("Money_panel").transform).transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public void open()
    {
        // Set to 1 just before the test, so every open hides the event popup.
        this.popup_int = 1;
        if (this.popup_int == 1)
            this.evnet_popup.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ((Transform)((Component)this).gameObject.GetComponent<RectTransform>()).localPosition = new Vector3(-249f, -317f, 0.0f);
        this.btn_open.SetActive(false);
        this.btn_cloes.SetActive(true);
    }

    public void close()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ((Transform)((Component)this).gameObject.GetComponent<RectTransform>()).localPosition = new Vector3(-1394f, -317f, 0.0f);
        this.btn_open.SetActive(true);
        this.btn_cloes.SetActive(false);
    }

    public void _Exit()
    {
        UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject);
    }
}
