/*
 * Side pop-out for buying costume contest winners and exchanging event points. Start places it
 * closed at x = -1091, sets the title and exchange labels from literals picked by language code,
 * and shows the x_mas_point balance from PlayerPrefs. open slides it to x = -452 unless Tutorial_N
 * is 0, close slides it back, and btn spawns the HAIR_CLO_PAC_2 window under Money_panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class cash_sell_itempakage_2 : MonoBehaviour
{
    public UnityEngine.UI.Text text_1;
    public UnityEngine.UI.Text text_2;
    public UnityEngine.UI.Text text_3;
    public UnityEngine.GameObject btn_open;
    public UnityEngine.GameObject btn_cloes;
    public UnityEngine.GameObject evnet_popup;
    public int popup_int;
    public UnityEngine.UI.Text point_text;

    private void Start()
    {
        ((Transform)((Component)this).gameObject.GetComponent<RectTransform>()).localPosition = new Vector3(-1091f, -966.2f, 0.0f);
        // Codes 2, 3, 7, 8 and 9 get English text; a code outside 1 to 9 leaves text_1 and text_3
        // as set in the scene.
        if (setting_controll.lang_int == "1")
        {
            Text text = this.text_1;
            string str = string.Format("코스튬 공모전 수상작 구매");
            text.text = str;
            this.text_3.text = string.Format("포인트 교환");
        }
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "7" | setting_controll.lang_int == "8" | setting_controll.lang_int == "9")
        {
            Text text = this.text_1;
            string str = string.Format("Purchase of Costume Contest Winner");
            text.text = str;
            this.text_3.text = string.Format("Point exchange");
        }
        if (setting_controll.lang_int == "3")
        {
            Text text = this.text_1;
            string str = string.Format("Purchase of Costume Contest Winner");
            text.text = str;
            this.text_3.text = string.Format("Point exchange");
        }
        if (setting_controll.lang_int == "4")
        {
            Text text = this.text_1;
            string str = string.Format("コス チューム 公募展 受賞作 購入");
            text.text = str;
            this.text_3.text = string.Format("ポイント 交換");
        }
        if (setting_controll.lang_int == "5")
        {
            Text text = this.text_1;
            string str = string.Format("购买 [服装达人]");
            text.text = str;
            this.text_3.text = string.Format("兑换");
        }
        if (setting_controll.lang_int == "6")
        {
            Text text = this.text_1;
            string str = string.Format("購買[服裝達人]");
            text.text = str;
            this.text_3.text = string.Format("兌換");
        }
        this.x_mas_point_renew();
    }

    public void btn()
    {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/HAIR_CLO_PAC_2");
        // Same spawn steps as the other package pop-out. The asset goes in _child2 and the
        // instance in _child, parented to Money_panel. Its local position and scale are then
        // restored from the asset, because SetParent keeps the world position.
        Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/HAIR_CLO_PAC_2"));
        ((Component)Main_controll._child.transform).transform.SetParent(((Component)GameObject.Find("Money_panel").transform).transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public void open()
    {
        // While Tutorial_N is 0 a tap does nothing: no sound, no movement, and the popup stays as
        // it is.
        if (Tutorial_controll.Tutorial_N == 0)
            return;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ((Transform)((Component)this).gameObject.GetComponent<RectTransform>()).localPosition = new Vector3(-452f, -966.2f, 0.0f);
        this.btn_open.SetActive(false);
        this.btn_cloes.SetActive(true);
        // Set to 1 just before the test, so every accepted open hides the event popup.
        this.popup_int = 1;
        if (this.popup_int != 1)
            return;
        this.evnet_popup.SetActive(false);
    }

    public void close()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ((Transform)((Component)this).gameObject.GetComponent<RectTransform>()).localPosition = new Vector3(-1091f, -966.2f, 0.0f);
        this.btn_open.SetActive(true);
        this.btn_cloes.SetActive(false);
    }

    public void x_mas_point_renew()
    {
        // GetInt without a default returns 0 for an absent key, so a fresh save shows 0; the value
        // is also cached in event_x_mas.x_mas_point.
        event_x_mas.x_mas_point = PlayerPrefs.GetInt("x_mas_point");
        Text text = this.point_text;
        string str = string.Format("{0}", (object)event_x_mas.x_mas_point);
        text.text = str;
    }

    public void _Exit()
    {
        // Removes the whole pop-out without writing anything to PlayerPrefs.
        UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject);
    }
}
