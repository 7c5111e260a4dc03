/*
 * Boot-scene controller. Awake fixes the frame rate at 60 and disables screen sleep, and Start
 * begins loading nextSceneName in the background with activation held back. When ComplemeLogoAni
 * is called, it swaps the logo for the advice object and releases activation after _adviceDelay
 * seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
public class LaunchLogic : MonoBehaviour {

	[SerializeField]
	private float _adviceDelay = 3f;
	[SerializeField]
	private float _logoDelay = 2f;

	[SerializeField]
	private GameObject _logo;
	[SerializeField]
	private GameObject _advice;
	[SerializeField]
	private string nextSceneName;
	AsyncOperation operation;

    private void Awake()
    {
        Application.targetFrameRate =60;
        // -1 is SleepTimeout.NeverSleep.
        Screen.sleepTimeout = -1;
    }

IEnumerator AsyncLoading()
{
	operation=SceneManager.LoadSceneAsync(nextSceneName, LoadSceneMode.Single);
	// With activation off, Unity holds the load at 0.9 progress, and the yield does not finish
	// until DelayToGameScene allows activation.
	operation.allowSceneActivation=false;
	yield return operation;
}
 void Start()
    {

    StartCoroutine(AsyncLoading());
    }

	public void ComplemeLogoAni()
	{
	   StartCoroutine(DelayToGameScene());
	}
	
	IEnumerator DelayToGameScene()
	{
		_logo.SetActive(false);
		_advice.SetActive(true);
		
		yield return new WaitForSeconds(_adviceDelay);
		
		 // Assumes Start has already set operation; the loaded scene replaces this one because the
		 // load uses LoadSceneMode.Single.
		 operation.allowSceneActivation=true;
			
	}
}
