/*
 * Fills a reward slot with a coin view for a card's metadata and opens a detail panel on click.
 * Pirate-type cards get a UICoin2D built from card data generated from the metadata Id. Every
 * other type gets a UICoinItem built from generated item data. OnClick reads the stored metadata,
 * so Init must run first with non-null metadata.
 */
using UnityEngine;

using UnityEngine.UI;
using Util;
using Enums;
using Message.Module.Colosseum;

namespace UI
{
	public class ColosseumRewardPanelSlot : MonoBehaviour
	{
		Metadata.Card metadata;

		public void Init(Metadata.Card metadata)
		{
			// A null argument leaves the slot empty and keeps any earlier metadata.
			if (metadata == null){ return; }

			this.metadata = metadata;

			if (metadata.CharType == Enums.CardMeta.CardType.Pirate)
			{
				var coin = UIManager.Instance.Create<UICoin2D>(transform);
				Data.Card data = Data.Card.GenerateDataWithSchemaData(metadata.Id, 1, 0);
				coin.Init(data, true);
			}
			else
			{
				var coin = UIManager.Instance.Create<UICoinItem>(transform);
				Data.Item data = Data.Item.GenerateDataWithSchemaData(metadata.Id, -1, -1);
				coin.Init(data, true);
			}
		}

		public void OnClick()
		{
			if (metadata.CharType == Enums.CardMeta.CardType.Pirate)
			{
				UIManager.Instance.Show<SimpleCardInfoPanel>().InitClientPirate(metadata, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
			}
			else
			{
				Data.Item data = Data.Item.GenerateDataWithSchemaData(metadata.Id, -1, -1);
				UIManager.Instance.Show<SimpleCardInfoPanel>().Init( data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
			
			}
		}
	}
}
