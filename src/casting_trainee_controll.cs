/*
 * Animates one trainee head image: Start draws a random hair sprite, and change_head then repeats
 * every 3 seconds. Each draw picks one of seven sprite groups with equal chance, then a numbered
 * sprite within that group.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class casting_trainee_controll : MonoBehaviour
{


    public GameObject head_img;



    void Start ()
    {
        change_head();

    }




    /// <summary>
    /// Picks a group from 0 to 6 inclusive, so each of the seven head methods has a 1/7 chance. The
    /// group sizes differ, so individual sprites in small groups come up more often than those in
    /// large ones.
    /// </summary>
    public void change_head()
    {
        int a = Random.Range(0, 7);
        if (a == 0)
        {
            male_head_1();
        }
        else if (a == 1)
        {
            male_head_2();
        }
        else if (a == 2)
        {
            male_head_3();
        }
        else if (a == 3)
        {
            male_head_4();
        }
        else if (a == 4)
        {
            male_head_5();
        }
        else if (a == 5)
        {
            male_head_6();
        }
        else if (a == 6)
        {
            male_head_7();
        }
        // The first call, from Start, starts the 3-second repeat. Later calls come from that
        // repeat and find IsInvoking true, so they never stack extra repeats.
        if (!IsInvoking("change_head"))
        {
            InvokeRepeating("change_head", 3f, 3f);
        }
    }
    
    /// <summary>
    /// The integer Random.Range excludes its upper bound, so this builds paths f0_b to f29_b; the
    /// ss group below only spans ss0_b to ss5_b.
    /// </summary>
    public void male_head_1()
    {
        int a = Random.Range(0, 30);
        head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f" + a + "_b");
    }
    public void male_head_2()
    {
        int a = Random.Range(0, 30);
        head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/d" + a + "_b");
    }
    public void male_head_3()
    {
        int a = Random.Range(0, 30);
        head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/c" + a + "_b");
    }
    public void male_head_4()
    {
        int a = Random.Range(0, 20);
        head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/b" + a + "_b");
    }
    public void male_head_5()
    {
        int a = Random.Range(0, 20);
        head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/a" + a + "_b");
    }
    public void male_head_6()
    {
        int a = Random.Range(0, 10);
        head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/s" + a + "_b");
    }
    public void male_head_7()
    {
        int a = Random.Range(0, 6);
        head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/ss" + a + "_b");
    }
    




}
