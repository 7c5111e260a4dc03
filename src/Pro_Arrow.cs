/*
 * Plays an up or down arrow animation on Anim_obj, then destroys itself after 0.3 seconds. When
 * Producing_controll.ConceptArrow is set the direction comes from the object's name, otherwise
 * from the static Arrow_plusminus.
 */
using UnityEngine;

public class Pro_Arrow : MonoBehaviour {

    public GameObject Anim_obj;
    Component Animation;
    public static int Arrow_plusminus;
    string[] Name;
    // Use this for initialization
    void Start () {
        // The name needs an underscore; the part after the first one picks the direction, e.g.
        // "Arrow_1" plays the down animation.
        Name = gameObject.name.Split('_');
        if (Producing_controll.ConceptArrow)
        {
            if (Name[1] == "0")
            {
                Anim_obj.GetComponent<Animator>().Play("pro_arrow");
            }
            if (Name[1] == "1")
            {
                Anim_obj.GetComponent<Animator>().Play("pro_arrow_down");
            }
        }
        else
        {
            // 0 plays up and 1 plays down; any other value plays nothing.
            if (Arrow_plusminus == 0)
            {
                Anim_obj.GetComponent<Animator>().Play("pro_arrow");
            }
            if (Arrow_plusminus == 1)
            {
                Anim_obj.GetComponent<Animator>().Play("pro_arrow_down");
            }
        }
        Invoke ("Delete" ,0.3F);
    }
    public void Delete()
    {
        Destroy (gameObject);
    }
}
