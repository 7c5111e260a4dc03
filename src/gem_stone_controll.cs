/*
 * Handles a gem reward object that lasts 2 seconds. If shop_controll.BUFF_AUTO is 1, it collects
 * itself; otherwise it simply destroys itself. Collecting adds to Money_controll.alone, calls
 * Money_controll.G_controll and plays a short gem animation.
 */
using UnityEngine;

public class gem_stone_controll : MonoBehaviour {

    //보상
    public GameObject click_text;
	// Use this for initialization
	void Start () {
        love_controll.emotion_int = PlayerPrefs.GetInt("emotion_int");
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");


        if (shop_controll.BUFF_AUTO == 1)
        {
            Invoke("btn_love", 2.0f);
        }else{
            Invoke("_destroy", 2.0f);
        }//오토임무수행 아니면 파괴


        // The prompt text shows only when the saved emotion_int is 0 or below.
        if(love_controll.emotion_int > 0){
        
            click_text.SetActive(false);

        }else{

            click_text.SetActive(true);
        }

    }
	

    //다이아몬드 ani 나기
    public void btn_love()
    {
        // The upper bound 10 is excluded, so each collect adds 1 to 9.
        int a = UnityEngine.Random.Range(1, 10);
        Money_controll.alone += a;
        Money_controll.G_controll();
        //재화 추가 후 ani 실행, 자기 파괴
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/gem_ani"));
        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        Main_controll._child.transform.localPosition = new Vector3(-145f, -234.4f, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        // Removes the gem_ani clone just made after 1 second.
        Destroy(Main_controll._child, 1.0f);
        _destroy();
    }

    public void _destroy(){
        Destroy(gameObject);
    }
}
