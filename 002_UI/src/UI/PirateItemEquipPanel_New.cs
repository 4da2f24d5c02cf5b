/*
 * Lists the user's equipment items as slots for one pirate card and finishes an equip once a reply
 * arrives. Init builds the slots, and a slot click reaches OnSelectCoin. OnSelectCoin stores the
 * slot in curItemSlot and opens an info or compare panel. The static OnReciveMsg then runs
 * CompleteCoroutine on the open panel, which reads that stored slot to update the manage panel's
 * lists, drop the slot and play an effect.
 */
using Data;
using Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using UI.PiratesManage;
using Util;
using Metadata;
using UnityEngine;
using UnityEngine.UI;
using Card = Data.Card;
namespace UI
{
	[UIManager.UIAtt("PirateItemEquipPanel_New")]
	public class PirateItemEquipPanel_New : UI
	{
		private List<PirateItemEquipItemSlot_New> slotList = new List<PirateItemEquipItemSlot_New>();
		[SerializeField]
		private PirateInfo curPirateInfo;
		[SerializeField]
		private ItemInfo curItemInfo;
		[SerializeField]
		private Transform listParent;
		[SerializeField]
		private PirateItemEquipItemSlot_New itemSlotPrefap;
		[SerializeField]
		private GameObject buttonCorver;
		[SerializeField]
		private Animator[] effectAnimators;
		private List<Item> materialList;
		private PirateItemEquipItemSlot_New curItemSlot;
		private Card curPirateData;
		/// <summary>
		/// Set once an equip completes; Close reads it to decide whether the manage panel's
		/// character views need a refresh.
		/// </summary>
		private bool equiped;
		private PiratesManage.PiratesManagePanel mainPanel;

		public override bool IsStackable()
		{
			return true;
		}
		
		/// <summary>
		/// Escape closes the panel only while buttonCorver is active; otherwise the key is ignored.
		/// </summary>
		public override void OnClickEscape()
		{
			if (!this.buttonCorver.activeSelf)
			{
				return;
			}
			this.OnClickClose();
		}
		
		/// <summary>
		/// Caches the pirate manage panel if it is open; CompleteCoroutine reaches its item and
		/// character lists through this reference.
		/// </summary>
		private void Awake()
		{
			UIManager.Instance.TryGetPanel<PiratesManage.PiratesManagePanel>(out this.mainPanel);
		}
		
		/// <summary>
		/// A null card leaves the panel empty. Null items and failed instantiations are skipped, so
		/// slotList can be shorter than materialList.
		/// </summary>
		public void Init(Card curCoinData, List<Item> materialList)
		{
			if (curCoinData == null)
			{
				return;
			}
			this.curPirateData = curCoinData;
			this.materialList = materialList;
			for (int i = 0; i < materialList.Count; i++)
			{
				Item item = materialList[i];
				if (item == null)
				{
					continue;
				}
				PirateItemEquipItemSlot_New pirateItemEquipItemSlot_New = UnityEngine.Object.Instantiate<PirateItemEquipItemSlot_New>(this.itemSlotPrefap);
				if (pirateItemEquipItemSlot_New == null)
				{
					continue;
				}
				pirateItemEquipItemSlot_New.transform.SetParent(this.listParent, false);
				pirateItemEquipItemSlot_New.Init(item, true);
				// A weapon whose Class differs from the pirate's gets its Coin switched off with
				// UIOff, and OnSelectCoin offers no equip button for it either.
				if (item.metadata.CharType == CardMeta.CardType.Weapon && item.metadata.Class != this.curPirateData.metadata.Class)
				{
					pirateItemEquipItemSlot_New.Coin.UIOff();
				}
				pirateItemEquipItemSlot_New.SetPanel(this);
				this.slotList.Add(pirateItemEquipItemSlot_New);
			}
			this.RefreshUI();
		}
		
		public override void RefreshUI()
		{
			this.curPirateInfo.Init(this.curPirateData);
		}
		
		/// <summary>
		/// Weapons of the pirate's class, armor, accessories and skill books are equipable, and
		/// they go to the compare panel when the pirate already has that part. Exp items are
		/// equipable with no comparison. Other weapons and any other type break out to the
		/// info-only call at the end.
		/// </summary>
		public void OnSelectCoin(PirateItemEquipItemSlot_New itemSlot)
		{
			CardMeta.CardType cardType = CardMeta.CardType.Unknown;
			if (this.curItemSlot != null)
			{
				cardType = this.curItemSlot.Data.metadata.CharType;
			}
			this.curItemSlot = itemSlot;
			switch (itemSlot.Data.metadata.CharType)
			{
			case CardMeta.CardType.Weapon:
				if (itemSlot.Data.metadata.Class == this.curPirateData.metadata.Class)
				{
					this.ShowSimplePanel(itemSlot, true, this.curPirateData.GetWeaphonMetadata() != null);
					return;
				}
				break;
			case CardMeta.CardType.Armor:
				this.ShowSimplePanel(itemSlot, true, this.curPirateData.GetArmorMetadata() != null);
				return;
			case CardMeta.CardType.Accessory:
				this.ShowSimplePanel(itemSlot, true, this.curPirateData.GetAccessoryMetadata() != null);
				return;
			case CardMeta.CardType.SkillBook:
				this.ShowSimplePanel(itemSlot, true, this.curPirateData.GetBookMetadata() != null);
				return;
			case CardMeta.CardType.Exp:
				this.ShowSimplePanel(itemSlot, true, false);
				return;
			}
			this.ShowSimplePanel(itemSlot, false, false);
		}
		
		public void OnClickConfirm()
		{
		}
		
		/// <summary>
		/// When the pirate already has that part, the compare panel of pirate and item is shown and
		/// equipable is not read. Otherwise a centered info panel appears, and the pirate equip
		/// button is added only when equipable is true.
		/// </summary>
		private void ShowSimplePanel(PirateItemEquipItemSlot_New itemSlot, bool equipable, bool samePartEquiped = false)
		{
			if (!samePartEquiped)
			{
				SimpleCardInfoPanel simpleCardInfoPanel = UIManager.Instance.Show<SimpleCardInfoPanel>();
				simpleCardInfoPanel.Init(itemSlot.Data, SimpleCardInfoPanel.CloseTypeEnum.All, SimpleCardInfoPanel.PosType.Center);
				if (!equipable)
				{
					return;
				}
				simpleCardInfoPanel.ActivatePirateItemEquipButton(this.curPirateData);
			}
			else
			{
				CardComparePanel cardComparePanel = UIManager.Instance.Show<CardComparePanel>();
				cardComparePanel.Init(this.curPirateData, itemSlot.Data);
			}
		}
		
		/// <summary>
		/// Static entry for the equip reply: it does nothing when this panel is not open, and
		/// otherwise runs the completion on the open instance.
		/// </summary>
		public static void OnReciveMsg()
		{
			PirateItemEquipPanel_New pirateItemEquipPanel_New;
			if (!UIManager.Instance.TryGetPanel<PirateItemEquipPanel_New>(out pirateItemEquipPanel_New))
			{
				return;
			}
			pirateItemEquipPanel_New.StartCoroutine(pirateItemEquipPanel_New.CompleteCoroutine());
		}
		
		/// <summary>
		/// All work happens before the single yield break, so it runs within the StartCoroutine
		/// call. It needs curItemSlot from OnSelectCoin and mainPanel from Awake; items and pirates
		/// are matched by schema UID.
		/// </summary>
		public IEnumerator CompleteCoroutine()
		{
			this.mainPanel.rightItemListTap.RemoveSlot(this.curItemSlot.Data.schemadata.UID);
			this.mainPanel.rightCharacterListTap.RefreshSlot(this.curPirateInfo.Data.schemadata.UID);
			// Removes at most one slot: the loop breaks right after List.Remove, so the shifted
			// indices are never read again.
			for (int i = 0; i < this.slotList.Count; i++)
			{
				PirateItemEquipItemSlot_New pirateItemEquipItemSlot_New = this.slotList[i];
				if (!(pirateItemEquipItemSlot_New == null) && pirateItemEquipItemSlot_New.Data.schemadata.UID == this.curItemSlot.Data.schemadata.UID)
				{
					this.slotList.Remove(pirateItemEquipItemSlot_New);
					UnityEngine.Object.Destroy(pirateItemEquipItemSlot_New.gameObject);
					break;
				}
			}
			// effectAnimators holds one animator per part: 0 for weapon, 1 for armor, 2 for
			// accessory. Other item types play no effect.
			switch (this.curItemSlot.Data.metadata.CharType)
			{
			case CardMeta.CardType.Weapon:
				this.effectAnimators[0].Play("EquipAnimComplete");
				break;
			case CardMeta.CardType.Armor:
				this.effectAnimators[1].Play("EquipAnimComplete");
				break;
			case CardMeta.CardType.Accessory:
				this.effectAnimators[2].Play("EquipAnimComplete");
				break;
			}
			this.curItemSlot = null;
			this.RefreshUI();
			UIManager.Instance.Hide<CardComparePanel>();
			UIManager.Instance.Hide<SimpleCardInfoPanel>();
			this.equiped = true;
			yield break;
		}
		
		public void OnClickClose()
		{
			this.Close();
		}
		
		private void Close()
		{
			PiratesManage.PiratesManagePanel pirateListTap = UIManager.Instance.Get<PiratesManage.PiratesManagePanel>();
			// Character info views are refreshed only after at least one equip; the left view's
			// Spine display is turned back on in either case.
			if (this.equiped)
			{
				pirateListTap.leftCurrentCharacterInfoTap.RefreshUI();
				pirateListTap.rightCharacterInfoTap.RefreshUI();
			}
			pirateListTap.leftCurrentCharacterInfoTap.SetSpineActive(true);
			UIManager.Instance.Hide<PirateItemEquipPanel_New>();
		}
		
		public static bool HaveMaterial(Card pirateData)
		{
			List<Item> materialList = PirateItemEquipPanel_New.GetMaterialList(pirateData);
			return PirateItemEquipPanel_New.HaveMaterial(pirateData, materialList);
		}
		public static bool HaveMaterial(Card pirateData, List<Item> materialList)
		{
			return true;
		}
		
		/// <summary>
		/// Collects each item in the user's item data whose type is Weapon, Armor or Accessory,
		/// skipping null entries and items with pieceMetadata set; skill books and Exp items are
		/// not included.
		/// </summary>
		public static List<Item> GetMaterialList(Card pirateData)
		{
			List<Item> list = new List<Item>();
			List<UIPair<int, SchemaDataMatch<Schema.Data.Character, Item>>> list2 = UserDataManager.Instance.ItemDatas.List;
			for (int i = 0; i < list2.Count; i++)
			{
				SchemaDataMatch<Schema.Data.Character, Item> value = list2[i].value;
				if (value != null)
				{
					Item data = value.Data;
					if (data != null && data.pieceMetadata == null)
					{
						if (data.metadata.CharType == CardMeta.CardType.Weapon || data.metadata.CharType == CardMeta.CardType.Armor || data.metadata.CharType == CardMeta.CardType.Accessory)
						{
                            list.Add(data);
						}
					}
				}
			}
			return list;
		}
	}
}
