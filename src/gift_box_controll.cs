/*
 * Shows the count in pre_Autograph_session.gift_sco on three box images. Once a second it sets
 * each box to one of five gift box sprites. Each added point moves one box up a tier, filling from
 * left to right.
 */
using UnityEngine;
using UnityEngine.UI;

public class gift_box_controll : MonoBehaviour {

    //0 받은 선물 수
    public GameObject[] box = new GameObject[3];

    void Start() {
        // First check after 1 second, then every second; nothing in this class cancels the repeat.
        InvokeRepeating("gift_check", 1f, 1f);
        
        
    }
    /// <summary>
    /// Every branch follows one rule: each box gets tier gift_sco / 3 + 1, and the first gift_sco %
    /// 3 boxes get one tier higher. For gift_sco = 4, 4 / 3 = 1 gives tier 2, and 4 % 3 = 1 lifts
    /// box 0 to tier 3, matching gift_box_3, gift_box_2, gift_box_2.
    /// </summary>
    public void gift_check(){
        // A negative count matches no branch and leaves the sprites as they were. The sprites are
        // reloaded every second even when the count has not changed.
        if (pre_Autograph_session.gift_sco == 0){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_1");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_1");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_1");



        }
        if (pre_Autograph_session.gift_sco == 1){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_1");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_1");



        }
        if (pre_Autograph_session.gift_sco == 2){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_1");



        }
        if (pre_Autograph_session.gift_sco == 3){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");



        }
        if (pre_Autograph_session.gift_sco == 4){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");



        }
        if (pre_Autograph_session.gift_sco == 5){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_2");



        }
        if (pre_Autograph_session.gift_sco == 6){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");



        }
        if (pre_Autograph_session.gift_sco == 7){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");

        }
        if (pre_Autograph_session.gift_sco == 8){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_3");

        }
        if (pre_Autograph_session.gift_sco == 9){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");

        }
        if (pre_Autograph_session.gift_sco == 10){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_5");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");

        }
        if (pre_Autograph_session.gift_sco == 11){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_5");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_5");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_4");

        }
        // Tier 5 is the top sprite, so 12 or any higher count shows all three boxes at gift_box_5.
        if (pre_Autograph_session.gift_sco >= 12){

            box[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_5");
            box[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_5");
            box[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("schedule/" + "gift_box_5");
        }

    }


}
