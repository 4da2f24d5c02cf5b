/*
 * Shows reward cards or items on the fixed slots in listPos. Each of the three Init methods picks
 * a title text and a source of ids: a shop box's rewards, GlobalSave's premium pack list, or the
 * PlatinumPack table. Every shown entry gets a Button added at runtime that opens its information
 * view. OnRetryBoost shows a wait panel and sends a RetryBoost shop message. Closing plays the
 * close animation before hiding the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI {
  [UIManager.UIAtt("RetryBoostPanel")] 
  public class RetryBoostPanel : MonoBehaviour {

    [SerializeField]
    private GameObject[] listPos;
    [SerializeField]
    private Text text;
    [SerializeField]
    private GameObject Onebtn;
    [SerializeField]
    private GameObject Twobtn;
    [SerializeField]
    private Material grayScale;
    [SerializeField]
    private GameObject SelecterPrefab;

    private List<GameObject> listSelect = new List<GameObject>();

    public void OnClickClose() {
      SyncAnimation.OnCloseAnim(this.gameObject, Close);
    }

    private void Close() {
      UIManager.Instance.Hide<RetryBoostPanel>();
    }

    /// <summary>
    /// The wait panel is shown before the message is written, so it is already up when the request
    /// goes out.
    /// </summary>
    public void OnRetryBoost() {
      UIManager.Instance.Show<NetworkPreWaitPanel>();
      Message.Module.Shop.RetryBoost msg = new Message.Module.Shop.RetryBoost();
      Galrolio.Network.Write(msg);
    }

    /// <summary>
    /// Reads the first ten entries of box.Reward and skips zero ids and ids without Card metadata.
    /// Pirate cards become UICoin2D coins, and every other card type becomes an item coin. Entry i
    /// goes to listPos[i], so a skipped entry leaves its slot empty.
    /// </summary>
    public void InitViewShopPackage(Metadata.BoxItem box) {
      Onebtn.SetActive(true);
      Twobtn.SetActive(false);
      text.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System,617)).GetText();
      for (int i = 0; i < 10; i++) {
        if(box.Reward[i] == 0)
          continue;
        Metadata.Card metadata = TableDataManager.GetMetadata<Metadata.Card>(box.Reward[i]);
        if (metadata == null)
          continue;
        if (metadata.CharType == Enums.CardMeta.CardType.Pirate) {
          Data.Card card = Data.Card.GenerateDataWithSchemaData(metadata.Id, 1, 0);
          UICoin2D _CardPopup = UIManager.Instance.Create<UICoin2D>(listPos[i].transform);
          _CardPopup.Init(card, true);
          _CardPopup.LoadAsset();
          // The coin has no button of its own here, so one is added and wired to the coin's
          // information handler.
          Button button = _CardPopup.gameObject.AddComponent<Button>();
          button.onClick.AddListener(_CardPopup.OnClickInformation);
        }
        else {
          Data.Item item = Data.Item.GenerateDataWithSchemaData(metadata.Id, 1, -1, null);
          UICoinItem _CardPopup = UIManager.Instance.Create<UICoinItem>(listPos[i].transform);
          _CardPopup.Init(item, true);
          _CardPopup.LoadAsset();
          Button button = _CardPopup.gameObject.AddComponent<Button>();
          button.onClick.AddListener(_CardPopup.OnClickInformation);
        }
      }
    }

    public void InitViewPack() {
      Onebtn.SetActive(true);
      Twobtn.SetActive(false);
      text.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 272)).GetText();
      int i = 0;
      // Ids fill consecutive slots, and the loop stops once i passes 10, so at most eleven ids are
      // shown, at slots 0 to 10.
      foreach (int id in GlobalSave.Instance.listPremiumPack) {
        if(i > 10)
          return;
        UICoin2D _CardPopup = UIManager.Instance.Create<UICoin2D>(listPos[i].transform);
        Data.Card card = Data.Card.GenerateDataWithSchemaData(id, 1, 0);
        _CardPopup.Init(card, true);
        _CardPopup.LoadAsset();
        Button button = _CardPopup.gameObject.AddComponent<Button>();
        button.onClick.AddListener(_CardPopup.OnClickInformation);
        i++;
      }
    }

    public void InitViewPlatinumPack() {
      Onebtn.SetActive(true);
      Twobtn.SetActive(false);
      text.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 802)).GetText();
      int i = 0;
      System.Collections.ArrayList list = TableDataManager.GetMetadatas<Metadata.PlatinumPack>();
      // Same placement rule as InitViewPack, using each table row's card id.
      foreach (Metadata.PlatinumPack table in list) {
        if (i > 10)
          return;
        UICoin2D _CardPopup = UIManager.Instance.Create<UICoin2D>(listPos[i].transform);
        Data.Card card = Data.Card.GenerateDataWithSchemaData(table.Card.Id, 1, 0);
        _CardPopup.Init(card, true);
        _CardPopup.LoadAsset();
        Button button = _CardPopup.gameObject.AddComponent<Button>();
        button.onClick.AddListener(_CardPopup.OnClickInformation);
        i++;
      }
    }
  }
}
