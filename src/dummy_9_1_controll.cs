/*
 * Dresses a dummy idol figure with fixed hair, clothing and leg sprites when the object starts,
 * then gives it a random dance animation. The value of dummy_idol_controll_2.random_dummy chooses
 * the outfit set. Within that set, the first entry of the static idol_N_array that is still 0
 * chooses the look, and most branches then write 1 into that entry so the next instance to start
 * falls to the next look. Because the array is static, every instance of this class shares it, and
 * the marks last for the life of the program, including across scene loads. Each branch that sets
 * a hair sprite ends by calling motion_random.
 */
using UnityEngine;
using UnityEngine.UI;

public class dummy_9_1_controll : MonoBehaviour
{


    /// <summary>
    /// Shared slot marks, one int per entry, sized from dummy_idol_controll_2.idol_N when this
    /// class is first initialized. 0 means the slot is free and Start writes 1 into the slot it
    /// uses; nothing in this class sets an entry back to 0. All outfit sets read the same entries,
    /// so an entry taken under one random_dummy value counts as taken for the others.
    /// </summary>
    public static int[] idol_N_array = new int[dummy_idol_controll_2.idol_N];
    /// <summary>
    /// UI images for the body parts whose sprites Start replaces. Resources.Load returns null for a
    /// path with no asset, so a bad path leaves that Image with no sprite.
    /// </summary>
    public Image hair;
    public Image clo;
    public Image leg1;
    public Image leg2;
    public Image head;
    /// <summary>
    /// Animator whose controller motion_random swaps. When no branch calls motion_random, it keeps
    /// the controller assigned in the scene.
    /// </summary>
    public Animator motion;

    // Start is called before the first frame update
    void Start()
    {
        // random_dummy picks the outfit set. The ifs are separate but test one value that nothing
        // here changes, so at most one set applies. Any value other than 3, 5, 9, 10 or 14 leaves
        // the figure untouched.
        if (dummy_idol_controll_2.random_dummy == 3)
            {

            // Slots are taken in order, and the first entry still 0 decides the look. Example: two
            // instances start with the array all 0; the first gets this branch and writes 1 to
            // entry 0, so the second finds entry 0 set and gets the next branch.
            if (idol_N_array[0] == 0)
            {
                // Hair uses a sprite ending in _b, clothing one ending in _a, and both legs share
                // the _d sprite from the same numbered clothing set.
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/mh_s_14_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_15_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_15_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_15_d") as Sprite;

                // The mark has to be written here, before the next instance's Start runs, for that
                // instance to move on to a different look.
                idol_N_array[0] = 1;

                motion_random();
            }
            else if (idol_N_array[0] != 0 && idol_N_array[1] == 0)
            {
                // Reached only when entry 0 is taken and entry 1 is free. The repeated != 0 test
                // adds nothing the failed first branch had not already shown. Once both entries
                // are 1, this set changes no sprite and picks no dance.
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/mh_s_12_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_14_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_14_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_s_14_d") as Sprite;

                idol_N_array[1] = 1;

                motion_random();
            }

        }

        // This set assigns clothing and legs before it looks at any slot. Every instance with
        // value 5 therefore gets the same outfit even when no hair branch matches, and only the
        // hair depends on the slot.
        if (dummy_idol_controll_2.random_dummy == 5)
        {

            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_15_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_15_d") as Sprite;

            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_p_15_d") as Sprite;


            if (idol_N_array[0] == 0)
            {

                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_ct_21_b") as Sprite;

                idol_N_array[0] = 1;

                motion_random();
            }
            else if (idol_N_array[0] != 0 && idol_N_array[1] == 0)
            {
                // Second value-5 instance: entry 0 is taken, so only the hairstyle differs from
                // the first.
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_ct_19_b") as Sprite;

                idol_N_array[1] = 1;

                motion_random();
            }

            else if (idol_N_array[0] != 0 && idol_N_array[1] != 0 && idol_N_array[2] == 0)
            {
                // fh_ct_15_b is also the hair of the third value-10 look, so the two sets can show
                // the same hairstyle.
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_ct_15_b") as Sprite;

                idol_N_array[2] = 1;

                motion_random();
            }

            else if (idol_N_array[0] != 0 && idol_N_array[1] != 0 && idol_N_array[2] != 0 && idol_N_array[3] == 0)
            {

                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_co_17_b") as Sprite;

                idol_N_array[3] = 1;

                motion_random();
            }

            else if (idol_N_array[0] != 0 && idol_N_array[1] != 0 && idol_N_array[2] != 0 && idol_N_array[3] != 0 && idol_N_array[4] == 0)
            {

                // Reaching this test reads entry 4, so by then the array must hold at least five
                // entries.
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_ct_1_b") as Sprite;


                motion_random();
            }

        }

        // Four-step set: each slot changes hair, clothing and legs together, so successive
        // instances look fully different.
        if (dummy_idol_controll_2.random_dummy == 9)
        {
            if (idol_N_array[0] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_s_16_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_16_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_16_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_16_d") as Sprite;

                idol_N_array[0] = 1;

                motion_random();
            }
            else if (idol_N_array[0] != 0 && idol_N_array[1] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_co_22_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_5_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_5_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_5_d") as Sprite;


                // Marking entry 1 sends the next value-9 instance to the third look, provided
                // entry 2 is still 0.
                idol_N_array[1] = 1;

                motion_random();
            }

            else if (idol_N_array[0] != 0 && idol_N_array[1] != 0 && idol_N_array[2] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_s_9_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_19_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_19_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_19_d") as Sprite;


                idol_N_array[2] = 1;

                motion_random();
            }

            else if (idol_N_array[0] != 0 && idol_N_array[1] != 0 && idol_N_array[2] != 0 && idol_N_array[3] == 0)
            {

                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_s_13_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_21_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_21_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_21_d") as Sprite;



                motion_random();
            }

        }

        // Five-step set like the one above, with one more look reached when entries 0 through 3
        // are taken.
        if (dummy_idol_controll_2.random_dummy == 10)
        {
            if (idol_N_array[0] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_co_15_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_19_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_19_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_19_d") as Sprite;


                idol_N_array[0] = 1;

                motion_random();
            }
            else if (idol_N_array[0] != 0 && idol_N_array[1] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_co_16_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_19_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_19_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_19_d") as Sprite;


                idol_N_array[1] = 1;

                motion_random();
            }

            else if (idol_N_array[0] != 0 && idol_N_array[1] != 0 && idol_N_array[2] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_ct_15_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_0_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_0_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_s_0_d") as Sprite;


                idol_N_array[2] = 1;

                motion_random();
            }

            else if (idol_N_array[0] != 0 && idol_N_array[1] != 0 && idol_N_array[2] != 0 && idol_N_array[3] == 0)
            {
                // From this look on, the clothing paths switch from the fc_ prefix to the mc_
                // prefix while the hair stays fh_. The leg sprites still follow the clothing set.
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_p_23_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_1_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_1_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_1_d") as Sprite;


                idol_N_array[3] = 1;

                motion_random();
            }

            else if (idol_N_array[0] != 0 && idol_N_array[1] != 0 && idol_N_array[2] != 0 && idol_N_array[3] != 0 && idol_N_array[4] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_p_4_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_0_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_0_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_0_d") as Sprite;

                motion_random();
            }

        }

        // Two-step set: once entries 0 and 1 are taken, later value-14 instances keep their scene
        // sprites and animation.
        if (dummy_idol_controll_2.random_dummy == 14)
        {
            if (idol_N_array[0] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_co_5_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_2_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_2_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_2_d") as Sprite;

                idol_N_array[0] = 1;

                motion_random();
            }
            else if (idol_N_array[0] != 0 && idol_N_array[1] == 0)
            {
                hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_ct_11_b") as Sprite;

                clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_21_a") as Sprite;

                leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_21_d") as Sprite;

                leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_ct_21_d") as Sprite;

                idol_N_array[1] = 1;

                motion_random();
            }
        }

    }

    /// <summary>
    /// Public, so other code can call it to reshuffle the dance. Random.Range with int arguments
    /// excludes the upper bound, so ran is 0 to 4, each with equal chance, and maps to
    /// sche_idol_(ran + 1).
    /// </summary>
    public void motion_random()
    {
        // Example: Range returns 2, only the third test matches, and sche_idol_3 is loaded.
        int ran = UnityEngine.Random.Range(0, 5);
        
        if (ran == 0)
        {
            // Resources.Load finds the controller by its path under a Resources folder. A missing
            // asset gives null, which leaves the Animator with no controller.
            motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_1");

        }
        if (ran == 1)
        {
            motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_2");

        }
        if (ran == 2)
        {
            motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_3");

        }
        if (ran == 3)
        {
            motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_4");

        }
        if (ran == 4)
        {
            motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_5");

        }

    }
}
