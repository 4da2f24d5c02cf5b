/*
 * Four modes of the crew-management panel. Each is a BaseState that sets up the shared panel in
 * OnStartState, undoes its own setup in OnExitState and reacts to slot taps, back and confirm. The
 * data given on ChangeState is what a state reads at start: a pirate card for item use, and a
 * training slot's uid for training.
 */
namespace UI.PiratesManage
{
    /// <summary>
    /// The crew list with its filters: a tapped pirate opens its info; back closes the panel.
    /// </summary>
    public class PirateListState : BaseState
    {
        public override void OnStartState(object data = null)
        {
            // Shows the filter tab on the left, the pirate list on the right, and the class
            // toggles centred.
            mainPanel.ChangeLeftPanel(mainPanel.leftCharacterListOptionTap);
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterListTap);
            mainPanel.ToggleActivate(mainPanel.PirateClassCullingToggles, PiratesManagePanel.UIPosType.Center);

            // ClearOptions also reapplies the filter, so the list shows every owned pirate that
            // passes the class toggles.
            mainPanel.leftCharacterListOptionTap.ClearOptions();

            mainPanel.EnablePirateNum();
        }

        public override void OnExitState()
        {
            mainPanel.PirateClassCullingToggles.SetActive(false);
            // Exit hides the class toggles and the count boards it turned on.
            mainPanel.DisableAllCountBord();
        }

        public override void PreState()
        {
            mainPanel.OnClickClose();
        }

        public override void OnSelectCoin(UIPiratesManagePirateSlot slot)
        {
            // The tapped slot's card becomes the info state's data.
            mainPanel.ChangeState(typeof(PirateInfoState), slot.Data);
        }
    }

    /// <summary>
    /// Using an item on the pirate of the info state: the player picks one item from the item
    /// list, and confirm sends its use. OriExp keeps the pirate's experience from before, so the
    /// info state can animate the gain of an experience item.
    /// </summary>
    public class PirateItemUseState : BaseState
    {
        public Data.Item curItemData;
        public int OriExp;

        private Data.Card pirateData;
        private UIPiratesManageItemSlot curItemSlot;

        public override void OnStartState(object data = null)
        {
            pirateData = data as Data.Card;
            // Experience is copied before any item is used, so the info state can compare old and
            // new values.
            OriExp = pirateData.schemadata.Exp;
            curItemData = null;
            curItemSlot = null;

            mainPanel.preStateButton.SetActive(true);
            mainPanel.ChangeLeftPanel(mainPanel.leftCurrentCharacterInfoTap);
            mainPanel.ChangeRightPanel(mainPanel.rightItemListTap);
            mainPanel.leftCurrentCharacterInfoTap.Init(pirateData);
            // Only items of the experience card type are listed.
            mainPanel.rightItemListTap.Refresh(item => item.metadata.CharType == Enums.CardMeta.CardType.Exp);
            mainPanel.ConfirmButton.SetActive(true);
        }

        public override void OnExitState()
        {
            mainPanel.preStateButton.SetActive(false);
            mainPanel.ConfirmButton.SetActive(false);
            if (curItemSlot != null)
            {
                curItemSlot.Deselect();
            }
        }

        public override void PreState()
        {
            mainPanel.ChangeState(typeof(PirateInfoState), pirateData);
        }

        /// <summary>
        /// The previous slot is always deselected first. Tapping the same slot again leaves nothing
        /// selected, while tapping another moves the selection to it.
        /// </summary>
        public override void OnSelectCoin(UIPiratesManageItemSlot slot)
        {
            if (curItemSlot != null)
            {
                curItemSlot.Deselect();
            }

            if (curItemSlot == slot)
            {
                curItemSlot = null;
                curItemData = null;
                return;
            }

            curItemSlot = slot;
            curItemData = slot.Data;
            slot.Select();
        }

        /// <summary>
        /// Nothing is sent without a chosen item. The request carries the pirate's and the item's
        /// uids, and the state itself does not change here.
        /// </summary>
        public override void OnConfirm()
        {
            if (curItemData == null)
            {
                return;
            }

            Galrolio.Network.Write(new Message.Module.Port.UseExpItem { CharacterUID = pirateData.schemadata.UID, ItemUID = curItemData.schemadata.UID }, true);
        }
    }

    /// <summary>
    /// Picks the captain of the selected preset among its boarded pirates. Another pirate is
    /// refused; a boarded one becomes captain and the panel closes.
    /// </summary>
    public class ColoPresetChangeState : BaseState
    {
        public override void OnStartState(object data = null)
        {
            mainPanel.preStateButton.SetActive(true);
            mainPanel.ChangeLeftPanel(mainPanel.leftCharacterListOptionTap);
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterListTap);
            mainPanel.leftCharacterListOptionTap.ClearOptions();

            // The current captain's slot, if present in the list, is marked purple and added to
            // the selection.
            Data.Card captain = UserDataManager.Instance.GetCaptrainData();
            if (captain != null)
            {
                UIPiratesManagePirateSlot slot = mainPanel.rightCharacterListTap.GetSlot(captain.schemadata.UID);
                if (slot != null)
                {
                    slot.Select(UIPiratesManagePirateSlot.SelecterType.Purple);
                    mainPanel.rightCharacterListTap.AddSelectedCharacter(slot);
                }
            }
        }

        public override void OnExitState()
        {
            mainPanel.preStateButton.SetActive(false);
            mainPanel.rightCharacterListTap.Clear();
        }

        public override void PreState()
        {
            mainPanel.OnClickClose();
        }

        public override void OnSelectCoin(UIPiratesManagePirateSlot slot)
        {
            Schema.Data.Preset preset = UserDataManager.Instance.GetCurPreset();
            int uid = slot.Data.schemadata.UID;
            // Only a pirate in BoardingCharacterDatas can become captain. The same popup shows
            // when there is no current preset.
            if (preset == null || !UserDataManager.Instance.BoardingCharacterDatas.ContainsKey(uid))
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 446);
                return;
            }

            // The preset object is changed in place and no request is written here. The colosseum
            // panel, if open, redraws from it.
            preset.CaptainUID = uid;

            ColosseumInfoPanel colosseumInfoPanel;
            if (UIManager.Instance.TryGetPanel(out colosseumInfoPanel))
            {
                colosseumInfoPanel.RefreshPresetUI();
            }
            mainPanel.OnClickClose();
        }
    }

    /// <summary>
    /// Picks the pirate for a training slot (the state's data is the slot's uid) among those not
    /// in training: the tapped pirate goes to the slot and the panel closes.
    /// </summary>
    public class PirateTrainingState : BaseState
    {
        private int slotUid;

        public override void OnStartState(object data = null)
        {
            // The data must be a boxed int; null or any other type throws here.
            slotUid = (int)data;
            mainPanel.ChangeLeftPanel(mainPanel.leftCharacterListOptionTap);
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterListTap);
            mainPanel.ToggleActivate(mainPanel.PirateClassCullingToggles, PiratesManagePanel.UIPosType.Center);

            mainPanel.leftCharacterListOptionTap.ClearOptions();
            // After ClearOptions, every pirate already in a training slot is added to
            // CullingDatas, and Init then applies the filter. A pirate training in another slot
            // therefore does not appear.
            foreach (var pair in UserDataManager.Instance.TraningSlotDatasByCharacterId.List)
            {
                var pirate = UserDataManager.Instance.GetCharacterData(pair.key);
                if (pirate != null)
                {
                    mainPanel.leftCharacterListOptionTap.CullingDatas.Add(pirate.Data);
                }
            }
            mainPanel.leftCharacterListOptionTap.Init();
        }

        public override void OnExitState()
        {
            mainPanel.PirateClassCullingToggles.SetActive(false);
        }

        public override void PreState()
        {
            mainPanel.OnClickClose();
        }

        public override void OnSelectCoin(UIPiratesManagePirateSlot slot)
        {
            // The panel closes at once, without waiting for the server's reply.
            Galrolio.Network.Write(new Message.Module.Port.TrainingPirate { SlotUID = slotUid, CharacterUID = slot.Data.schemadata.UID }, true);
            mainPanel.OnClickClose();
        }
    }
}
