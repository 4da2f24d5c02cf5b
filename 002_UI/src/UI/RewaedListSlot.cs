/*
 * A reward slot that creates a card coin or an item coin under itself from the given data and
 * keeps that entry's card metadata. On click it opens SimpleCardInfoPanel: pirate cards go through
 * InitClientPirate, and every other type goes through a freshly generated item.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI {
  public class RewaedListSlot : MonoBehaviour {
    private object data;
    private Metadata.Card metadata;

    public void Init(object data) {
      // Null data creates no coin and leaves metadata unset.
      if (data == null)
        return;

      if (data is Data.Card) {
        UICoin2D coin = UIManager.Instance.Create<UICoin2D>(this.transform);
        coin.Init(data as Data.Card, true);

        metadata = (data as Data.Card).metadata;
      } else {
        // Any data that is not a Data.Card is treated as a Data.Item.
        UICoinItem coin = UIManager.Instance.Create<UICoinItem>(this.transform);
        coin.Init(data as Data.Item, true);

        metadata = (data as Data.Item).metadata;
      }

    }

    public void OnClick() {
      if (metadata.CharType == Enums.CardMeta.CardType.Pirate) {
        UIManager.Instance.Show<SimpleCardInfoPanel>().InitClientPirate(metadata,SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
      } else {
        Data.Item item = Data.Item.GenerateDataWithSchemaData(metadata.Id, -1, -1, null);
        UIManager.Instance.Show<SimpleCardInfoPanel>().Init(item, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
      }
    }

  }
}
