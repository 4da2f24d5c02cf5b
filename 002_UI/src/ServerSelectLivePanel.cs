/*
 * Copies a clicked live-server entry's text into the Ip label and into the shared static IP field.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerSelectLivePanel : MonoBehaviour {
  [SerializeField]
  private Text Ip;

  public static string IP;

  void Start() {
  }

  public void OnSelectLive(Text text) {
    Ip.text = text.text;
    IP = text.text;
  }
}
