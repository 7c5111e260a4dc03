/*
 * Shows a clickable that destroys itself after 5 seconds. A click plays a sound and adds one to
 * the saved x_mas_point. It then asks cash_sell_itempackage_2(Clone), and HAIR_CLO_PAC_2(Clone)
 * when an object named potin exists, to refresh their x_mas_point display.
 */
using UnityEngine;
using UnityEngine.UI;

public class event_new_year : MonoBehaviour {
    public GameObject new_year_obj;
    public Text click;

    void Start () {
        Invoke("destroy_click", 5);
        click.text = LanguageNative.instance.GetText("Click");
    }
    public void destroy_click() {
        Destroy(this.gameObject);
    }
    public void _click() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The static value is reloaded from PlayerPrefs before the increment, so the stored count
        // is the base.
        event_x_mas.x_mas_point = PlayerPrefs.GetInt("x_mas_point");
        event_x_mas.x_mas_point++;
        PlayerPrefs.SetInt("x_mas_point", event_x_mas.x_mas_point);

        // GameObject.Find only returns active objects, so an active cash_sell_itempackage_2(Clone)
        // must exist at the moment of the click.
        GameObject.Find("cash_sell_itempackage_2(Clone)").GetComponent<cash_sell_itempakage_2>().x_mas_point_renew();
        if(GameObject.Find("potin")) {
            GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().x_mas_point_renew();
        }
        Destroy(this.gameObject);
    }
}
