/*
 * Short-lived clickable item that destroys itself after 2 seconds. If btn_this runs first, it
 * spawns a prodadility_up prefab under Main_panel and removes itself, which also cancels the
 * pending _destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class casting_love_controll_2 : MonoBehaviour
{



    void Start ()
    {
        Invoke("_destroy", 2f);
    }

    public void btn_this()
    {
        Main_controll._child2 = Resources.Load("Prefab/prodadility_up") as GameObject;
        Main_controll._child = Instantiate(Resources.Load("Prefab/prodadility_up")) as GameObject;
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        // Fixed local offset within Main_panel; the scale is copied from the prefab asset after
        // parenting.
        Main_controll._child.transform.localPosition = new Vector3(-7, -45, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Destroy(this.gameObject);

    }
    public void _destroy()
    {
        Destroy(this.gameObject);
    }

}
