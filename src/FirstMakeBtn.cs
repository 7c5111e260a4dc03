/*
 * Tutorial button that shows a localized caption from the text table. When pressed, it moves the
 * tutorial's gray overlay onto Main_panel and itself under MANAGE(Clone), opens the group-making
 * screen and advances the tutorial.
 */
using UnityEngine;
using UnityEngine.UI;

public class FirstMakeBtn : MonoBehaviour
{
    public Text create_text;

    // Start is called before the first frame update
    void Start()
    {
        // The language code is read before CustomProcess so that text_controll.data can be indexed
        // by it; entry 353 supplies the caption.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        create_text.text = string.Format("{0}",text_controll.data[353][setting_controll.lang_int]);
    }

    public void MakeGroup()
    {
        GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().Gray_panel.transform.SetParent(GameObject.Find("Main_panel").transform);
        transform.SetParent(GameObject.Find("MANAGE(Clone)").transform);
        Main_controll.open_MakeGroup();
        GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
    }

    public void FirstMakeBtnOn()
    {
        Main_controll.open_trainee_select();
        // The button exists only until pressed: it opens trainee selection and then destroys
        // itself.
        Destroy(gameObject);
    }   
}
