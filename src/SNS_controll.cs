/*
 * Keeps an inspector-filled GameObject list; its Start is empty, so it runs no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using DG.Tweening;
using UnityEngine.SceneManagement;


public class SNS_controll : MonoBehaviour {

    public List<GameObject> SNS_notice_obj = new List<GameObject>();

    // Use this for initialization
    void Start () {
	
	}
	


}
