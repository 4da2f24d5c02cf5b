/*
 * A stackable popup that quits the application on confirm; Escape and the close button both play
 * the close animation and then hide the popup through UIManager.
 */
using UnityEngine;

namespace UI {
  [UIManager.UIAtt("QuitPopup")]
  public class QuitPopup : UI {
    public override bool IsStackable() {
      return true;
    }

    public override void OnClickEscape() {
      OnClickClose();
    }

    public void OnClickQuit() {
      Application.Quit();
    }

    public void OnClickClose() {
      SyncAnimation.OnCloseAnim(gameObject,Close);
    }

    private void Close(){
      UIManager.Instance.Hide<QuitPopup>();
    }
  }
}
