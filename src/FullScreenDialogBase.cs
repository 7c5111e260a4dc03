/*
 * Base MonoBehaviour for modal dialogs. A background CanvasGroup covers the screen, and a window
 * CanvasGroup fades in and can also slide in from a horizontal offset, using DOTween tweens that
 * ignore Time.timeScale. Start must run before Show, because it caches the window's CanvasGroup
 * (adding one if absent), its RectTransform and the background Image. Show can pause the game by
 * setting timeScale to zero; Hide fades out, deactivates, restores timeScale and then runs an
 * optional callback. Update sends Escape to Cancel and uses Tab to move focus through inputList,
 * and subclasses override Confirm and Cancel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;


public class FullScreenDialogBase : MonoBehaviour
{
    const float DEFAULT_TWEEN_DURATION = 0.25f;
    const float DEFAULT_OFFSET = -20f;
    public CanvasGroup background;
    public Transform window;
    CanvasGroup m_WindowCG;
    RectTransform m_WindowRect;
    protected bool m_IsShow;
    public bool showWithPause = false;
    private Image m_BGImage;
    public List<InputField> inputList = new List<InputField>();

    public bool useAnimation = true;
    public bool useOffsetAnimation = true;

    [SerializeField]
    protected bool m_ESCEnable = true;

    #region Properties

    public float fadeTime
    {
        get;
        set;
    }

    public float animateTime
    {
        get;
        set;
    }

    public float offset
    {
        get;
        set;
    }

    public bool isShow
    {
        get
        {
            return m_IsShow;
        }

        set
        {
            m_IsShow = value;
        }
    }

    [Obsolete]
    public bool isAnimating
    {
        get;
        set;
    }
    #endregion

    protected virtual void Start()
    {
        // These are set here, not as field initializers, so any values assigned before Start are
        // overwritten with 0.25 s tweens and a -20 unit slide.
        animateTime = fadeTime = DEFAULT_TWEEN_DURATION;
        offset = DEFAULT_OFFSET;
        background.gameObject.SetActive(false);
        m_WindowCG = window.GetComponent<CanvasGroup>();
        if (m_WindowCG == null)
        {
            m_WindowCG = window.gameObject.AddComponent<CanvasGroup>();
        }
        m_WindowRect = window.GetComponent<RectTransform>();
        m_WindowCG.gameObject.SetActive(false);
        // The window ignores clicks until the fade-in started by Show completes.
        m_WindowCG.blocksRaycasts = false;
        m_BGImage = background.GetComponent<Image>();
    }
    public virtual void Show()
    {
        Show(0f);
    }

    public virtual void Show(float delay)
    {
        // Pausing sets timeScale to 0; every tween below uses SetUpdate(true) so it still runs
        // while paused, and Hide puts timeScale back to 1.
        if (showWithPause)
        {
            Time.timeScale = 0;
        }
        //全屏模式下need确保当前界面不会有任何点击
        m_BGImage.enabled = true;
        // Kills a background fade still running from an earlier Hide, so its OnComplete cannot
        // deactivate the background after this Show.
        background.DOKill();
        background.gameObject.SetActive(true);
        background.alpha = 0f;
        m_WindowCG.alpha = 0f;
        background.DOFade(1f, fadeTime).SetDelay(delay).SetUpdate(true);
        m_WindowCG.gameObject.SetActive(true);
        isShow = true;

        if (useAnimation)
        {
            m_WindowCG.DOKill();
            if (useOffsetAnimation)
            {
                // The window starts offset units to the side (default -20) and slides to x = 0;
                // the slide starts at once, while the fade waits for delay.
                m_WindowRect.anchoredPosition = new Vector2(offset, 0);
                m_WindowRect.DOAnchorPosX(0, animateTime).SetUpdate(true);
            }
            // Clicks are enabled only once the fade reaches full alpha.
            m_WindowCG.DOFade(1f, animateTime).SetDelay(delay)
            .OnComplete(() => { m_WindowCG.blocksRaycasts = true; }).SetUpdate(true);
        }
        else
        {
            m_WindowCG.alpha = 1f;
            m_WindowCG.blocksRaycasts = true;
        }
    }

    public virtual void Hide()
    {
        // Hide() does nothing unless the dialog is shown; Hide(Action) has no such check.
        if (isShow)
        {
            Hide(null);
        }
    }

    public virtual void Hide(Action action)
    {
        // Background alpha is forced to 1, so the fade-out always starts from full opacity.
        background.alpha = 1f;
        // Input is blocked at once, before any fade runs.
        m_WindowCG.blocksRaycasts = false;
        background.DOFade(0f, fadeTime)
           .OnComplete(() =>
           {
               background.gameObject.SetActive(false);
           }).SetUpdate(true);
        if (useAnimation)
        {
            m_WindowCG.DOKill();
            if (useOffsetAnimation)
            {
                m_WindowRect.DOAnchorPosX(offset, animateTime).SetUpdate(true);
            }
            // isShow stays true until this fade finishes, so Update still reacts to Escape and Tab
            // during the fade-out.
            m_WindowCG.DOFade(0f, animateTime).OnComplete(() =>
                {
                    m_WindowCG.gameObject.SetActive(false);
                    isShow = false;
                    if (showWithPause)
                    {
                        Time.timeScale = 1;
                    }
                    if (action != null)
                    {
                        action();
                    }

                }).SetUpdate(true);
        }
        else
        {
            if (showWithPause)
            {
                Time.timeScale = 1;
            }
            m_WindowCG.gameObject.SetActive(false);
            m_WindowCG.alpha = 0f;
            isShow = false;
            if (action != null)
            {
                action();
            }
        }

    }

    protected virtual void Update()
    {
        // The serialized m_ESCEnable lets a dialog stop Escape from closing it.
        if (Input.GetKeyDown(KeyCode.Escape) && m_ESCEnable && isShow)
        {
            Cancel();
        }

        if (isShow && Input.GetKeyDown(KeyCode.Tab))
        {
            ChangeActiveInput();
        }
    }

    protected virtual void ChangeActiveInput()
    {
        if (this.inputList.Count <= 0)
        {
            return;
        }
        // Focus moves to the field after the focused one and wraps around. With three fields and
        // index 2 focused, i = 3 and 3 % 3 = 0. If no field is focused, i stays -1, -1 % 3 is -1
        // in C#, and it is clamped to 0.
        int i = -1;
        for (int k = 0; k < this.inputList.Count; k++)
        {
            if (this.inputList[k].isFocused)
            {
                i = k + 1;
                break;
            }
        }
        i = i % this.inputList.Count;
        if (i < 0)
        {
            i = 0;
        }
        EventSystem.current.SetSelectedGameObject(this.inputList[i].gameObject);
    }

    /// <summary>
    /// Confirm and Cancel both just hide by default; subclasses override them to act before
    /// closing.
    /// </summary>
    public virtual void Confirm()
    {
        Hide();
    }

    public virtual void Cancel()
    {
        Hide();
    }
}
