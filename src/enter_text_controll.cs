/*
 * Shows one localized line in a UI Text and then removes its own GameObject after a delay,
 * choosing the line by the exact local position this instance was placed at. Start reloads the
 * language key from PlayerPrefs and calls CustomProcess_2 on the text_controll found on Text_cont.
 * It then tests the position against fixed coordinates and reads
 * text_controll.data[row][setting_controll.lang_int]. Some positions also schedule, by method
 * name, one of the if_correct_ methods. These spawn a fresh enter_text prefab under chat_folder at
 * a position that the new copy's own Start then matches, so one message can trigger a follow-up
 * message.
 */
using UnityEngine;
using UnityEngine.UI;

public class enter_text_controll : MonoBehaviour
{
    /// <summary>
    /// UI Text that receives the chosen line; it is assigned outside this code, and every branch
    /// below writes through it.
    /// </summary>
    public Text text_content;


    /// <summary>
    /// Called only through Invoke by name, two seconds after Start, to replace the first line with
    /// row 500 in the same language.
    /// </summary>
    public void text_change()
    {
         text_content.text = string.Format("{0}", text_controll.data[500][setting_controll.lang_int]);
    }

    void Start()
    {
        // The stored value is read as a string, and that string selects the language column for
        // every lookup below.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Runs before any row is read from text_controll.data; if no active object named Text_cont
        // exists, Find returns null and Start stops here with an exception.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // Unity's Vector3 == compares within a small tolerance, so positions one unit apart, such
        // as y 416 and 415, select different branches; the coordinates act as codes set by
        // whatever spawned this object. If none matches, the text is left as it is and the object
        // is not destroyed.
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(90, 416, 0))
        {
             text_content.text = string.Format("{0}", text_controll.data[558][setting_controll.lang_int]);
             // Row 558 shows first; text_change and the destroy are both scheduled at the
             // two-second mark.
             Invoke("text_change", 2.0f);
                        Destroy(this.gameObject, 2.0f);
        }
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(90, 415, 0))
        {
            // Integer Range excludes its upper bound, so n is 0 or 1 with equal odds.
            int n = Random.Range(0, 2);
            if (n == 0)
            {
                 text_content.text = string.Format("{0}", text_controll.data[491][setting_controll.lang_int]);
            }
            if (n == 1)
            {
                 text_content.text = string.Format("{0}", text_controll.data[492][setting_controll.lang_int]);

                // Draws 5 to 8, so the follow-up goes to one of the four positions set by
                // if_correct_5 through if_correct_8, all of which land in the six-line branch
                // below.
                int random_saogw = Random.Range(5, 9);
                // The method name is built as a string, so renaming any if_correct_ method breaks
                // this call without a compile error. The invoke and the destroy share the
                // one-second delay.
                Invoke("if_correct_" + random_saogw, 1.0f);
            }
            Destroy(this.gameObject, 1.0f);
        }
        // The single | evaluates all four comparisons, but the result is the same as with ||.
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-182, 96, 0) |
            this.gameObject.GetComponent<Transform>().localPosition == new Vector3(319, 96, 0) |
            this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-182, -203, 0) |
            this.gameObject.GetComponent<Transform>().localPosition == new Vector3(319, -203, 0))
        {
            // n runs 0 to 38, so the row is 174 to 212; for example n = 38 reads row 212.
            int n = Random.Range(0, 39);
            text_content.text = string.Format("{0}", text_controll.data[174 + n][setting_controll.lang_int]);
            Destroy(this.gameObject, 1.0f);
        }
        // These four positions are the ones if_correct_5 to if_correct_8 use, so this branch shows
        // the follow-up message; each of the six rows 493 to 498 is equally likely.
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-182, 95, 0) |
           this.gameObject.GetComponent<Transform>().localPosition == new Vector3(319, 95, 0) |
           this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-182, -202, 0) |
           this.gameObject.GetComponent<Transform>().localPosition == new Vector3(319, -202, 0))
        {
            int n = Random.Range(0, 6);
            if (n == 0)
            {
                 text_content.text = string.Format("{0}", text_controll.data[493][setting_controll.lang_int]);
            }
            if (n == 1)
            {
                 text_content.text = string.Format("{0}", text_controll.data[494][setting_controll.lang_int]);
            }
            if (n == 2)
            {
                 text_content.text = string.Format("{0}", text_controll.data[495][setting_controll.lang_int]);
            }
            if (n == 3)
            {
                 text_content.text = string.Format("{0}", text_controll.data[496][setting_controll.lang_int]);
            }
            if (n == 4)
            {
                 text_content.text = string.Format("{0}", text_controll.data[497][setting_controll.lang_int]);
            }
            if (n == 5)
            {
                 text_content.text = string.Format("{0}", text_controll.data[498][setting_controll.lang_int]);
            }
            Destroy(this.gameObject, 1.0f);
        }


        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-29, 33, 0))
        {
             text_content.text = string.Format("{0}", text_controll.data[499][setting_controll.lang_int]);
             // Row 499 shows for two seconds, then row 500 stays for the remaining two seconds
             // before the object is removed at four.
             Invoke("text_change", 2.0f);
                        Destroy(this.gameObject, 4.0f);
        }
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-617, 581, 0))
        {
            text_content.text = string.Format("{0}", text_controll.data[501][setting_controll.lang_int]);
            // Shows row 501 with no random choice and keeps it for four seconds.
            Destroy(this.gameObject, 4.0f);
        }
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-239, 600, 0))
        {
            // Draws 0 to 4 and picks one of rows 495, 494, 317, 413 or 447; the next two branches
            // use the same five rows and differ only in the position they match.
            int n = Random.Range(0, 5);
            if (n == 0)
            {
                 text_content.text = string.Format("{0}", text_controll.data[495][setting_controll.lang_int]);
            }
            if (n == 1)
            {
                 text_content.text = string.Format("{0}", text_controll.data[494][setting_controll.lang_int]);
            }
            if (n == 2)
            {
                 text_content.text = string.Format("{0}", text_controll.data[317][setting_controll.lang_int]);
            }
            if (n == 3)
            {
                 text_content.text = string.Format("{0}", text_controll.data[413][setting_controll.lang_int]);
            }
            if (n == 4)
            {
                 text_content.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
            }
            Destroy(this.gameObject, 1.0f);
        }
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-433, 600, 0))
        {
            int n = Random.Range(0, 5);
            if (n == 0)
            {
                 text_content.text = string.Format("{0}", text_controll.data[495][setting_controll.lang_int]);
            }
            if (n == 1)
            {
                 text_content.text = string.Format("{0}", text_controll.data[494][setting_controll.lang_int]);
            }
            if (n == 2)
            {
                 text_content.text = string.Format("{0}", text_controll.data[317][setting_controll.lang_int]);
            }
            if (n == 3)
            {
                 text_content.text = string.Format("{0}", text_controll.data[413][setting_controll.lang_int]);
            }
            if (n == 4)
            {
                 text_content.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
            }
            Destroy(this.gameObject, 1.0f);
        }
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-600, 598, 0))
        {
            int n = Random.Range(0, 5);
            if (n == 0)
            {
                 text_content.text = string.Format("{0}", text_controll.data[495][setting_controll.lang_int]);
            }
            if (n == 1)
            {
                 text_content.text = string.Format("{0}", text_controll.data[494][setting_controll.lang_int]);
            }
            if (n == 2)
            {
                 text_content.text = string.Format("{0}", text_controll.data[317][setting_controll.lang_int]);
            }
            if (n == 3)
            {
                 text_content.text = string.Format("{0}", text_controll.data[413][setting_controll.lang_int]);
            }
            if (n == 4)
            {
                 text_content.text = string.Format("{0}", text_controll.data[447][setting_controll.lang_int]);
            }
            Destroy(this.gameObject, 1.0f);
        }

        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-29, 234, 0))
        {
            // Same range as the corner branch above: rows 174 to 212.
            int n = Random.Range(0, 39);
             text_content.text = string.Format("{0}", text_controll.data[174 + n][setting_controll.lang_int]);
            Destroy(this.gameObject, 1.0f);
        }
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-29, -26, 0))
        {
            int n = Random.Range(0, 2);
            if (n == 0)
            {
                 text_content.text = string.Format("{0}", text_controll.data[491][setting_controll.lang_int]);
            }
            if (n == 1)
            {
                 text_content.text = string.Format("{0}", text_controll.data[492][setting_controll.lang_int]);
                // Draws 1 to 4, so the follow-up uses if_correct_1 to if_correct_4, whose
                // positions all fall in the branch below.
                int random_saogw = Random.Range(1, 5);
                Invoke("if_correct_" + random_saogw, 1.0f);
            }
            Destroy(this.gameObject, 1.0f);
        }
        // Five positions on y = 497; if_correct_1 to if_correct_4 place copies at four of them
        // (-29, -670, 297, 612), and no if_correct_ method here uses -342.
        if (this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-29, 497, 0) |
           this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-342, 497, 0) |
           this.gameObject.GetComponent<Transform>().localPosition == new Vector3(-670, 497, 0) |
           this.gameObject.GetComponent<Transform>().localPosition == new Vector3(297, 497, 0) |
           this.gameObject.GetComponent<Transform>().localPosition == new Vector3(612, 497, 0))
        {
            int n = Random.Range(0, 6);
            if (n == 0)
            {
                 text_content.text = string.Format("{0}", text_controll.data[493][setting_controll.lang_int]);
            }
            if (n == 1)
            {
                 text_content.text = string.Format("{0}", text_controll.data[494][setting_controll.lang_int]);
            }
            if (n == 2)
            {
                 text_content.text = string.Format("{0}", text_controll.data[495][setting_controll.lang_int]);
            }
            if (n == 3)
            {
                 text_content.text = string.Format("{0}", text_controll.data[496][setting_controll.lang_int]);
            }
            if (n == 4)
            {
                 text_content.text = string.Format("{0}", text_controll.data[497][setting_controll.lang_int]);
            }
            if (n == 5)
            {
                 text_content.text = string.Format("{0}", text_controll.data[498][setting_controll.lang_int]);
            }
            Destroy(this.gameObject, 1.0f);
        }
    }


    /// <summary>
    /// Each if_correct_ method loads the enter_text prefab and instantiates a copy under
    /// chat_folder at one fixed position. It then copies the prefab's localScale back after
    /// SetParent, which by default keeps the world transform. The new copy runs its own Start and
    /// picks its text from that position. Start reaches these methods only through Invoke by name.
    /// </summary>
    public void if_correct_1()
    {

        // _child2 holds the prefab asset, used only as the scale source; _child holds the new
        // instance, and both are static fields shared with other code.
        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(-29, 497, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public void if_correct_2()
    {

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(-670, 497, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public void if_correct_3()
    {

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(297, 497, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public void if_correct_4()
    {

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(612, 497, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public void if_correct_5()
    {

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        // The positions set by if_correct_5 to if_correct_8 differ by one unit from the corner
        // branch at y 96 and -203, so these copies show rows 493 to 498 rather than 174 to 212.
        Main_controll._child.transform.localPosition = new Vector3(-182, 95, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public void if_correct_6()
    {

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(319, 95, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public void if_correct_7()
    {

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        Main_controll._child.transform.localPosition = new Vector3(-182, -202, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    public void if_correct_8()
    {

        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/enter_text");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/enter_text"));
        Main_controll._child.transform.SetParent(GameObject.Find("chat_folder").transform);
        // Last of the four y = 95 / -202 positions; a draw of 8 from Range(5, 9) lands here.
        Main_controll._child.transform.localPosition = new Vector3(319, -202, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
}
