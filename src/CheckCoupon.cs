/*
 * Shows CouponBtn at Start only when the device has network access and Main_controll.key1 is true;
 * otherwise it is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckCoupon : MonoBehaviour
{
    public GameObject CouponBtn;
    private string[] Content;


    void Start()
    {
        SetGemText();
    }
    public void SetGemText()
    {
        if ((Application.internetReachability == NetworkReachability.NotReachable) || !Main_controll.key1)
        {
            CouponBtn.SetActive(false);
            return;
        }
        CouponBtn.SetActive(true);
    }


}
