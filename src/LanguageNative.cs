/*
 * Returns interface text for a key from one of two hard-coded tables, chosen by
 * setting_controll.lang_int. The value "6" selects the traditional-character table and any other
 * value the simplified-character table. Both tables hold the same keys. A scene object registers
 * itself as instance in Awake, and callers reach GetText through it. A key missing from the
 * tables, or null, gives an empty string.
 */
using System.Collections.Generic;
using UnityEngine;

public class LanguageNative : MonoBehaviour
{

    /// <summary>
    /// Set by whichever instance ran Awake last; null until such an object wakes.
    /// </summary>
    public static LanguageNative instance;
    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Matching is exact and case-sensitive, which is why each casing of the stat names has its own
    /// case. "sexy", "Sexy" and "SEXY" all give the same text, while "sExy" gives an empty string.
    /// </summary>
    public string GetText(string origin)
    {
        
        // Starting empty means an unknown key returns empty text rather than the key itself; a
        // caller that wants a fallback has to test for the empty string.
        string name = string.Empty;
        // The two ifs test the same value in opposite ways, so exactly one switch runs. lang_int
        // is compared as a string, so only the exact text "6" selects the second table; "06" or "
        // 6" would fall into the first.
        if (setting_controll.lang_int != "6")
            switch (origin)
            {
                case "lv":
                    name = "等级";
                    break;
                case "sexy":
                    name = "性感";
                    break;
                case "cool":
                    name = "酷";
                    break;
                case "pretty":
                    name = "漂亮";
                    break;
                case "cute":
                    name = "可爱";
                    break;
                case "Sexy":
                    name = "性感";
                    break;
                case "Cool":
                    name = "酷";
                    break;
                case "Pretty":
                    name = "漂亮";
                    break;
                case "Cute":
                    name = "可爱";
                    break;
                case "SEXY":
                    name = "性感";
                    break;
                case "COOL":
                    name = "酷";
                    break;
                case "PRETTY":
                    name = "漂亮";
                    break;
                case "CUTE":
                    name = "可爱";
                    break;
                case "Passion":
                    name = "热情";
                    break;
                case "GET":
                    name = "领取";
                    break;
                case "SpecialItem":
                    name = "特殊商品";
                    break;
                case "EVENT":
                    name = "活动";
                    break;
                // "Rank" and "Rank2" map to different texts, so they are separate labels, not two
                // spellings of one key.
                case "Rank":
                    name = "级别";
                    break;
                case "GroupRank":
                    name = "组合评级";
                    break;
                case "HPDESC":
                    name = "HP全恢复";
                    break;
                case "NEW RECORD":
                    name = "新纪录";
                    break;
                // Short button labels such as this one are looked up on their own; GetText does
                // not split or trim the key, so "Click " with a trailing space returns empty.
                case "Click":
                    name = "点击";
                    break;
                case "Go":
                    name = "开始";
                    break;
                case "good":
                    name = "很好";
                    break;
                case "Out of Rank":
                    name = "没上榜";
                    break;
                case "Rank2":
                    name = "排名";
                    break;
                case "reset":
                    name = "重置游戏";
                    break;
                // Several longer messages carry a contact group number inline; changing it means
                // editing every such message in both tables.
                case "disabledPurchase":
                    name = "测试期间暂未开放内购功能，任何需要请加入QQ群：100000000";
                    break;
                case "award":
                    name = "奖励";
                    break;
                case "daily":
                    name = "签到";
                    break;
                case "allbuff":
                    name = "各类加成道具包";
                    break;
                case "idolhome":
                    name = "目前功能正在准备中, 接下来的版本将会开放, 想了解最新消息可以关注Q群: 100000000";
                    break;
                case "citycenter":
                    name = "目前哪里都去不了, 功能正在准备中, 我让开发者开发的快一点! 加群催一催:100000000";
                    break;
                // about1 and about2 are separate long messages that describe diamond rewards, so
                // each must be kept in step across both tables.
                case "about1":
                    name = "要不要撸一下小猫? 小猫想你关注微信公众号[示例工作室], 回复[偶像天团养成记]可以领取钻石奖励哟!";
                    break;
                case "about2":
                    name = "要不要撸一下小猫? 小猫好像在说, 分享天团截图到微博/微信朋友圈/QQ空间, 并且加入Q群:100000000发截图给管理员, 可以领取300钻石奖励哟!";
                    break;
                case "OK":
                    name = "好的";
                    break;
                // Case decides the meaning here: "Go" maps to the start label above, while "GO"
                // maps to the download label.
                case "GO":
                    name = "去下载";
                    break;
                case "disableText":
                    name = "内测版本暂未开放";
                    break;
                case "hotsell":
                    name = "热卖";
                    break;

                // This key gives the description text for removing ads, not a label for a banner
                // itself.
                case "banner":
                    name = "去掉游戏中的广告, 可以直接跳过游戏中的任何广告";
                    break;
                case "purchased":
                    name = "已购买";
                    break;
                case "ChineseMen":
                    name = "龙的传人";
                    break;
                case "trylater":
                    name = "广告获取失败，请稍后重试";
                    break;
                case "uninstallGameWarning":
                    name = "本游戏为单机游戏, 删除游戏后会导致存档清除";
                    break;

            }
        // The second table mirrors the first key for key; a key added to only one table returns
        // empty text whenever the other language is active.
        if (setting_controll.lang_int == "6")
            switch (origin)
            {
                case "lv":
                    name = "等級";
                    break;
                case "sexy":
                    name = "性感";
                    break;
                case "cool":
                    name = "酷";
                    break;
                case "pretty":
                    name = "漂亮";
                    break;
                case "cute":
                    name = "可愛";
                    break;
                case "Sexy":
                    name = "性感";
                    break;
                case "Cool":
                    name = "酷";
                    break;
                case "Pretty":
                    name = "漂亮";
                    break;
                case "Cute":
                    name = "可愛";
                    break;
                case "SEXY":
                    name = "性感";
                    break;
                case "COOL":
                    name = "酷";
                    break;
                case "PRETTY":
                    name = "漂亮";
                    break;
                case "CUTE":
                    name = "可愛";
                    break;
                case "Passion":
                    name = "熱情";
                    break;
                case "GET":
                    name = "領取";
                    break;
                case "SpecialItem":
                    name = "特殊商品";
                    break;
                case "EVENT":
                    name = "活動";
                    break;
                case "Rank":
                    name = "級別";
                    break;
                case "GroupRank":
                    name = "組合評級";
                    break;
                case "HPDESC":
                    name = "HP全恢復";
                    break;
                case "NEW RECORD":
                    name = "新紀錄";
                    break;
                case "Click":
                    name = "點擊";
                    break;
                case "Go":
                    name = "開始";
                    break;
                case "good":
                    name = "很好";
                    break;
                case "Out of Rank":
                    name = "没上榜";
                    break;
                case "Rank2":
                    name = "排名";
                    break;
                case "reset":
                    name = "重置遊戲";
                    break;
                case "disabledPurchase":
                    name = "測試期間暫未開放內購功能， 任何需要請加入QQ群：100000000";
                    break;
                case "award":
                    name = "獎勵";
                    break;
                case "daily":
                    name = "簽到";
                    break;
                case "allbuff":
                    name = "各類加成道具包";
                    break;
                case "idolhome":
                    name = "現時功能正在準備中，接下來的版本將會開放， 想瞭解最新消息可以關注Q群：100000000";
                    break;
                case "citycenter":
                    name = "現時哪裡都去不了，功能正在準備中， 我讓開發者開發的快一點！加群催一催：100000000";
                    break;
                case "about1":
                    name = "要不要擼一下小猫？ 小猫想你關注微信公眾號[示例工作室]， 回復[偶像天團養成記]可以領取鑽石獎勵喲！";
                    break;
                case "about2":
                    name = "要不要擼一下小猫？ 小猫好像在說， 分享天團截圖到微博/微信朋友圈/QQ空間， 並且加入Q群：100000000發截圖給管理員， 可以領取300鑽石獎勵喲!";
                    break;
                case "OK":
                    name = "好的";
                    break;
                case "GO":
                    name = "去下載";
                    break;
                case "disableText":
                    name = "內測版本暫未開放";
                    break;
                case "hotsell":
                    name = "熱賣";
                    break;
                case "banner":
                    name = "去掉遊戲中的廣告，可以直接跳過遊戲中的任何廣告";
                    break;
                case "purchased":
                    name = "已購買";
                    break;
                case "ChineseMen":
                    name = "龍的傳人";
                    break;
                case "trylater":
                    name = "廣告獲取失敗，請稍後重試";
                    break;
                case "uninstallGameWarning":
                    name = "本遊戲為單機遊戲, 刪除遊戲後會導致存檔清除";
                    break;
            }
        // Never null; empty when no case matched.
        return name;
    }
    static Dictionary<string, int> china;
    static Dictionary<string, int> english;


    
}
