/*
 * Runs one stage of a splash chain: fade in, hold for duration seconds, fade out, then hide
 * itself. With isZalrelixVersion set, it preloads nextSceneName and activates it at the end.
 * Otherwise it hides nextSplash at start and shows it at the end. Any key skips straight to the
 * fade-out.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class SplashStartAnimation : MonoBehaviour
{
    public const float FADE_DURATION = .5f;

    #region Fields
    private CanvasGroup m_CanvasGroup;
    private AsyncOperation m_AsyncOperation;

    public float duration = 3f;
    public string nextSceneName = "HomeScene";
    public GameObject nextSplash;

    public bool isZalrelixVersion;
    #endregion



    #region Unity methods
    void Awake()
    {
        m_CanvasGroup = GetComponent<CanvasGroup>();
        // Starting at 0 keeps the splash invisible until the fade-in.
        m_CanvasGroup.alpha = 0;
    }

    void Start()
    {
        if (isZalrelixVersion)
        {
            m_AsyncOperation = SceneManager.LoadSceneAsync(nextSceneName);
            m_AsyncOperation.allowSceneActivation = false;
        }
        else
        {
            nextSplash.SetActive(false);
        }

        DOTween.To(() => m_CanvasGroup.alpha, x => m_CanvasGroup.alpha = x, 1, FADE_DURATION).OnComplete(OnComplete);
    }
    #endregion

    #region Private methodss
    void OnComplete()
    {
        m_CanvasGroup.DOKill();

        // SetDelay gives the hold. With the defaults, that is 0.5 s in, 3 s visible and 0.5 s out,
        // so 4 s in all.
        DOTween.To(() => m_CanvasGroup.alpha, x => m_CanvasGroup.alpha = x, 0, FADE_DURATION).SetDelay(duration).OnComplete(() =>
        {
            if (isZalrelixVersion)
            {
                m_AsyncOperation.allowSceneActivation = true;
            }
            else
            {
                nextSplash.SetActive(true);
            }

            gameObject.SetActive(false);
        });
    }

    System.Collections.IEnumerator ActiveNextScene()
    {
        // Allows the switch only once the held load has reached 0.9 progress.
        if (m_AsyncOperation.progress >= 0.9f)
        {
            m_AsyncOperation.allowSceneActivation = true;
            yield break;
        }

        yield return new WaitUntil(() => m_AsyncOperation.progress >= 0.9f);
        m_AsyncOperation.allowSceneActivation = true;
    }

    void Update()
    {
        if (Input.anyKeyDown)
        {
            // Killing the tweens drops the pending delayed fade-out, so this fade-out's callback
            // is the one that ends the stage.
            m_CanvasGroup.DOKill();

            DOTween.To(() => m_CanvasGroup.alpha, x => m_CanvasGroup.alpha = x, 0, FADE_DURATION).OnComplete(() =>
            {
                if (isZalrelixVersion)
                {
                    m_AsyncOperation.allowSceneActivation = true;
                }
                else
                {
                    nextSplash.SetActive(true);
                }

                gameObject.SetActive(false);
            });
        }
    }
    #endregion
}
