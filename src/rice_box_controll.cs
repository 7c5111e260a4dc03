/*
 * Places rice prefabs in two columns as pre_Autograph_session.gift_sco climbs from 1 to 20, by
 * polling the score with InvokeRepeating. The polling is a chain: each rice_plus_N repeats until
 * the score equals N, then spawns one rice, cancels its own repeat and starts rice_plus_N+1 every
 * 0.1 s. Odd scores go under rice_1 through rice_position and even scores under rice_2 through
 * rice_position2, so the columns fill alternately. Each spawned instance and its prefab are left
 * in the static fields Main_controll._child and _child2.
 */
using UnityEngine;

public class rice_box_controll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        repeat();
    }
    /// <summary>
    /// Starts the first link of the chain: rice_plus_1 is first checked after 1 s and then every
    /// 0.5 s until the score reaches 1.
    /// </summary>
    public void repeat()
    {
        InvokeRepeating("rice_plus_1", 1f, 0.5f);
    }
    /// <summary>
    /// Spawns one rice under rice_1 for an odd score, 30 units per score point above -99: score 1
    /// gives y = -99, score 3 gives -99 + 2*30 = -39, so successive odd scores sit 60 units apart.
    /// </summary>
    public void rice_position()
    {
        Main_controll._child2 = Resources.Load("schedule/prefab/rice") as GameObject;
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/rice"));
        Main_controll._child.transform.SetParent(GameObject.Find("rice_1").transform);
        Main_controll._child.transform.localPosition = new Vector3(0, -99 + (pre_Autograph_session.gift_sco - 1) * 30, 0);
        // SetParent keeps world transforms by default, which changes local scale under a scaled
        // parent; copying the prefab's local scale restores its authored size.
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// Like rice_position but under rice_2 and offset by gift_sco - 2, so an even score matches the
    /// height of the odd score below it: score 4 gives -39, level with score 3.
    /// </summary>
    public void rice_position2()
    {
        Main_controll._child2 = Resources.Load("schedule/prefab/rice") as GameObject;
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/rice"));
        Main_controll._child.transform.SetParent(GameObject.Find("rice_2").transform);
        Main_controll._child.transform.localPosition = new Vector3(0, -99+(pre_Autograph_session.gift_sco-2)*30, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public void rice_plus_1()
    {
        // The test is exact equality, so the chain advances only if a poll sees exactly this
        // value; any other value leaves this method repeating and doing nothing.
        if (pre_Autograph_session.gift_sco == 1)
        {
            rice_position();
            CancelInvoke("rice_plus_1");
            // Cancelling before scheduling the next link keeps only one link polling at a time.
            InvokeRepeating("rice_plus_2", 0.1f, 0.1f);
        }
        else
        {
            
        }
    }
    /// <summary>
    /// Every link up to rice_plus_20 repeats this pattern, using rice_position2 for even N and
    /// rice_position for odd N.
    /// </summary>
    public void rice_plus_2()
    {
        if (pre_Autograph_session.gift_sco == 2)
        {
            rice_position2();
            CancelInvoke("rice_plus_2");
            InvokeRepeating("rice_plus_3", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_3()
    {
        if (pre_Autograph_session.gift_sco == 3)
        {
            rice_position();
            CancelInvoke("rice_plus_3");
            InvokeRepeating("rice_plus_4", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_4()
    {
        if (pre_Autograph_session.gift_sco == 4)
        {
            rice_position2();
            CancelInvoke("rice_plus_4");
            InvokeRepeating("rice_plus_5", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_5()
    {
        if (pre_Autograph_session.gift_sco == 5)
        {
            rice_position();
            CancelInvoke("rice_plus_5");
            InvokeRepeating("rice_plus_6", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_6()
    {
        if (pre_Autograph_session.gift_sco == 6)
        {
            rice_position2();
            CancelInvoke("rice_plus_6");
            InvokeRepeating("rice_plus_7", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_7()
    {
        if (pre_Autograph_session.gift_sco == 7)
        {
            rice_position();
            CancelInvoke("rice_plus_7");
            InvokeRepeating("rice_plus_8", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_8()
    {
        if (pre_Autograph_session.gift_sco == 8)
        {
            rice_position2();
            CancelInvoke("rice_plus_8");
            InvokeRepeating("rice_plus_9", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_9()
    {
        if (pre_Autograph_session.gift_sco == 9)
        {
            rice_position();
            CancelInvoke("rice_plus_9");
            InvokeRepeating("rice_plus_10", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_10()
    {
        if (pre_Autograph_session.gift_sco == 10)
        {
            rice_position2();
            CancelInvoke("rice_plus_10");
            InvokeRepeating("rice_plus_11", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_11()
    {
        if (pre_Autograph_session.gift_sco == 11)
        {
            rice_position();
            CancelInvoke("rice_plus_11");
            InvokeRepeating("rice_plus_12", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_12()
    {
        if (pre_Autograph_session.gift_sco == 12)
        {
            rice_position2();
            CancelInvoke("rice_plus_12");
            InvokeRepeating("rice_plus_13", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_13()
    {
        if (pre_Autograph_session.gift_sco == 13)
        {
            rice_position();
            CancelInvoke("rice_plus_13");
            InvokeRepeating("rice_plus_14", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_14()
    {
        if (pre_Autograph_session.gift_sco == 14)
        {
            rice_position2();
            CancelInvoke("rice_plus_14");
            InvokeRepeating("rice_plus_15", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_15()
    {
        if (pre_Autograph_session.gift_sco == 15)
        {
            rice_position();
            CancelInvoke("rice_plus_15");
            InvokeRepeating("rice_plus_16", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_16()
    {
        if (pre_Autograph_session.gift_sco == 16)
        {
            rice_position2();
            CancelInvoke("rice_plus_16");
            InvokeRepeating("rice_plus_17", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_17()
    {
        if (pre_Autograph_session.gift_sco == 17)
        {
            rice_position();
            CancelInvoke("rice_plus_17");
            InvokeRepeating("rice_plus_18", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_18()
    {
        if (pre_Autograph_session.gift_sco == 18)
        {
            rice_position2();
            CancelInvoke("rice_plus_18");
            InvokeRepeating("rice_plus_19", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_19()
    {
        if (pre_Autograph_session.gift_sco == 19)
        {
            rice_position();
            CancelInvoke("rice_plus_19");
            InvokeRepeating("rice_plus_20", 0.1f, 0.1f);

        }
        else
        {

        }
    }
    public void rice_plus_20()
    {
        if (pre_Autograph_session.gift_sco == 20)
        {
            rice_position2();
            // The last link schedules nothing further, so scores above 20 add no rice.
            CancelInvoke("rice_plus_20");
            

        }
        else
        {

        }
    }
}
