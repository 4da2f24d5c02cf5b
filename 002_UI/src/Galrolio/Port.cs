/*
 * Applies the port module's server replies to the client's copy of the player's data in
 * UserDataManager.Instance. These cover combining and evolving pirates, awakening and its roll
 * back, item rank ups, equipping, experience items, favorites, cannon and trap upgrades, and
 * training slots. Most handlers first take the currency the reply carries, answer a refused price
 * through Refused or TrainingRefused, and return on any other failure. Only after that do they
 * change cards, ranks or slots, record the achievement and notify the open panel. The static
 * preAwakes map carries state from OnAwake to OnRollbackAwake.
 */
using System.Collections.Generic;
using Engine.Framework;
using Message.Module.Port;
using UI;

namespace Galrolio
{
    public class Port : Schema.Module.Port
    {
        protected override void OnCombine(Notifier notifier, Combine msg)
        {
            var user = UserDataManager.Instance;
            // Taken before the result check, so the held amounts match the server even when the
            // combine fails.
            user.SetCurrency(msg.Currency);
            if (msg.Result == Combine.ErrorCode.ErrorNotEnoughCurrency)
            {
                // After the refusal, control falls through to the Ok check below, which returns.
                Refused<PirateCombinePanel>(panel => panel.OnClickClose());
            }
            if (msg.Result != Combine.ErrorCode.Ok)
            {
                return;
            }

            // Each consumed material leaves the card list before the new pirate is added.
            foreach (int uid in msg.Materials)
            {
                user.RemoveCard(uid, false);
            }
            // The new card goes to the collection achievement, the compose achievement count and
            // the panel's success display.
            var card = user.AddCard(msg.Character) as Data.Card;
            Override.Achievements.Collection.Acquired(card);
            Override.Achievements.Compose.Instance.AddRecord(0);
            PirateCombinePanel.PiratesCombieSucceed(card);
        }

        //첫 재료가 결과, 나머지는 소모된다.
        protected override void OnCombineEx(Notifier notifier, CombineEx msg)
        {
            var user = UserDataManager.Instance;
            user.SetCurrency(msg.Currency);
            if (msg.Result == CombineEx.ErrorCode.ErrorNotEnoughCurrency)
            {
                Refused<PirateCombinePanel_New>(panel => panel.OnClickClose());
            }
            // Success here is judged by a returned pirate, not by Result.
            if (msg.Character == null)
            {
                return;
            }

            foreach (int uid in msg.Materials)
            {
                user.RemoveCard(uid, false);
            }
            // The returned pirate is added and counted, and the panel receives only its UID.
            Override.Achievements.Collection.Acquired(user.AddCard(msg.Character));
            Override.Achievements.Compose.Instance.AddRecord(0);
            PirateCombinePanel_New.OnReciveMsg(msg.Character.UID);
        }

        protected override void OnEvolutionEx(Notifier notifier, EvolutionEx msg)
        {
            // The older evolution panel is hidden, and the newer one is closed through Refused,
            // which also shows the popup.
            if (msg.Result == EvolutionEx.ErrorCode.NotEnoughCurrency)
            {
                UIManager.Instance.Hide<PirateEvolutionPanel>();
                Refused<PirateEvolutionPanel_New>(panel => panel.OnClickClose());
            }
            if (msg.Result != EvolutionEx.ErrorCode.Ok)
            {
                return;
            }

            var user = UserDataManager.Instance;
            foreach (int uid in msg.Materials)
            {
                user.RemoveCard(uid, false);
            }
            var pirate = user.GetCharacterData(msg.UID);
            if (pirate != null)
            {
                // The rank goes up by exactly one on the client, and Refresh then runs on the
                // changed schema data.
                pirate.SchemaData.Rank++;
                pirate.Refresh();
            }
            user.OnRefreshCharacterData();
            Override.Achievements.Evolution.Instance.AddRecord(0);

            PirateEvolutionPanel_New.OnReciveMsg();
            // Both panels are told of the success.
            PirateEvolutionPanel.PiratesEvoutionSucceed();
        }

        // The awakening each pirate had before its last one, which a roll back returns to.
        static readonly Dictionary<int, int> preAwakes = new Dictionary<int, int>();

        protected override void OnAwake(Notifier notifier, Awake msg)
        {
            var user = UserDataManager.Instance;
            user.SetCurrency(msg.Currency);
            if (msg.Result == Awake.ErrorCode.CanTNotEnough)
            {
                // A refused awakening hides the panel under the popup; AwakeEnd, below, hides it
                // without a popup.
                Refused<PirateAwakePanel_New>(panel => UIManager.Instance.Hide<PirateAwakePanel_New>());
            }
            if (msg.Result == Awake.ErrorCode.AwakeEnd)
            {
                UIManager.Instance.Hide<PirateAwakePanel_New>();
            }
            if (msg.Result != Awake.ErrorCode.Ok)
            {
                return;
            }
            var pirate = user.GetCharacterData(msg.UID);
            if (pirate != null)
            {
                // Stored before CurAwake is written, and only when the pirate is found; a second
                // awakening overwrites the entry, so a roll back returns only to the value before
                // the latest one.
                preAwakes[msg.UID] = msg.PreAwake;
                pirate.SchemaData.Awake = msg.CurAwake;
                pirate.Refresh();
            }
            PirateAwakePanel_New.OnReciveAwakeMsg();
        }

        protected override void OnRollbackAwake(Notifier notifier, RollbackAwake msg)
        {
            if (msg.Result != RollbackAwake.ErrorCode.Ok)
            {
                return;
            }
            var pirate = UserDataManager.Instance.GetCharacterData(msg.UID);
            if (pirate != null)
            {
                int preAwake;
                // With no stored entry, for instance when the process has restarted and the static
                // map starts empty, the awakening falls back to 0.
                pirate.SchemaData.Awake = preAwakes.TryGetValue(msg.UID, out preAwake) ? preAwake : 0;
                pirate.Refresh();
            }
            PirateAwakePanel_New.OnReciveRollbackMsg();
        }

        protected override void OnEquipEvolution(Notifier notifier, EquipEvolution msg)
        {
            if (msg.Result != EquipEvolution.ErrorCode.Ok)
            {
                ItemEvolutionPanel.Err();
                return;
            }

            // RankUp looks the material up in ItemDatas, so it runs before RemoveCard drops the
            // material.
            RankUp(msg.SourceUID, msg.MaterialUID);
            UserDataManager.Instance.RemoveCard(msg.MaterialUID);
            ItemEvolutionPanel.OnReciveMsg();
        }

        // The source is an item of the inventory, or a pirate whose worn item of the material's id
        // goes one rank up.
        static void RankUp(int sourceUid, int materialUid)
        {
            var user = UserDataManager.Instance;
            SchemaDataMatch<Schema.Data.Character, Data.Item> item;
            // A source found in the inventory goes up one rank, and nothing else changes.
            if (user.ItemDatas.TryGetValue(sourceUid, out item))
            {
                item.Data.SetRank(item.Data.GetRank() + 1);
                return;
            }

            var pirate = user.GetCharacterData(sourceUid);
            // If either the pirate or the material is missing, nothing changes.
            if (pirate == null || !user.ItemDatas.TryGetValue(materialUid, out item))
            {
                return;
            }
            Data.Card card = pirate.Data;
            // The weapon is tried first, so a pirate whose weapon and armor both match ranks up
            // only the weapon. Example: a worn weapon at rank 2 becomes 3, and WeaponRank is set
            // to 3 so the schema data agrees.
            if (card.Weaphon != null && card.Weaphon.schemadata.Id == item.SchemaData.Id)
            {
                card.Weaphon.SetRank(card.Weaphon.GetRank() + 1);
                pirate.SchemaData.WeaponRank = card.Weaphon.GetRank();
            }
            else if (card.Armor != null && card.Armor.schemadata.Id == item.SchemaData.Id)
            {
                card.Armor.SetRank(card.Armor.GetRank() + 1);
                pirate.SchemaData.ArmorRank = card.Armor.GetRank();
            }
            // the pirate's stats count the item's new rank
            card.Refresh();
        }

        protected override void OnEquipWeapon(Notifier notifier, EquipWeapon msg)
        {
            if (msg.Result == EquipWeapon.ErrorCode.Ok)
            {
                Equiped(msg.CharacterUID, msg.ItemUID);
            }
        }

        protected override void OnEquipArmor(Notifier notifier, EquipArmor msg)
        {
            if (msg.Result == EquipArmor.ErrorCode.Ok)
            {
                Equiped(msg.CharacterUID, msg.ItemUID);
            }
        }

        protected override void OnEquipAccessory(Notifier notifier, EquipAccessory msg)
        {
            if (msg.Result == EquipAccessory.ErrorCode.Ok)
            {
                Equiped(msg.CharacterUID, msg.ItemUID);
            }
        }

        static void Equiped(int characterUid, int itemUid)
        {
            // The achievement and the panel update happen only when EquipItem returns an item.
            if (UserDataManager.Instance.EquipItem(characterUid, itemUid) != null)
            {
                Override.Achievements.EquipItem.Instance.AddRecord(0);
                PirateItemEquipPanel_New.OnReciveMsg();
            }
        }

        // The item's experience goes to the pirate, and the crew panel goes back to the pirate's
        // info, which counts the gain up from the experience before.
        protected override void OnUseExpItem(Notifier notifier, UseExpItem msg)
        {
            var user = UserDataManager.Instance;
            var pirate = user.GetCharacterData(msg.CharacterUID);
            SchemaDataMatch<Schema.Data.Character, Data.Item> item;
            if (msg.Result != UseExpItem.ErrorCode.Ok || pirate == null || !user.ItemDatas.TryGetValue(msg.ItemUID, out item))
            {
                return;
            }

            // The level is read before the experience is added so CardLv.Raised can compare it
            // with the new level; the item was looked up above, before RemoveCard takes it away.
            int level = pirate.Data.Level;
            pirate.SchemaData.Exp += item.SchemaData.Exp;
            pirate.Refresh();
            Override.Achievements.CardLv.Raised(pirate.Data, level);
            Override.Achievements.DrunkenPirate.Instance.AddRecord(0);
            user.RemoveCard(msg.ItemUID);
            UI.PiratesManage.PiratesManagePanel crew;
            if (UIManager.Instance.TryGetPanel(out crew))
            {
                // Only an open crew panel is switched, with the pirate's card as the state's data.
                crew.ChangeState(typeof(UI.PiratesManage.PirateInfoState), pirate.Data);
            }
        }

        /// <summary>
        /// A price the server refused (the amounts it holds came with the reply): the panel that
        /// asked is set back, under the popup for too little that the panels show before asking
        /// (text: the System text naming what is short, gold unless told).
        /// </summary>
        public static void Refused<T>(System.Action<T> setBack, int text = 4) where T : UnityEngine.MonoBehaviour
        {
            T panel;
            // The set back runs only when a panel of type T is open; the popup shows either way.
            if (UIManager.Instance.TryGetPanel(out panel))
            {
                setBack(panel);
            }
            Refused(text);
        }

        public static void Refused(int text = 4)
        {
            // The text index is looked up in the System category and passed to SetText with 0 as
            // its first argument.
            UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, text);
        }

        protected override void OnToggleFavorite(Notifier notifier, ToggleFavorite msg)
        {
            var user = UserDataManager.Instance;
            var pirate = user.GetCharacterData(msg.CharacterUID);
            if (pirate == null)
            {
                return;
            }

            pirate.SchemaData.Favorite = msg.Favorite;
            // Removed first so that Dictionary.Add below never meets an existing key; an
            // unfavorite leaves the pirate out.
            user.FavoriteCharacterDatas.Remove(msg.CharacterUID);
            if (msg.Favorite)
            {
                user.FavoriteCharacterDatas.Add(msg.CharacterUID, pirate);
            }

            // The card and the callback are used only when the panel is open and has a callback
            // registered.
            if (UIManager.Instance.TryGetPanel<global::UI.PiratesManage.PiratesManagePanel>(out var panel) && panel.NetworkCalback != null)
            {
                panel.MessegeData = pirate.Data;
                panel.NetworkCalback();
            }
        }

        // The bought levels become the ship's, and the open upgrade panel drops them from its
        // pending ones.
        protected override void OnUpgradeCannon(Notifier notifier, UpgradeCannon msg)
        {
            if (msg.Result == UpgradeCannon.ErrorCode.NotEnoughCurrency)
            {
                // On refusal the panel resets and nothing on the ship changes.
                Refused<CannonUpgradePanel>(panel => panel.OnReset());
                return;
            }
            var ship = UserDataManager.Instance.CurrentShipMatchDatas;
            // The reply's levels are absolute and replace the ship's own; Refresh runs on the ship
            // before OnRefreshShipStatData.
            ship.SchemaData.AccuracyLevel = msg.Accuracy;
            ship.SchemaData.ImpactLevel = msg.Impact;
            ship.SchemaData.PowerLevel = msg.Power;
            ship.Refresh();
            UserDataManager.Instance.OnRefreshShipStatData();

            CannonUpgradePanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
            {
                panel.OnReset();
            }
        }

        protected override void OnUpgradeTrap(Notifier notifier, UpgradeTrap msg)
        {
            if (msg.Result == UpgradeTrap.ErrorCode.NotEnoughCurrency)
            {
                Refused<ObjUpgradePanel>(panel => panel.RefreshUI());
                return;
            }
            var user = UserDataManager.Instance;
            // The reply names only the trap, so the client raises its own stored level by one, for
            // example 4 to 5.
            user.SetTrapLv(msg.Id, user.GetTrapLv(msg.Id) + 1);
            Override.Achievements.MapObjectUp.Instance.AddRecord(0);

            if (UIManager.Instance.TryGetPanel<ObjUpgradePanel>(out var panel))
            {
                // An open upgrade panel runs OnUpgrade and then RefreshUI; the map tool panel is
                // refreshed after it.
                panel.OnUpgrade();
                panel.RefreshUI();
            }
            UIManager.Instance.RefreshUI<MapToolMapObjectPanel>();
        }
    
        protected override void OnAddTrainingSlot(Notifier notifier, AddTrainingSlot msg)
        {
            var user = UserDataManager.Instance;
            user.SetCurrency(msg.Currency);
            if (msg.Result == AddTrainingSlot.ErrorCode.NotEnoughCurrency)
            {
                // The price comes from the next slot's row: with three slots held,
                // TrainingSlotOpen row 4 gives the currency.
                TrainingRefused(TableDataManager.GetMetadata<Metadata.TrainingSlotOpen>(user.TraningSlotDatas.Count + 1).Currency);
                return;
            }
            if (msg.Result == AddTrainingSlot.ErrorCode.Ok)
            {
                SetTrainingSlot(msg.Slot);
            }
        }

        protected override void OnUpgradeTrainingSlot(Notifier notifier, UpgradeTrainingSlot msg)
        {
            var user = UserDataManager.Instance;
            user.SetCurrency(msg.Currency);
            SchemaDataMatch<Schema.Data.TrainingSlot, Data.TrainingSlot> slot;
            // A refusal for a slot the client does not hold skips the popup and falls to the Ok
            // check, which does nothing.
            if (msg.Result == UpgradeTrainingSlot.ErrorCode.NotEnoughCurrency && user.TraningSlotDatas.TryGetValue(msg.SlotUID, out slot))
            {
                // Metadata + 1 is the next training level's row, and its Currency names what is
                // short.
                TrainingRefused(TableDataManager.GetMetadata<Metadata.Training>(slot.SchemaData.Metadata + 1).Currency);
                return;
            }
            if (msg.Result == UpgradeTrainingSlot.ErrorCode.Ok)
            {
                SetTrainingSlot(msg.Slot);
            }
        }

        protected override void OnTrainingPirate(Notifier notifier, TrainingPirate msg)
        {
            if (msg.Result == TrainingPirate.ErrorCode.Ok)
            {
                SetTrainingSlot(msg.Slot);
            }
        }

        // The reply's pirate holds the experience the training gave; its slot is empty again. No
        // pirate: the training has time left.
        protected override void OnCompleteTrainingPirate(Notifier notifier, CompleteTrainingPirate msg)
        {
            var user = UserDataManager.Instance;
            SchemaDataMatch<Schema.Data.TrainingSlot, Data.TrainingSlot> slot;
            // A slot the client does not hold also ends the handler.
            if (msg.Character == null || !user.TraningSlotDatas.TryGetValue(msg.SlotUID, out slot))
            {
                return;
            }

            var pirate = user.GetCharacterData(msg.Character.UID);
            if (pirate != null)
            {
                int level = pirate.Data.Level;
                // Exp is set to the reply's total rather than added, unlike in OnUseExpItem; the
                // level read before it goes to CardLv.Raised.
                pirate.SchemaData.Exp = msg.Character.Exp;
                pirate.Refresh();
                Override.Achievements.CardLv.Raised(pirate.Data, level);
            }
            // The new slot keeps only SlotUID and Metadata, and its other fields stay at their
            // defaults; SetTrainingSlot drops the old pirate's index entry.
            SetTrainingSlot(new Schema.Data.TrainingSlot { SlotUID = msg.SlotUID, Metadata = slot.SchemaData.Metadata });
        }

        // A slot price the player cannot pay: the panel shows the amounts held, the popup the
        // currency that is short (gold, or gems for cash).
        static void TrainingRefused(Enums.Common.Currency currency)
        {
            UIManager.Instance.RefreshUI<PirateTrainingPanel>();
            // Cash picks System text 120; every other currency picks text 4.
            UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, currency == Enums.Common.Currency.Cash ? 120 : 4);
        }

        // A slot from the server takes the place of the client's; the pirate it held leaves it.
        static void SetTrainingSlot(Schema.Data.TrainingSlot slot)
        {
            var user = UserDataManager.Instance;
            SchemaDataMatch<Schema.Data.TrainingSlot, Data.TrainingSlot> old;
            if (user.TraningSlotDatas.TryGetValue(slot.SlotUID, out old))
            {
                // The old slot's pirate leaves the by-character index before AddTraningSlot stores
                // the new slot; a slot UID not held yet removes nothing.
                user.TraningSlotDatasByCharacterId.Remove(old.SchemaData.CharacterUID);
            }
            user.AddTraningSlot(slot);
        }
    }
}
