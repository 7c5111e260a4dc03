/*
 * Holds two shared static panel indices with no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class panel_controll : MonoBehaviour {
  public static int panel_controll_N,shop_panel_controll_N;
}
