/*
 * A temporary clickable event that shows one of three random sprites and removes itself after 5 s
 * unless it is clicked. A click adds 5 to Money_controll.alone, spawns a gem_ani effect under
 * content, plays a sound, swaps to the clicked sprite and notifies the event_get_gem_2 clone, then
 * removes itself 1 s later.
 */
using UnityEngine;
using UnityEngine.UI;

public class click_event : MonoBehaviour
{
    public Image _img;
    public int ran;
    public GameObject _click_obj;
    public static int event_int;

    void Start()
    {
        _click_obj.SetActive(true);
        // The integer Range excludes its upper bound, so ran is 1, 2 or 3. _click reuses the same
        // value to load the matching "_1" sprite.
        ran = Random.Range(1, 4);
        _img.GetComponent<Image>().sprite = Resources.Load<Sprite>("event_" + ran);
        Invoke ("destroy_click", 5f);
    }

    public void destroy_click()
    {
        Destroy(this.gameObject);
    }

    public void _click()
    {
        // Disabling the Button first stops a second click from paying out again during the 1 s
        // before destruction.
        GetComponent<Button>().enabled = false;
        event_int = 1;
        Money_controll.alone += 5;
        Money_controll.G_controll();


        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/gem_ani"));
        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        Main_controll._child.transform.localPosition = new Vector3(-145, -234.4f, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        //클릭때마다 gem이미지 뜨게하기

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
        _img.GetComponent<Image>().sprite = Resources.Load<Sprite>("event_" + ran  +"_1");
        GameObject.Find("event_get_gem_2(Clone)").GetComponent<event_get_gem_2>().plus_click();
        Destroy(this.gameObject,1f);
    }
}
