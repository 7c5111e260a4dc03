/*
 * Dresses a UI figure in randomly chosen sprites and removes it after a fixed lifetime. Start
 * calls change_head, which picks one of seven pools and hands off to the matching method. Each of
 * those methods loads a hair sprite from its pool and picks a clothing family based on where the
 * hair index falls. It then gives both leg images that pool's base sprite. Whether an object named
 * CASTING(Clone) exists in the scene sets the lifetime and decides whether the look keeps changing
 * every six seconds.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class casting_trainee_controll2 : MonoBehaviour
{

    /// <summary>
    /// These are the image slots that the seven pool methods overwrite. head, clo, leg_1 and leg_2
    /// must be assigned before Start runs, or the first sprite assignment throws.
    /// </summary>
    public Image head;
    public Image clo;
    public Image leg_1;
    public Image leg_2;
    /// <summary>
    /// Only its playback speed is changed, and only when no CASTING(Clone) object is found.
    /// </summary>
    public Animator speed;

    // Start is called before the first frame update
    void Start()
    {
        // The look is set before either branch below runs, so every figure gets a look whichever
        // lifetime applies.
        change_head();

        // GameObject.Find matches an active object by its exact name, including the (Clone) suffix
        // that Unity adds to instantiated objects.
        if (GameObject.Find("CASTING(Clone)"))
        {
            // With the casting object present, the figure lives 12 seconds, which is long enough
            // for the restyle scheduled at six seconds to fire.
            Destroy(gameObject, 12f);
        }
        else
        {
            // Without the casting object, the animation plays at half speed and the figure lives
            // six seconds, with no restyle scheduled.
            speed.speed = 0.5f;
            Destroy(gameObject, 6f);
        }

    }

    public void change_head()
    {
        // Integer Random.Range excludes its maximum, so rand runs from 0 to 6 and each value
        // matches exactly one of the seven checks below.
        int rand = Random.Range(0, 7);
        if (rand == 0)
        {
            male_head_1();
        }
        if (rand == 1)
        {
            male_head_2();
        }
        if (rand == 2)
        {
            male_head_3();
        }
        if (rand == 3)
        {
            male_head_4();
        }
        if (rand == 4)
        {
            male_head_5();
        }
        if (rand == 5)
        {
            male_head_6();
        }
        if (rand == 6)
        {
            male_head_7();
        }

        // InvokeRepeating calls change_head again six seconds after this call and then every six
        // seconds until the component is destroyed.
        if (GameObject.Find("CASTING(Clone)"))
        {
            InvokeRepeating("change_head", 6f, 6f);
        }
    }

    public void male_head_1()
    {
        // Hair index runs from 0 to 29. Indices 0 to 14 get an mc_co clothing sprite and 15 to 29
        // get an fc_co one. For example, 20 loads f20_c and fc_co_N_b, with N from 1 to 19.
        int rand_for_head = Random.Range(0, 30);
        head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f" + rand_for_head + "_c");

        if (rand_for_head >= 0 && rand_for_head <= 14)
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/mc_co_" + rand_for_clo + "_b");
        }
        else
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/fc_co_" + rand_for_clo + "_b");
        }

        // Both legs share one sprite tied to this pool; across the seven methods only the pool
        // letters in this path change.
        leg_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_f_d");
        leg_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_f_d");
    }

    public void male_head_2()
    {
        int rand_for_head = Random.Range(0, 30);
        head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/d" + rand_for_head + "_c");

        if (rand_for_head >= 0 && rand_for_head <= 14)
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/mc_co_" + rand_for_clo + "_b");
        }
        else
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/fc_co_" + rand_for_clo + "_b");
        }

        leg_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_d_d");
        leg_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_d_d");
    }

    public void male_head_3()
    {
        int rand_for_head = Random.Range(0, 30);
        head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/c" + rand_for_head + "_c");

        if (rand_for_head >= 0 && rand_for_head <= 14)
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/mc_co_" + rand_for_clo + "_b");
        }
        else
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/fc_co_" + rand_for_clo + "_b");
        }

        leg_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_c_d");
        leg_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_c_d");
    }

    public void male_head_4()
    {
        // This pool has 20 hair indices, and the split point moves to 11. Indices 0 to 11 (twelve
        // values) take mc_co clothing and 12 to 19 take fc_co.
        int rand_for_head = Random.Range(0, 20);
        head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/b" + rand_for_head + "_c");

        if (rand_for_head >= 0 && rand_for_head <= 11)
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/mc_co_" + rand_for_clo + "_b");
        }
        else
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/fc_co_" + rand_for_clo + "_b");
        }


        leg_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_b_d");
        leg_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_b_d");
    }

    public void male_head_5()
    {
        int rand_for_head = Random.Range(0, 20);
        head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/a" + rand_for_head + "_c");

        // Here the split is at 9, so indices 0 to 9 and 10 to 19 divide the pool evenly.
        if (rand_for_head >= 0 && rand_for_head <= 9)
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/mc_co_" + rand_for_clo + "_b");
        }
        else
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/fc_co_" + rand_for_clo + "_b");
        }

        leg_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_a_d");
        leg_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_a_d");
    }

    public void male_head_6()
    {
        // This pool is smaller, with indices 0 to 9. Indices 0 to 4 take mc_co clothing and 5 to 9
        // take fc_co.
        int rand_for_head = Random.Range(0, 10);
        head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/s" + rand_for_head + "_c");

        if (rand_for_head >= 0 && rand_for_head <= 4)
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/mc_co_" + rand_for_clo + "_b");
        }
        else
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/fc_co_" + rand_for_clo + "_b");
        }

        leg_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_s_d");
        leg_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_s_d");
    }

    public void male_head_7()
    {
        // This pool is the smallest, with indices 0 to 5. Indices 0 to 2 take mc_co clothing and 3
        // to 5 take fc_co.
        int rand_for_head = Random.Range(0, 6);
        head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/ss" + rand_for_head + "_c");

        if (rand_for_head >= 0 && rand_for_head <= 2)
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/mc_co_" + rand_for_clo + "_b");
        }
        else
        {
            int rand_for_clo = Random.Range(1, 20);
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_clo/fc_co_" + rand_for_clo + "_b");
        }

        // The leg path uses the same two-letter prefix as the hair path above, keeping the legs
        // matched to the chosen pool.
        leg_1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_ss_d");
        leg_2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_ss_d");
    }

}
