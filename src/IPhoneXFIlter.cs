/*
 * On devices that ExternalManager reports as iPhone X, scales this object by 1.2, gives the list a
 * width of 2396.7 and 1.2 times its height, then moves it down by half the added height (height
 * 1000 becomes 1200 and moves down 100).
 */
using UnityEngine;

public class IPhoneXFIlter : MonoBehaviour
{
    public Transform scroll_list;
    // Start is called before the first frame update
    void Start()
    {
        if (ExternalManager.IsIphoneX())
        {
            transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            float height = scroll_list.GetComponent<RectTransform>().sizeDelta.y;
            scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, height * 1.2f);
            RectTransform rect1 = scroll_list.GetComponent<RectTransform>();
            rect1.localPosition -= new Vector3(0, height * 0.2f / 2, 0);
        }
    }

}
