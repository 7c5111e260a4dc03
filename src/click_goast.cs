/*
 * Shows a short-lived clickable picture that picks one of four variants at random when it starts.
 * The choice is kept in ran, so a click shows the matching result sprite and text. If the object
 * is not clicked, it removes itself after 5 seconds. A click blocks further input, adds 2 to
 * Money_controll.alone and refreshes the money display. It then spawns a gem animation, plays a
 * sound and removes the object 2 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class click_goast : MonoBehaviour
{
    /// <summary>
    /// Set once in Start to 0–3, then read by _click to choose the matching result.
    /// </summary>
    int ran;
    // Start is called before the first frame update
    void Start()
    {
        // The upper bound is exclusive for ints, so exactly four values are possible, each with
        // its own branch.
        ran = Random.Range(0, 4);
        if (ran == 0)
        {
            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("norveno_5_0");

        }

        if (ran == 1)
        {
            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("norveno_5_1");
        }

        if (ran == 2)
        {
            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("norveno_5_2");
        }

        if (ran == 3)
        {
            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("norveno_5_3");
        }

        // Clicking does not cancel this, so the object is removed at whichever comes first: 5 s
        // after Start or 2 s after the click. For example, a click at 4 s ends it at 5 s.
        Invoke("destroy_click", 5f);
    }

    public void destroy_click()
    {
        Destroy(gameObject);
    }



    public void _click()
    {
        // Turning off both the Button and raycasting stops a second click from paying out again.
        GetComponent<Button>().enabled = false;
        GetComponent<Image>().raycastTarget = false;

        if (ran == 0)
        {
            // The label text is shown only when lang_int is the string "1"; any other language
            // clears it. The label is found by name, so a "goast_text" object must be in the
            // scene.
            if(setting_controll.lang_int == "1") { GameObject.Find("goast_text").GetComponent<Text>().text = "버섯곤드레비빔밥"; } else { GameObject.Find("goast_text").GetComponent<Text>().text = string.Empty; }
           
            // The result sprite index does not follow ran: 0 shows 3_2, 1 shows 3_0, 2 shows 3_3
            // and 3 shows 3_1.
            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("norveno_3_2");
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(2f, 2f, 2f);
            GameObject.Find("goast_text").GetComponent<RectTransform>().localPosition = new Vector3(0f, 97.9f, 0f);
            GameObject.Find("goast_text").GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 0.5f);

        }

        if (ran == 1)
        {
            if (setting_controll.lang_int == "1") { GameObject.Find("goast_text").GetComponent<Text>().text = "낙지콩나물비빔밥"; } else { GameObject.Find("goast_text").GetComponent<Text>().text = string.Empty; }

            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("norveno_3_0");
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(2f, 2f, 2f);
            GameObject.Find("goast_text").GetComponent<RectTransform>().localPosition = new Vector3(0f, 97.9f, 0f);
            GameObject.Find("goast_text").GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }

        if (ran == 2)
        {
            if (setting_controll.lang_int == "1") { GameObject.Find("goast_text").GetComponent<Text>().text = "버터장조림비빔밥"; } else { GameObject.Find("goast_text").GetComponent<Text>().text = string.Empty; }

            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("norveno_3_3");
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(2f, 2f, 2f);
            GameObject.Find("goast_text").GetComponent<RectTransform>().localPosition = new Vector3(0f, 97.9f, 0f);
            GameObject.Find("goast_text").GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }

        if (ran == 3)
        {
            if (setting_controll.lang_int == "1") { GameObject.Find("goast_text").GetComponent<Text>().text = "스팸마요덮밥"; } else { GameObject.Find("goast_text").GetComponent<Text>().text = string.Empty; }

            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("norveno_3_1");
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(2f, 2f, 2f);
            GameObject.Find("goast_text").GetComponent<RectTransform>().localPosition = new Vector3(0f, 97.9f, 0.0f);
            GameObject.Find("goast_text").GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }

        Money_controll.alone += 2;
        Money_controll.G_controll();

        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
        Main_controll._child = (GameObject)(Instantiate(Resources.Load("Prefab/gem_ani")));

        // The gem animation goes under "content" at a fixed local position; its scale is copied
        // from the prefab asset.
        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        Main_controll._child.transform.localPosition = new Vector3(-145f, -234.4f, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();

        Destroy(gameObject, 2f);
    }
}
