/*
 * Unlocks conversation topics from game events: SetTopic maps the current Event_N, and for some
 * events the SayNo answer, to one topic id. A topic is only offered while its PlayerPrefs key
 * "Topic_<id>" reads 0; the id then goes into the shared NewTopic.NewTopic_N before a spawn method
 * is called to show it. Notification_ad separately places a notification prefab under the money
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Event : MonoBehaviour
{
    /// <summary>
    /// The Event_N values tested here are all distinct, so at most one branch runs per call even
    /// though the checks are separate ifs rather than else-ifs. Events 61 to 66 all give topic 13
    /// and events 67 to 72 all give topic 4.
    /// </summary>
    public void SetTopic()
    {
        if (Event_N == 0)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a topic that was never stored
            // counts as not yet shown, and any nonzero stored value skips the unlock.
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "1");
            if (NewTopicBool == 0)
            {
                // NewTopic_N must be set before the spawn call, because the spawn method is given
                // no argument and the topic id reaches it only through this field.
                NewTopic.NewTopic_N = 1;
                date_controll.InstantNewTopic();
            }
        }
        // For event 2 the topic appears only when SayNo is true, while events 6 and 20 require
        // SayNo to be false, so the same event can unlock something on one answer and nothing on
        // the other.
        if (Event_N == 2 && SayNo == true)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "38");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 38;
                InstantNewTopic();
            }
        }
        if (Event_N == 3 && SayNo == true)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "23");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 23;
                InstantNewTopic();
            }
        }
        if (Event_N == 4 && SayNo == true)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "32");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 32;
                InstantNewTopic();
            }
        }
        if (Event_N == 6 && SayNo == false)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "16");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 16;
                InstantNewTopic();
            }
        }
        if (Event_N == 8)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "8");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 8;
                InstantNewTopic();
            }
        }
        if (Event_N == 10)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "21");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 21;
                InstantNewTopic();
            }
        }
        if (Event_N == 11)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "33");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 33;
                InstantNewTopic();
            }
        }
        if (Event_N == 15 && SayNo == true)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "3");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 3;
                // Event 15 here, like event 0, spawns the topic through date_controll, whereas the
                // other branches call this class's own InstantNewTopic.
                date_controll.InstantNewTopic();
            }
        }
        if (Event_N == 18)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "19");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 19;
                InstantNewTopic();
            }
        }
        if (Event_N == 20 && SayNo == false)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "12");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 12;
                InstantNewTopic();
            }
        }
        if (Event_N == 30)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "37");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 37;
                InstantNewTopic();
            }
        }
        if (Event_N == 39)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "39");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 39;
                InstantNewTopic();
            }
        }
        if (Event_N == 42)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "31");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 31;
                InstantNewTopic();
            }
        }
        if (Event_N == 51)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "15");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 15;
                InstantNewTopic();
            }
        }
        if (Event_N == 61 || Event_N == 62 || Event_N == 63 || Event_N == 64 || Event_N == 65 || Event_N == 66)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "13");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 13;
                InstantNewTopic();
            }
        }
        if (Event_N == 67 || Event_N == 68 || Event_N == 69 || Event_N == 70 || Event_N == 71 || Event_N == 72)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "4");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 4;
                InstantNewTopic();
            }
        }
        if (Event_N == 90)
        {
            int NewTopicBool = PlayerPrefs.GetInt("Topic_" + "6");
            if (NewTopicBool == 0)
            {
                NewTopic.NewTopic_N = 6;
                InstantNewTopic();
            }
        }
    }

    /// <summary>
    /// Loads the NOTIFICATION_AD prefab from a Resources folder, once as a reference asset and once
    /// as a spawned copy. It requires a scene object named Money_panel, since GameObject.Find
    /// returns null otherwise and the SetParent call then throws.
    /// </summary>
    public void Notification_ad()
    {
        GameObject item_Prefab_Second = (GameObject)Resources.Load("Prefab/NOTIFICATION_AD");
        GameObject item_Prefab = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION_AD"));
        item_Prefab.transform.SetParent(GameObject.Find("Money_panel").transform);
        // SetParent keeps the world position by default, which changes the copy's local values, so
        // its local position and scale are copied back from the unspawned prefab asset.
        item_Prefab.transform.localPosition = item_Prefab_Second.transform.localPosition;
        item_Prefab.transform.localScale = item_Prefab_Second.transform.localScale;
    }


}
