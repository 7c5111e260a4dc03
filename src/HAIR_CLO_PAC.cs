/*
 * Fills the package offer popup's four labels in the language stored under the lang_int
 * preference. Start copies that preference into setting_controll.lang_int, and the checks below
 * read the static copy. Exit plays a button sound and removes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class HAIR_CLO_PAC : MonoBehaviour {

    public Text notifi_text;
    public Text sale_text;
    public Text pac_Text;
    public Text Info_t;

    void Start()
    {
        // The stored value is a string, so every comparison below is against string codes such as
        // "1".
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        if (setting_controll.lang_int == "1")
        {
            // string.Format with no placeholders returns the text unchanged.
            sale_text.text = string.Format("신상헤어 & 신상의상 패키지 할인판!");
            pac_Text.text = string.Format("구성상품");
            notifi_text.text = string.Format("패키지상품");

        }
        // The single | evaluates every comparison. Codes 2, 3, 7, 8 and 9 all get the English
        // labels. A code outside 1 to 9 matches no block and leaves these three labels unchanged.
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "7" |
            setting_controll.lang_int == "8" | setting_controll.lang_int == "9")
        {
            sale_text.text = string.Format("New Hair & New Clothing Package Discount!");
            pac_Text.text = string.Format("Package Items");
            notifi_text.text = string.Format("Get Package");

        }
        if (setting_controll.lang_int == "3")
        {
            sale_text.text = string.Format("New Hair & New Clothing Package Discount!");
            pac_Text.text = string.Format("Package Items");
            notifi_text.text = string.Format("Get Package");

        }

        if (setting_controll.lang_int == "4")
        {
            sale_text.text = string.Format("新しいヘア& 新しい服 パッケージ割引!");
            pac_Text.text = string.Format("構成商品");
            notifi_text.text = string.Format("パッケージアイテム");
        }

        if (setting_controll.lang_int == "5")
        {
            sale_text.text = string.Format("全新发型& 新装的优惠!");
            pac_Text.text = string.Format("构成商品");
            notifi_text.text = string.Format("把包裹物品");
        }
        if (setting_controll.lang_int == "6")
        {
            sale_text.text = string.Format("全新髮型& 新裝的優惠!");
            pac_Text.text = string.Format("構成商品");
            notifi_text.text = string.Format("把包裹物品");
        }

        // Unlike the labels above, Info_t has a fallback: every code other than 1, 5 and 6,
        // including unknown ones, gets the English note.
        if (setting_controll.lang_int == "1")
        {
            Info_t.text = string.Format(">> W 아이템은 걸그룹, M 아이템은 보이그룹을 선택 했을 때 << \n인벤토리에서 확인할 수 있습니다.");
        }
        else if (setting_controll.lang_int == "5")
        {
            Info_t.text = string.Format("选择男性还是女性的物品,对应男团或者女团.");
        }
        else if (setting_controll.lang_int == "6")
        {
            Info_t.text = string.Format("選擇男性還是女性的物品，對應男團或者女團.");
        }
        else
        {
            Info_t.text = string.Format("If you choose a W item/M item You can confirm \nwhen you are choosing a Girlgroup/BoyGroup. ");
        }
        
    }
    
    public void Exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Unity destroys the popup at the end of the frame, after the sound call has run.
        Destroy(gameObject);
    }
}
