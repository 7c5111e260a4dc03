/*
 * A gacha result screen raises a bell sound and records its own name in
 * Main_controll.GameOBJ_name. After 5.5 s it places a ResultCard prefab under itself. During the
 * first tutorial step, it also shows the tutorial arrow one second later.
 */
using System;
using UnityEngine;

public class FancyGacha_controll : MonoBehaviour
{
    private GameObject Card;

    private GameObject Card_r;

    public FancyGacha_controll()
    {
    }

    private void Start()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();
        Main_controll.GameOBJ_name = base.gameObject.name;
        base.Invoke("InstantCard", 5.5f);
    }

    public void DestroyGacha()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }

    public void InstantCard()
    {
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        // Keeps the prefab asset so its scale can be copied.
        this.Card_r = (GameObject)Resources.Load("Prefab/SHOP/ResultCard");
        this.Card = (GameObject)UnityEngine.Object.Instantiate<UnityEngine.Object>(Resources.Load("Prefab/SHOP/ResultCard"));
        this.Card.transform.SetParent(base.gameObject.transform);
        // SetParent keeps world transforms, so the prefab's localScale is restored afterwards.
        this.Card.transform.localScale = this.Card_r.transform.localScale;
        this.Card.transform.localPosition = new Vector3(12f, -35f, 0f);
        if (Tutorial_controll.Tutorial_N == 0)
        {
            base.Invoke("TutoArrowSet", 1f);
        }
    }

    public void TutoArrowSet()
    {
        TUTORIAL.TutorialArrow.SetActive(true);
        TUTORIAL.TutorialArrow.transform.SetAsLastSibling();
        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(688f, 432f, 0f);
    }
}
