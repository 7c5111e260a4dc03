/*
 * Sets up a dummy idol figure when it starts: first its dance animation, then, depending on which
 * prefabs are in the scene, its clothing and sometimes its hair. When an object named MAIN is
 * found, the dance follows the saved concept string or, if none was saved, the value in
 * logo_controll.random_idol_dance_N. Otherwise one of five dances is picked at random. The outfit
 * checks look for instantiated prefabs by their "(Clone)" names, and some also test this object's
 * own name, so one component can dress each idol of a group from its own sprite family. The checks
 * are independent ifs, so when several prefabs are present the later block overwrites the earlier
 * sprites.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class dummy_idol_controll : MonoBehaviour
{

    /// <summary>
    /// Part images whose sprites Start replaces. head is only changed in the audio-star and prelude
    /// cases.
    /// </summary>
    public Image clo;
    public Image leg1;
    public Image leg2;
    public Image head;
    /// <summary>
    /// Animator whose controller Start replaces. With MAIN present and an unmatched concept string,
    /// it keeps the controller set in the scene.
    /// </summary>
    public Animator motion;

    // Start is called before the first frame update
    void Start()
    {

        /* sche  안무 */
        if (GameObject.Find("MAIN"))
        {

            // Reaching here needs an active object named MAIN, because GameObject.Find skips
            // inactive objects. The saved concept is copied into the shared
            // Producing_controll.concetp_string, so other code reading that field sees the stored
            // value from now on. GetString returns an empty string when the key was never saved,
            // which leads to the branch below.
            Producing_controll.concetp_string = PlayerPrefs.GetString("concetp_string");

            // With no concept, logo_controll.random_idol_dance_N values 0 to 3 pick sche_idol_7,
            // 11, 12 or 13. Any other value assigns nothing.
            if (Producing_controll.concetp_string == "")
            {
                if (logo_controll.random_idol_dance_N == 0)
                {
                    motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_7");
                }
                if (logo_controll.random_idol_dance_N == 1)
                {
                    motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_11");
                }
                if (logo_controll.random_idol_dance_N == 2)
                {
                    motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_12");
                }
                if (logo_controll.random_idol_dance_N == 3)
                {
                    motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_13");
                }
            }
            // Concept names must match exactly, case included. COOL and PRETTY share sche_idol_7,
            // SEXY uses sche_idol_11 and CUTE uses sche_idol_12. Any other string assigns no
            // controller.
            if (Producing_controll.concetp_string == "COOL")
            {
                motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_7");
            }
            if (Producing_controll.concetp_string == "CUTE")
            {

                motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_12");
            }
            if (Producing_controll.concetp_string == "PRETTY")
            {
                motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_7");
            }
            if (Producing_controll.concetp_string == "SEXY")
            {
                motion.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_11");
            }
        }

        else
        {
            // Without MAIN the dance is random: Range(0, 5) yields 0 to 4, mapped to sche_idol_1
            // through sche_idol_5, the same table as dummy_9_1_controll.motion_random.
            int ran = UnityEngine.Random.Range(0, 5);

            if (ran == 0)
            {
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

        /* sche 의상 */

        if (GameObject.Find("pre_runinng_w(Clone)"))
        {
            // Unity adds a (Clone) suffix to the names of instantiated copies, so this block runs
            // only while an instance of that prefab exists. It swaps clothing and legs but leaves
            // head and the dance alone.
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_c_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_c_d") as Sprite;
            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/basic_c_d") as Sprite;
        }

        if (GameObject.Find("AkYukDae(Clone)"))
        {
            // Checked after the block above, so if both prefabs exist these sprites are the ones
            // that remain.
            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("AhyukDae/defalt_clo_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("AhyukDae/clo_d") as Sprite;
            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("AhyukDae/clo_d") as Sprite;
        }

        if (GameObject.Find("pre_audio_star(Clone)") && gameObject.name == "idol1")
        {
            // Range(0, 24) gives 0 to 23, and ran1 is used for hair, clothing and legs alike, so
            // every piece comes from one numbered set. Example: ran1 = 7 loads mh_co_7_b,
            // mc_co_7_a and mc_co_7_d.
            int ran1 = UnityEngine.Random.Range(0, 24);
            int ran2 = UnityEngine.Random.Range(0, 24);

            // The path is built by appending the number. If a set number has no matching asset,
            // Load returns null and that Image loses its sprite.
            head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/mh_co_" + ran1 + "_b") as Sprite;

            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_" + ran1 + "_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_" + ran1 + "_d") as Sprite;


            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_co_" + ran1 + "_d") as Sprite;
        }

        if (GameObject.Find("pre_audio_star(Clone)") && gameObject.name == "idol1_1")
        {
            // This object's own name picks the sprite family: idol1 takes mh_co/mc_co, idol1_1
            // takes fh_co/fc_co and idol1_2 takes mh_p/mc_p. Each idol rolls its own number.
            // Renaming the objects stops these blocks from matching.
            int ran1 = UnityEngine.Random.Range(0, 24);
            int ran2 = UnityEngine.Random.Range(0, 24);

            head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/fh_co_" + ran1 + "_b") as Sprite;

            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_" + ran1 + "_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_" + ran1 + "_d") as Sprite;


            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/fc_co_" + ran1 + "_d") as Sprite;

        }

        if (GameObject.Find("pre_audio_star(Clone)") && gameObject.name == "idol1_2")
        {
            int ran1 = UnityEngine.Random.Range(0, 24);
            int ran2 = UnityEngine.Random.Range(0, 24);

            head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/mh_p_" + ran1 + "_b") as Sprite;

            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;


            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;
        }

        /* prelude */
        if (GameObject.Find("pre_knowing_sis(Clone)") && gameObject.name == "idol1")
        {
            // In the prelude all four idol names use the same mh_p/mc_p family and each rolls on
            // its own. Any two idols therefore end up in the same set with chance 1 in 24.
            int ran1 = UnityEngine.Random.Range(0, 24);
            int ran2 = UnityEngine.Random.Range(0, 24);

            head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/mh_p_" + ran1 + "_b") as Sprite;

            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;


            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;
        }

        if (GameObject.Find("pre_knowing_sis(Clone)") && gameObject.name == "idol1_1")
        {
            int ran1 = UnityEngine.Random.Range(0, 24);
            int ran2 = UnityEngine.Random.Range(0, 24);

            head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/mh_p_" + ran1 + "_b") as Sprite;

            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;


            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;
        }

        if (GameObject.Find("pre_knowing_sis(Clone)") && gameObject.name == "idol1_2")
        {
            int ran1 = UnityEngine.Random.Range(0, 24);
            int ran2 = UnityEngine.Random.Range(0, 24);

            head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/mh_p_" + ran1 + "_b") as Sprite;

            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;


            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;
        }

        if (GameObject.Find("pre_knowing_sis(Clone)") && gameObject.name == "idol1_3")
        {
            // An object with any name other than idol1 through idol1_3 keeps its scene sprites
            // here, though its dance was already chosen above.
            int ran1 = UnityEngine.Random.Range(0, 24);
            int ran2 = UnityEngine.Random.Range(0, 24);

            head.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/mh_p_" + ran1 + "_b") as Sprite;

            clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_a") as Sprite;

            leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;


            leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/mc_p_" + ran1 + "_d") as Sprite;
        }

    }
}
