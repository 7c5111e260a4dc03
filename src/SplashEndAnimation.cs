/*
 * Shows a splash that fades in while nextSceneName loads in the background with activation held
 * back. A key press, or autoCompleteDelay when autoComplete is set, fades it out and then lets the
 * loaded scene activate.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashEndAnimation : MonoBehaviour
{
    #region Fields
    private CanvasGroup m_CanvasGroup;
    private AsyncOperation m_AsyncOperation;

    public bool autoComplete;
    public string nextSceneName = "HomeScene";
    public float autoCompleteDelay = 3f;
    #endregion

    #region Unity methods
    void Awake()
    {
        m_CanvasGroup = GetComponent<CanvasGroup>();
    }

    void Start()
    {
        m_CanvasGroup.alpha = 0;

        m_AsyncOperation = SceneManager.LoadSceneAsync(nextSceneName);
        // Holding activation keeps the scene from switching early. Unity stops the load at 0.9
        // progress until activation is allowed.
        m_AsyncOperation.allowSceneActivation = false;
    }

    void OnEnable()
    {
        DOTween.To(() => m_CanvasGroup.alpha, x => m_CanvasGroup.alpha = x, 1, .5f);

        if (autoComplete)
        {
            // A key press can also call OnComplete, so it may run twice.
            Invoke("OnComplete", autoCompleteDelay);
        }
    }

    void Update()
    {
        if (Input.anyKeyDown)
        {
            OnComplete();
        }
    }
    #endregion

    #region Private methodss
    void OnComplete()
    {
        // Killing the current fade lets a repeated call restart the fade-out from the present
        // alpha.
        m_CanvasGroup.DOKill();

        DOTween.To(() => m_CanvasGroup.alpha, x => m_CanvasGroup.alpha = x, 0, .5f).OnComplete(() =>
        {
            StartCoroutine(ActiveNextScene());
        });
    }

    System.Collections.IEnumerator ActiveNextScene()
    {
        if (m_AsyncOperation.progress >= 0.9f)
        {
            m_AsyncOperation.allowSceneActivation = true;
            yield break;
        }

        // Waits until the held load reaches 0.9 before allowing the switch.
        yield return new WaitUntil(() => m_AsyncOperation.progress >= 0.9f);
        m_AsyncOperation.allowSceneActivation = true;
    }
    #endregion
}
