/*
 * Dresses a character portrait on start. It finds the leg, head and clothing Image children by
 * name, reads hair and clothing keys from MainPlayerprefs at index Number, and loads the matching
 * sprites from Resources.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;//文件流  
using UnityEngine.UI;     //ui 库 

public class Quest_change : MonoBehaviour
{

    public  Image  leg1;
    public  Image  leg2;
    public  Image  head; 
    public  Image clo; 
    public int  Number;
    // Start is called before the first frame update
    void Start()
    {      
        leg1 =  transform.Find("leg1").GetComponent<Image>();
        leg2 = transform.Find("leg2").GetComponent<Image>();

        head =  transform.Find("me_head").GetComponent<Image>();
        clo =  transform.Find("me_clo").GetComponent<Image>();

        // Number must be a valid index into both arrays, or Start throws before any sprite is set.
        string  string_h = MainPlayerprefs.BCD_Basic_Hair[Number]; 
        string  string_c = MainPlayerprefs.BCD_Basic_Clo[Number]; 

        clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/"+ string_c+"_a");

        // Both legs load the same clothing sprite with the _d suffix, and a missing resource
        // leaves the sprite null.
        leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/"+ string_c+"_d");

        leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/"+ string_c+"_d");

        head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/"+ string_h+"_b");
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
