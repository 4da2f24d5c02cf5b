/*
 * A server chooser that fills the input with the device's unique identifier on Start, then passes
 * the field's current text to the live, dev or local handler in Scene.ServerSelect.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI {
  [UIManager.UIAtt("ServerSelectPanel")]
  public class ServerSelectPanel : UI {

    [SerializeField]
    private InputField inputText;

    // Use this for initialization
    void Start() {
      inputText.text = SystemInfo.deviceUniqueIdentifier;
    }

    public void OnLive() {
      Scene.ServerSelect.OnLiveServer(inputText.text);
    }

    public void OnDev() {
      Scene.ServerSelect.OnDevServer(inputText.text);
    }

    public void OnLocal() {
      Scene.ServerSelect.OnLocalServer(inputText.text);
    }
  }
}
