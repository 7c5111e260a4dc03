/*
 * Connects the in-app store to the UI. BuyProducts and RestoreTransaction pass requests to
 * ExternalManager, and Products and Transaction receive the results as strings. Products must run
 * before GetPrice can return a price, because it builds productsDict.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ShopListener : MonoBehaviour
{
    public Dictionary<string, string> productsDict;
   
    public string[] itemsID;
    GameObject Loading;

    public Text log;
    string product_name;


    public void Awake() {
        // BuyProducts, GetPrice and Transaction index into this array, so 0 to 3 are the valid
        // indexes.
        itemsID = new string[] { "winter.60tickets", "winter.130tickets", "winter.600tickets", "winter.inftickets" };
    }

    public void HideLoading() {
    }

    public string GetPrice(int id_index) {
        string priceString = string.Empty;
        if (productsDict == null) {
            return null;
        }

        // When the ID is absent, TryGetValue sets priceString to null, so null is returned then
        // too.
        bool found = productsDict.TryGetValue(itemsID[id_index], out priceString);

        if (priceString != string.Empty) {
            return priceString;
        }

        return null;

    }

    public void RestoreTransaction() {
        ExternalManager.RestoreTransaction();
    }


    /// BuyProducts
    public void BuyProducts(int index)
    {
        // The ID is kept so that ImitatePurchaseCallback can report it two seconds later.
        product_name = itemsID[index];
        print("BuyProducts:" + product_name);
        ExternalManager.BuyProduct(product_name);
    }

    IEnumerator ImitatePurchaseCallback()
    {
        yield return new WaitForSeconds(2);
        Transaction(product_name);
    }

    IEnumerator ImitateCallback()
    {
        yield return new WaitForSeconds(2);
        Transaction(string.Empty);
    }
    /// <summary>
    ///返回商品列表
    /// </summary>
    public void Products(string str)
    {
        print("Products:" + str);
        //初始化商品字典
        productsDict = new Dictionary<string, string>();
        if (str != string.Empty)
        {
            // The trailing character is dropped first, and the rest is split into ID,price pairs.
            // For example, "a,1,b,2," maps a→1 and b→2. Add throws on a repeated ID.
            str = str.Substring(0, str.Length - 1);
            string[] strsSplit = str.Split(',');
            for (int i = 0; i < strsSplit.Length; i += 2)
            {
                productsDict.Add(strsSplit[i], strsSplit[1 + i]);
            }
        }
        //隐藏加载界面
        HideLoading();
    }
    /// <summary>
    /// 购买返回
    /// </summary>  
    public void Transaction(string str)
    {
        log.text = "购买成功";
        print("sam Transaction:" + str);
        if (str == itemsID[0])
        {
        }
        else if (str == itemsID[1])
        {
        }
       
        // A timeScale of 0 halts scaled time, including WaitForSeconds, after every purchase
        // result.
        Time.timeScale = 0; 
        HideLoading();
    }
}
