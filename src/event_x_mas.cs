/*
 * Spawns a short-lived clickable object with one of three random animations. Clicking it adds one
 * to a persisted point counter and refreshes the screens that show it; otherwise it removes itself
 * after nine seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class event_x_mas : MonoBehaviour
{
    public GameObject x_mas_obj;

    public static int x_mas_point;


    // Start is called before the first frame update
    void Start()
    {
        Invoke("destroy_click",9);

        // Range with int bounds excludes the maximum, so type is 0, 1 or 2.
        int type = UnityEngine.Random.Range(0,3);

        x_mas_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/x_mas_" + type);
    }

    public void destroy_click()
    {
        Destroy(this.gameObject);
    }

    public void _click()
    {
        x_mas_point = PlayerPrefs.GetInt("x_mas_point");
        x_mas_point ++;
        PlayerPrefs.SetInt("x_mas_point", x_mas_point);
        GameObject.Find("cash_sell_itempackage_2(Clone)").GetComponent<cash_sell_itempakage_2>().x_mas_point_renew();

      
        if(GameObject.Find("potin"))
        {
            GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().x_mas_point_renew();
        }



        Destroy(this.gameObject);

    }


}
