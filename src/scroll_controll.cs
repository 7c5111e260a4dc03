/*
 * Sets the attached ScrollRect's content to a fixed 100 by 10000 size on start, giving a tall area
 * to scroll.
 */
using UnityEngine;
using UnityEngine.UI;

public class scroll_controll : MonoBehaviour
{
    private ScrollRect scrollRect;

    void Start()
    {
        scrollRect = GetComponent<ScrollRect>();
        SetContentSize();
    }

    void SetContentSize()
    {
        float width = 100;
        float height = 10000;
        scrollRect.content.sizeDelta = new Vector2(width, height);
    }
}
