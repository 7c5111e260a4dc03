/*
 * Plays an up or down arrow animation on Anim_obj from its own static Arrow_plusminus_down (0 up,
 * 1 down), then destroys itself after 0.3 seconds.
 */
using UnityEngine;

public class Pro_Arrow_down : MonoBehaviour {

    public GameObject Anim_obj;
    Component Animation;
    public static int Arrow_plusminus_down;
	// Use this for initialization
	void Start () {
        if (Arrow_plusminus_down == 0)
        {
            Anim_obj.GetComponent<Animator>().Play("pro_arrow");
        }
        if (Arrow_plusminus_down == 1)
        {
            Anim_obj.GetComponent<Animator>().Play("pro_arrow_down");
        }
        Invoke ("Delete" ,0.3F);
	}
    public void Delete()
    {
        Destroy (gameObject);
    }

}
