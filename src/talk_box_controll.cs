/*
 * Manages the talk area under talk_box: re_prefab keeps spawning talk_parent there, and
 * check_reprefab, once a G_SUCCESS, SUCCESS or FAIL clone appears, replaces talk_box's contents
 * with one talk_parent_2 and records the result in result_talk_N. start_2, start_3 and start_4
 * start and stop these two polling loops.
 */
using UnityEngine;

public class talk_box_controll : MonoBehaviour
{
    /// <summary>
    /// Set by check_reprefab to 1 for G_SUCCESS, 2 for SUCCESS, 3 for FAIL; not reset here.
    /// </summary>
    public static int result_talk_N;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void start_2()
    {
        // Both loops fire immediately: spawning every 3.4 s, result watch every 0.5 s.
        InvokeRepeating("re_prefab", 0f, 3.4f);
        InvokeRepeating("check_reprefab", 0f, 0.5f);
    }
    public void start_3()
    {
        InvokeRepeating("re_prefab", 0f, 3.4f);
        // With no result watch, only start_4 stops re_prefab in this mode.
        CancelInvoke("check_reprefab");
    }
    public void start_4()
    {
        CancelInvoke("re_prefab");
    }
    public void check_reprefab()
    {

        // A CONCERT or pre_award clone stops the watch without touching talk_box or re_prefab.
        if (GameObject.Find("CONCERT(Clone)"))
        {
            CancelInvoke("check_reprefab");
        }
        else if (GameObject.Find("pre_award(Clone)"))
        {
            CancelInvoke("check_reprefab");
        }else  if (GameObject.Find("talk_parent_2(Clone)"))
        {
            
        }
        else if (GameObject.Find("G_SUCCESS(Clone)"))
        {
            // G_SUCCESS is tested before SUCCESS; once talk_parent_2 exists, the empty branch
            // above stops it being spawned again while polling continues.
            result_talk_N = 1;
            foreach (Transform child in GameObject.Find("talk_box").transform)
            {
                Destroy(child.gameObject);
            }
            Main_controll._child2 = Resources.Load("schedule/prefab/talk_parent_2") as GameObject;
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/talk_parent_2"));
            Main_controll._child.transform.SetParent(GameObject.Find("talk_box").transform);
            Main_controll._child.transform.localPosition = new Vector3(0, 0, 0);
            Main_controll._child.transform.localScale = new Vector3(1, 1, 1);
            CancelInvoke("re_prefab");
        }else if (GameObject.Find("SUCCESS(Clone)"))
        {
            result_talk_N = 2;
            foreach (Transform child in GameObject.Find("talk_box").transform)
            {
                Destroy(child.gameObject);
            }
            Main_controll._child2 = Resources.Load("schedule/prefab/talk_parent_2") as GameObject;
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/talk_parent_2"));
            Main_controll._child.transform.SetParent(GameObject.Find("talk_box").transform);
            Main_controll._child.transform.localPosition = new Vector3(0, 0, 0);
            Main_controll._child.transform.localScale = new Vector3(1, 1, 1);
            CancelInvoke("re_prefab");
        }else if (GameObject.Find("FAIL(Clone)"))
        {
            result_talk_N = 3;
            foreach (Transform child in GameObject.Find("talk_box").transform)
            {
                Destroy(child.gameObject);
            }
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/talk_parent_2"));
            Main_controll._child.transform.SetParent(GameObject.Find("talk_box").transform);
            Main_controll._child.transform.localPosition = new Vector3(0, 0, 0);
            Main_controll._child.transform.localScale = new Vector3(1, 1, 1);
            // Only the FAIL branch also removes a talk_parent clone found anywhere in the scene.
            Destroy(GameObject.Find("talk_parent(Clone)"));
            CancelInvoke("re_prefab");
        }

    }
    public void re_prefab()
    {
        bool tuebh = true;
        // Unity's object-to-bool conversion makes each term true when that clone is absent, so a
        // talk_parent is spawned unless all three exist at once.
        if (GameObject.Find("FAIL(Clone)") != tuebh | GameObject.Find("SUCCESS(Clone)") != tuebh | GameObject.Find("G_SUCCESS(Clone)") != tuebh)
        {
            Main_controll._child2 = Resources.Load("schedule/prefab/talk_parent") as GameObject;
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/talk_parent"));
            Main_controll._child.transform.SetParent(GameObject.Find("talk_box").transform);
            Main_controll._child.transform.localPosition = new Vector3(0, 0, 0);
            Main_controll._child.transform.localScale = new Vector3(1, 1, 1);
        }
    }
    public void award_talk_controll()
    {
        
    }
}
