/*
 * On start, loads the language code and text table, then returns early if an ending_0 clone is
 * present; the street_N branch does nothing. repeat_love and repeat_love_1 each roll a chance per
 * call, 1 in 6 and 1 in 10 respectively. On success they spawn a casting_love prefab as a child of
 * this object, placed 255 units above its origin.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class casting_love_controll : MonoBehaviour {


    void Start ()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();

        // Unity's GameObject converts to false when Find returns null, so this exits only when
        // that clone exists.
        if(GameObject.Find("ending_0(Clone)"))
        {
            return;
        }

        if(casting_ing_controll.street_N == true)
        {

        }
        
    }
    
    public void repeat_love()
    {
        int a = Random.Range(0, 6);
        if (a == 0)
        {
            Main_controll._child2 = Resources.Load("Prefab/casting_love") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("Prefab/casting_love")) as GameObject;
            // Parented to this object rather than a panel, so the spawned prefab moves and is
            // destroyed along with it.
            Main_controll._child.transform.SetParent(this.gameObject.transform);
            Main_controll._child.transform.localPosition = new Vector3(0, 255, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        
    }
    public void repeat_love_1()
    {
        int a = Random.Range(0, 10);
        if (a == 0)
        {
            Main_controll._child2 = Resources.Load("Prefab/casting_love") as GameObject;
            Main_controll._child = Instantiate(Resources.Load("Prefab/casting_love")) as GameObject;
            Main_controll._child.transform.SetParent(this.gameObject.transform);
            Main_controll._child.transform.localPosition = new Vector3(0, 255, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

    }





}
