/*
 * Spawns a row of copies of the idol9_1 prefab under the scene object named dummy_idol_9, with
 * hard-coded horizontal offsets. Start sets the static idol_N to 5 and calls dummy_drop, which
 * branches on idol_N: 2, 4 and 5 place that many copies, and any other value places none. Every
 * spawn goes through the static Main_controll._child2 (the loaded prefab asset) and
 * Main_controll._child (the new instance). After a call, _child refers to the rightmost copy
 * placed.
 */
using UnityEngine;

public class dummy_idol_controll_2 : MonoBehaviour
{
    /// <summary>
    /// Static, so the slot count is shared by every instance of this component and readable from
    /// other classes; dummy_drop reads it at call time.
    /// </summary>
    public static int idol_N = 0;
    /// <summary>
    /// Static and shared the same way; nothing in this class reads it after Start writes it.
    /// </summary>
    public static int random_dummy = 0;

    void Start()
    {
        // Range with int arguments draws 1 to 14; the next line replaces that draw, so
        // random_dummy holds 10 once Start has run.
        random_dummy = Random.Range(1, 15);
        random_dummy = 10;

        // Must be set before dummy_drop, which only acts on 2, 4 or 5.
        idol_N = 5;
        dummy_drop();

    }


    /// <summary>
    /// Each branch loads the prefab asset, instantiates a copy, parents it to dummy_idol_9 and sets
    /// its local x, leaving y and z at 0. GameObject.Find runs again for every copy and returns
    /// null when no active object has that name, which makes SetParent throw. The branches are
    /// separate ifs, but idol_N can match only one of them.
    /// </summary>
    public void dummy_drop()
    {
        if (idol_N == 2)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            // Two slots sit symmetrically, 228 units apart: -114 and +114.
            Main_controll._child.transform.localPosition = new Vector3(-114, 0, 0);
            // SetParent keeps the world transform by default, which rescales the child under a
            // scaled parent; copying the asset's localScale back restores the prefab's own size.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            Main_controll._child.transform.localPosition = new Vector3(114, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (idol_N == 4)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            // Four slots at -159, -59, 66 and 172: gaps of 100, 125 and 106, so the spacing is not
            // even.
            Main_controll._child.transform.localPosition = new Vector3(-159, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            Main_controll._child.transform.localPosition = new Vector3(-59, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            Main_controll._child.transform.localPosition = new Vector3(66, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            Main_controll._child.transform.localPosition = new Vector3(172, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (idol_N == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            // Five slots from -173 to 217: the first gap is 90 and the other three are 100 each.
            Main_controll._child.transform.localPosition = new Vector3(-173, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            Main_controll._child.transform.localPosition = new Vector3(-83, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            Main_controll._child.transform.localPosition = new Vector3(17, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            Main_controll._child.transform.localPosition = new Vector3(117, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/idol9_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/idol9_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("dummy_idol_9").transform);
            Main_controll._child.transform.localPosition = new Vector3(217, 0, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
    }
}
