/*
 * Lets the player rename either their own character or their guild. Init records which kind it is,
 * shows the price unless a user's first name is free, and preloads the current name. OnClickOK
 * then runs the text filter, the length check and the cash check. On success it opens an OK/Cancel
 * confirmation whose OK button calls SendMsg, which writes the matching network message. A free
 * first user name skips the length and cash checks and the confirmation, and is sent at once as a
 * tutorial nickname message. Closing plays the close animation before hiding the popup.
 */
using Metadata;
using UnityEngine;
using UnityEngine.UI;
using Enums;
using Util;
using UI.Popup;

namespace UI {

  [UIManager.UIAtt("RenamePopup")]
  public class RenamePopup : UI {

    [SerializeField] private InputField nameInfupField = null;
    [SerializeField] private TableText notice = null;
    [SerializeField] private UIImageText price = null;

    /// <summary>
    /// True when the user has no name yet. Only Init in User mode sets it, and it waives both the
    /// price and the confirmation step.
    /// </summary>
    private bool isFree;

    public enum RenameType {
      User,
      Guild,
    }
    /// <summary>
    /// Set by Init and read by OnClickOK and SendMsg, so Init must run before OK is pressed;
    /// without Init the popup behaves as a user rename.
    /// </summary>
    private RenameType renameType = RenameType.User;


    public override bool IsStackable() {
      return true;
    }

    public override void OnClickEscape() {
      OnClickClose();
    }

    public void Init(RenameType renameType) {
      this.renameType = renameType;

      if (renameType == RenameType.User) {
        string name = UserDataManager.Instance.UserName;
        // An empty or null current name marks the first naming, which costs nothing.
        isFree = string.IsNullOrEmpty(name);

        // The parent of the price text is toggled, so the whole price display disappears when the
        // rename is free.
        price.transform.parent.gameObject.SetActive(!isFree);

        if (!isFree) {
          price.SetNum(Config.NameChange.User);
        }
        // The input limit matches the maximum that OnClickOK checks again, so typed text cannot
        // exceed it.
        nameInfupField.characterLimit = Config.StringLength.MaxUserName;
        nameInfupField.text = name;

        notice.Init(Enums.TextCategory.System, 301);
      }
      else if (renameType == RenameType.Guild) {
        string name = UserDataManager.Instance.GuildData.Name;

        // Guild renames always cost cash, so the price is shown unconditionally.
        price.transform.parent.gameObject.SetActive(true);
        price.SetNum(Config.NameChange.Guild);

        nameInfupField.characterLimit = Config.StringLength.MaxGuildName;
        nameInfupField.text = name;

        notice.Init(Enums.TextCategory.System, 301);
      }
    }
    /// <summary>
    /// Each failed check returns early and shows at most one popup, so nothing is sent until every
    /// check passes and the player confirms.
    /// </summary>
    public void OnClickOK() {
      // 필터가 통과되는지 확인한다.
      if (Akarolls.IsFiltedText(nameInfupField.text) == false)
        return;
      
      // Guild names are checked against the guild length bounds and then the guild price; text 530
      // is filled with the minimum and maximum lengths.
      if (renameType == RenameType.Guild) {
        // 캐릭터 이름이 맞지 않거나.
        if (nameInfupField.text.Length < Config.StringLength.MinGuildName ||
          nameInfupField.text.Length > Config.StringLength.MaxGuildName) {
          DefualtPopupStyle popup = UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOk);
          popup.SetText(
            0,
            TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 530)).GetSubstituteText(
              Config.StringLength.MinGuildName,
              Config.StringLength.MaxGuildName
            )
          );
          return;
        }

        // 이름 변경비를 가지고 있지 않은 상황.
        if (UserDataManager.Instance.CashMoney < Config.NameChange.Guild) {
          DefualtPopupStyle popup = UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOk);
          popup.SetText(0, Enums.TextCategory.System, 178);
          return;
        }

        // 확인 팝업.
        DefualtPopupStyle checkPopup = UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOkCancel);
        // The confirmation text is filled with the guild price, and its first button is wired to
        // SendMsg, so the request only goes out when OK is pressed.
        checkPopup.SetText(0, TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 532)).GetSubstituteText(Config.NameChange.Guild));
        checkPopup.AddButtonEvent(0, SendMsg);
      }
      else {
        // A free first name bypasses the length and cash checks and the confirmation, and is sent
        // right away; the filter above still applies.
        if (isFree) {
          Galrolio.Network.Write<Message.Module.Play.TutorialNickName>(new Message.Module.Play.TutorialNickName() { Name = nameInfupField.text });
        } else {
          // 캐릭터 이름이 맞지 않거나.
          if (nameInfupField.text.Length < Config.StringLength.MinUserName ||
              nameInfupField.text.Length > Config.StringLength.MaxUserName) {
            DefualtPopupStyle popup = UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOk);
            popup.SetText(
              0,
              TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 529)).GetSubstituteText(
                Config.StringLength.MinUserName,
                Config.StringLength.MaxUserName
              )
            );
            return;
          }
          
          // 이름 변경비를 가지고 있지 않은 상황.
          if (UserDataManager.Instance.CashMoney < Config.NameChange.User) {
            DefualtPopupStyle popup = UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOk);
            popup.SetText(0,Enums.TextCategory.System,178);
            return;
          }
          // 확인 팝업.
          DefualtPopupStyle checkPopup = UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOkCancel);
          // Same flow as the guild branch, but with the user length bounds, the user price and
          // text 531.
          checkPopup.SetText(0,TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 531)).GetSubstituteText(Config.NameChange.User));
          checkPopup.AddButtonEvent(0, SendMsg);
        }
      }
    }


    /// <summary>
    /// Sends the input text as it stands when the confirmation's OK is pressed. Guild mode sends a
    /// guild name change, and every other mode sends a shop name change.
    /// </summary>
    private void SendMsg() {
      if (renameType == RenameType.Guild) {
        Galrolio.Network.Write<Message.Module.Guild.NameChange>(new Message.Module.Guild.NameChange() { GuildName = nameInfupField.text });
      }
      else {
        Galrolio.Network.Write<Message.Module.Shop.ChangeName>(new Message.Module.Shop.ChangeName() { Name = nameInfupField.text });
      }

    }
    /// <summary>
    /// Hiding is deferred until the close animation finishes, with DestroySelf as its callback.
    /// </summary>
    public void OnClickClose() {
      SyncAnimation.OnCloseAnim(gameObject,DestroySelf);
    }

    public void DestroySelf() {
      UIManager.Instance.Hide<RenamePopup>();
    }
  }
}
