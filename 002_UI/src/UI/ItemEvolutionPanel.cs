using Data;
using Effect;
using Enums;
using Metadata;
using Message.Module.Port;
using System;
using System.Collections;
using System.Collections.Generic;
using Galrolio;
using UI.Popup;
using UnityEngine;
using UnityEngine.UI;
using Util;

namespace UI
{
	[UIManager.UIAtt("ItemEvolutionPanel")]
	public class ItemEvolutionPanel : UI, EffectEventReceiver
	{
		[SerializeField]
		private SyncPosition selecterPrefap;
		[SerializeField]
		private ItemEvolutionSlot slotPrefap;
		[SerializeField]
		private Material grayScale;
		[SerializeField]
		private ItemInfo nowInfo;
		[SerializeField]
		private ItemInfo nextInfo;
		[SerializeField]
		private GameObject completeDisplayParent;
		[SerializeField]
		private GameObject materialDisplayParent;
		[SerializeField]
		private Image buttonImage;
		[SerializeField]
		private Transform listParent;
		[SerializeField]
		private Transform selecterParent;
		[SerializeField]
		private UIImageText needGold;
		[SerializeField]
		private UIImageText haveGold;
		[SerializeField]
		private UIImageText selectedCoinNum;

		[SerializeField]
		private GameObject buttonCorver;

		private Metadata.EquipEvolution evolutionMeta;
		private SyncPosition selecter;
		private Item nextCoinData;
		private ItemEvolutionSlot selectedSlot;
		private List<ItemEvolutionSlot> slotList = new List<ItemEvolutionSlot>();//생성된 재료 슬롯 리스트
		private List<Item> materialList;
		private UICoinItem selectCoin;
		private BaseEffect combineEffect;

		private bool iscomplate = false;

		public ItemEvolutionPanel() { }

		public override bool IsStackable()
		{
			return true;
		}

		public override void OnClickEscape()
		{
			// buttonCorver is shown while a request or the result effect is running; Escape does
			// nothing then, and closes the panel otherwise.
			if (buttonCorver.activeSelf)
			{
				return;
			}

			OnClickClose();
		}

		/// <summary>
		/// Returns early, leaving earlier state in place, if the item, the list, nowInfo or the
		/// rank's metadata is missing.
		/// </summary>
		public void Init(Item curCoinData, List<Item> materialList)
		{
			if (curCoinData == null)
			{
				return;
			}

			if (materialList == null)
			{
				return;
			}

			if (nowInfo == null)
			{
				return;
			}

			this.materialList = materialList;
			// Cost is keyed by the current rank, so the gold shown is the price of leaving that
			// rank.
			evolutionMeta = TableDataManager.GetMetadata<Metadata.EquipEvolution>(curCoinData.GetRank());
			if (evolutionMeta == null)
			{
				return;
			}

			needGold.SetNum(evolutionMeta.Gold);

			// Refresh instead of re-init when the same item is shown again, e.g. after an upgrade.
			if (nowInfo.Data != curCoinData)
			{
				nowInfo.Init(curCoinData);
			}
			else
			{
				nowInfo.Refresh();
			}

			if (nextCoinData == null)
			{
				nextCoinData = new Item();
			}

			// The preview works on a copy of the schema, so raising the rank below never touches
			// the owned item.
			var schema = Data.Data.DuplicateSchema(nowInfo.Data.schemadata);
			if (schema == null)
			{
				return;
			}

			nextCoinData.Init(schema);
			// Preview is the same item one rank up, e.g. rank 3 shows as rank 4.
			nextCoinData.SetRank(nextCoinData.GetRank() + 1);
			nextInfo.Init(nextCoinData);

			// The selection marker is created once and reused on every refresh.
			if (selecter == null)
			{
				selecter = Instantiate(selecterPrefap);
				selecter.transform.SetParent(selecterParent, false);
				selecter.gameObject.SetActive(false);
			}

			RefreshUI();
		}

		public override void RefreshUI()
		{
			if (selectCoin != null)
            {
				selectCoin.gameObject.SetActive(false);
			}
			
			// Assumes Init has already created selecter; calling this before Init would throw.
			selecter.gameObject.SetActive(false);
			materialDisplayParent.gameObject.SetActive(true);
			for (int i = 0; i < slotList.Count; ++i)
			{
				if (slotList[i] != null)
				{
					Destroy(slotList[i].gameObject);
				}
			}
			slotList.Clear();

			for (int i = 0; i < materialList.Count; ++i)
			{
				Item materialData = materialList[i];
				if (materialData == null)
				{
					continue;
				}

				var itemSlot = Instantiate(slotPrefap);
				if (itemSlot == null)
				{
					continue;
				}

				itemSlot.transform.SetParent(listParent, false);
				itemSlot.Init(materialData, true);
				itemSlot.SetPanel(this);
				slotList.Add(itemSlot);
			}
		}

		private void Update()
		{
			haveGold.SetNum((int)UserDataManager.Instance.GameMoney);
		}

		public void OnSelectCoin(ItemEvolutionSlot slot)
		{
			// Picking the selected slot again clears the choice and resets the count to 0.
			if (selectedSlot == slot)
			{
				selectCoin.gameObject.SetActive(false);
				selectedSlot = null;
				selecter.gameObject.SetActive(false);
				buttonImage.material = grayScale;
				selectedCoinNum.SetNum(0);
				return;
			}

			if (selectCoin == null)
			{
				selectCoin = UIManager.Instance.Create<UICoinItem>(materialDisplayParent.transform);
			}

			selectCoin.Init(slot.Data, true);
			selectCoin.gameObject.SetActive(true);

			selectedSlot = slot;
			selecter.Init(slot.gameObject);
			selecter.gameObject.SetActive(true);
			// Exactly one copy is consumed, so the count is only ever 0 or 1.
			selectedCoinNum.SetNum(1);
		}

		public void OnClickConfirm()
		{
			if (evolutionMeta == null)
			{
				return;
			}

			if (selectedSlot == null)
			{
				return;
			}

			// Gold is checked here only to show the shortage popup early; the server still handles
			// the actual charge.
			if ((int)UserDataManager.Instance.GameMoney < evolutionMeta.Gold)
			{
				//실패팝업 자원부족
				UIPopup popup = UIManager.Instance.Create<UIPopup>();
				popup.Init(UIPopup.PopupStyle.CommonOk);
				popup.SetText(0, TextCategory.System, 4);
				return;
			}

			// Blocks further input and Escape until Err or the effect's "ApearCoin" event hides
			// the cover again.
			buttonCorver.gameObject.SetActive(true);

			Message.Module.Port.EquipEvolution send = new Message.Module.Port.EquipEvolution();
			// Equipped items are sent with the UID of their owner data, loose items with their
			// own.
			if (nowInfo.Data.OwnerData == null)
			{
				send.SourceUID = nowInfo.Data.schemadata.UID;
			}
			else
			{
				send.SourceUID = nowInfo.Data.OwnerData.schemadata.UID;
			}
			
			send.MaterialUID = selectedSlot.Data.schemadata.UID;
			Galrolio.Network.Write(send);
			
			// Set before any reply, so Close will not reopen the info view; Err clears it again.
			iscomplate = true;
		}

		/// <summary>
		/// Called on a failed reply; returns to the selection state and shows an error popup.
		/// selectedSlot itself is left set.
		/// </summary>
		public static void Err()
		{
			ItemEvolutionPanel panel;
			if (!UIManager.Instance.TryGetPanel(out panel))
			{
				return;
			}

			panel.iscomplate = false;
			panel.buttonCorver.gameObject.SetActive(false);
			panel.selecter.gameObject.SetActive(false);
			panel.selectedCoinNum.SetNum(0);
			panel.selectCoin.gameObject.SetActive(false);

			UIPopup popup = UIManager.Instance.Create<UIPopup>();
			popup.Init(UIPopup.PopupStyle.CommonOk);
			popup.SetText(0, TextCategory.System, 628);

		}

		public static void OnReciveMsg()
		{
			ItemEvolutionPanel panel;
			if (!UIManager.Instance.TryGetPanel(out panel))
			{
				return;
			}

			panel.StartCoroutine(panel.CompleteCoroutine());
		}

		/// <summary>
		/// Run on success: drops every material slot, plays the effect for the pre-upgrade rank and
		/// moves the used copy into the item.
		/// </summary>
		public IEnumerator CompleteCoroutine()
		{
			selectedSlot = null;
			selecter.gameObject.SetActive(false);
			buttonImage.material = grayScale;

			for (int i = 0; i < slotList.Count; ++i)
			{
				var slot = slotList[i];
				if (slot == null)
				{
					continue;
				}

				Destroy(slot.gameObject);
			}

			slotList.Clear();


			int nowRank = nowInfo.Data.GetRank();
			// Only ranks 1 to 7 have an effect; any other rank plays none, so "ApearCoin" never
			// fires and the cover stays up.
			switch (nowRank)
			{
				case 1:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_1, completeDisplayParent.gameObject,
					completeDisplayParent.gameObject, this);
					break;
				case 2:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_2, completeDisplayParent.gameObject,
					completeDisplayParent.gameObject, this);
					break;
				case 3:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_3, completeDisplayParent.gameObject,
					completeDisplayParent.gameObject, this);
					break;
				case 4:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_4, completeDisplayParent.gameObject,
					completeDisplayParent.gameObject, this);
					break;
				case 5:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_5, completeDisplayParent.gameObject,
					completeDisplayParent.gameObject, this);
					break;
				case 6:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_6, completeDisplayParent.gameObject,
					completeDisplayParent.gameObject, this);
					break;
				case 7:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_7, completeDisplayParent.gameObject,
					completeDisplayParent.gameObject, this);
					break;
			}

			// About 0.3 s in 0.03 s steps, roughly 11 frames, sliding the material from its
			// display spot to the item's coin spot.
			float time = 0.3f;
			float now = 0;
			while (now <= time)
			{
				selectCoin.transform.position
				= Util.Math.RateToValue(materialDisplayParent.transform.position, nowInfo.coinSpot.position, Util.Math.ValueToRate(0, time, now));
				yield return new WaitForSeconds(0.03f);
				now += 0.03f;
			}
			
			materialDisplayParent.gameObject.SetActive(false);
		}

		/// <summary>
		/// Only the effect started by this panel is handled; its "ApearCoin" event frees input and
		/// shows the upgraded item.
		/// </summary>
		public void OnEffectReachedEventTime(BaseEffect effect, int eventIndex, BaseEffect.TimeEvent timeEvent = null)
		{
			if (combineEffect != effect)
			{
				return;
			}

			if (timeEvent.Name == "ApearCoin")
			{
				buttonCorver.gameObject.SetActive(false);
				nowInfo.Refresh();
				SimpleCardInfoPanel panel = UIManager.Instance.Show<SimpleCardInfoPanel>();
				panel.Init(nowInfo.Data, SimpleCardInfoPanel.CloseTypeEnum.Nothing, SimpleCardInfoPanel.PosType.Right);
			}
		}

		public void OnEffectReachedTargetObject(BaseEffect effect, GameObject targer) { }

		public void OnEffectStarted(BaseEffect effect) { }

		public void OnEffectFinished(BaseEffect effect)
		{
		}

		public bool IsNull()
		{
			return (this == null);
		}

		public void OnClickClose()
		{
			Close();
		}

		void Close()
		{
			var pm = UIManager.Instance.Get<PiratesManage.PiratesManagePanel>();
			pm.leftCurrentCharacterInfoTap.SetSpineActive(true);
			UIManager.Instance.Hide<SimpleCardInfoPanel>();
			UIManager.Instance.Hide<ItemEvolutionPanel>();
			// Without a completed upgrade, the item's info view is reopened with its actions;
			// equipped items get unequip, loose ones assemble, sell and use.
			if (!iscomplate) 
			{
				SimpleCardInfoPanel panel = UIManager.Instance.Show<SimpleCardInfoPanel>();
				panel.Init(nowInfo.Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
				panel.ActivateItemEvolutionButton();
				panel.ActivateEnhanceButton();
				if (nowInfo.Data.OwnerData != null)
				{
					panel.ActivatePirateItemUnEquipButtin();
				}
				else
				{
					panel.ActivateAssembleButton();
					panel.ActivateSellButton();
					panel.ActivateUserItemUseButton();
				}
			} 
			else if (nowInfo.Data.OwnerData != null)
			{
				PiratesManage.PiratesManagePanel pmp = null;
				pmp = UIManager.Instance.Get<PiratesManage.PiratesManagePanel>();
				pmp.rightCharacterInfoTap.RefreshUI();
			}
		}

		/// <summary>
		/// Checks both that this rank can be upgraded and that a copy exists, and shows the
		/// matching popup when not.
		/// </summary>
		public static bool HaveMaterial(Data.Item pirateData)
		{
			var materialList = GetMaterialList(pirateData);
			return HaveMaterial(pirateData, materialList);
		}

		public static bool HaveMaterial(Data.Item pirateData, List<Item> materialList)
		{
			Metadata.EquipEvolution meta = null;
			meta = TableDataManager.GetMetadata<Metadata.EquipEvolution>(pirateData.GetRank());
			// Only ranks whose metadata has Evolution set to 1 can be upgraded.
			if (meta == null || meta.Evolution != 1)
			{
				UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk)
					.SetText(0, TextCategory.System, 121);
				return false;
			}

			if (materialList != null && materialList.Count >= 1)
			{
				return true;
			}

			var popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.NeedMaterial) as NeedMaterial;
			if (popup == null)
			{
				return false;
			}

			Metadata.Text name = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 723));
			if (name == null)
			{
				return false;
			}

			popup.SetText(0, TextCategory.System, 639);
			// Shows the copies owned against the 1 needed.
			popup.SetPrice(0, name.GetSubstituteText(pirateData.GetRank(), pirateData.GetName()), materialList.Count, 1);
			popup.SetPrice(1, Common.Currency.Gold, (int)UserDataManager.Instance.GameMoney, meta.Gold);
			return false;
		}

		/// <summary>
		/// Valid materials share the item's Id and rank and are a different instance, so the item
		/// never consumes itself.
		/// </summary>
		public static List<Item> GetMaterialList(Item curItemData)
		{
			List<Item> tempList = new List<Item>();

			var UDItems = UserDataManager.Instance.ItemDatas.List;
			for (int i = 0; i < UDItems.Count; ++i)
			{
				if (UDItems[i].value == null)
				{
					continue;
				}

				Item i1 = UDItems[i].value.Data;
				if (i1 == null)
				{
					continue;
				}

				if (i1.schemadata.UID == curItemData.schemadata.UID)
				{
					continue;
				}

				//카드id 비교
				if (i1.schemadata.Id != curItemData.schemadata.Id)
				{
					continue;
				}

				if (i1.GetRank() != curItemData.GetRank())
				{
					continue;
				}

				tempList.Add(i1);
			}

			return tempList;
		}

	}

}
