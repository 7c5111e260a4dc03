/*
 * Side pop-out offering a bundle that sets all three shop buffs, kept only while none of them is
 * owned. Start runs buy_check first, and buy_check destroys the object if any buff flag in
 * PlayerPrefs is 1. open and close slide the panel between x = -249 and x = -1394. btn_click
 * stores all three flags, so the offer does not come back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class cash_sell_controll : MonoBehaviour
{
    public UnityEngine.UI.Text text_1;
    public UnityEngine.GameObject btn_open, btn_cloes, evnet_popup;
    public int popup_int;
    public UnityEngine.UI.Text popup_text;

    private void Start()
    {
        // Destroy is deferred to the end of the frame, so the setup below still runs even when the
        // offer is being removed.
        buy_check();
        ((Transform)((Component)this).gameObject.GetComponent<RectTransform>()).localPosition = new Vector3(-1394f, -521f, 0.0f);
        this.btn_open.SetActive(true);
        this.btn_cloes.SetActive(false);
        this.popup_text.text = LanguageNative.instance.GetText("hotsell");
        this.evnet_popup.SetActive(true);
        this.text_cont();
    }

    public void buy_check()
    {
        shop_controll.BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT", 0);
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED", 0);
        shop_controll.BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO", 0);
        // Non-short-circuit |, so all three flags are compared; any one at 1 removes the offer.
        if (shop_controll.BUFF_PROFIT == 1 | shop_controll.BUFF_SPEED == 1 | shop_controll.BUFF_AUTO == 1)
            UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject);
    }

    public void text_cont()
    {
        ((Component)this).GetComponent<InApp_controller>().SetPriceText();
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        Text text = this.text_1;
        // Reads row 1262 of the shared text table in the language code just reloaded from
        // PlayerPrefs. This happens after CustomProcess_2 has run on the Text_cont object.
        string str = string.Format("{0}", (object)(string)text_controll.data[1262][setting_controll.lang_int]);
        text.text = str;
    }

    public void open()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ((Transform)((Component)this).gameObject.GetComponent<RectTransform>()).localPosition = new Vector3(-249f, -521f, 0.0f);
        this.btn_open.SetActive(false);
        this.btn_cloes.SetActive(true);
        this.popup_int = 1;
        // popup_int was set to 1 just above, so every open hides the event popup.
        if (this.popup_int != 1) return;
        this.evnet_popup.SetActive(false);
    }

    public void close()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ((Transform)((Component)this).gameObject.GetComponent<RectTransform>()).localPosition = new Vector3(-1394f, -521f, 0.0f);
        this.btn_open.SetActive(true);
        this.btn_cloes.SetActive(false);
    }

    public void btn_click()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // buy_check reads these flags back, so any later instance destroys itself in Start.
        PlayerPrefs.SetInt("BUFF_AUTO", 1);
        PlayerPrefs.SetInt("BUFF_SPEED", 1);
        PlayerPrefs.SetInt("BUFF_PROFIT", 1);
        UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject);
    }

    public void _Exit()
    {
        UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject);
    }
}
