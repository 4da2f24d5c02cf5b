/*
 * Runs the pirate-management screen in five modes (awakening, combining, evolving, marking
 * favourites and viewing one pirate), each a BaseState subclass driving the shared mainPanel.
 * OnStartState configures the panel's widgets and list filters, and OnExitState resets them so the
 * next state starts clean. OnSelectCoin reacts to a tapped pirate slot, OnConfirm opens the
 * follow-up sub-panel, and PreState handles the back button using the state type recorded on
 * entry. Evolution works in two phases, choosing the pirate and then its materials, keyed on
 * whether MainData is null. Favourite toggles and the exp-item animation run across calls, through
 * NetworkCalback and per-frame Update respectively.
 */
using System;
using UnityEngine;
using Data;
using Schema;
using PirateAwakePanel = UI.PirateAwakePanel_New;

namespace UI.PiratesManage
{
    /// <summary>
    /// 해적 각성 상태
    /// </summary>
    public class PirateAwakeState : BaseState
    {
        /// <summary>
        /// Type of mainPanel.CurState seen on entry; PreState compares it with PirateInfoState and
        /// PirateListState to pick the back target. It stays null until the first OnStartState.
        /// </summary>
        private Type lastType = null;
        /// <summary>
        /// Slot whose pirate was last handed to the awake sub-panel by OnSelectCoin.
        /// </summary>
        private UIPiratesManagePirateSlot awakeSlot;

        public PirateAwakeState() : base()
        {
        }

        /// <summary>
        /// Undoes what OnStartState set up: hides the back button and class toggles, clears count
        /// boards and texts, and drops the minimum-rank bound to -1.
        /// </summary>
        public override void OnExitState()
        {
            mainPanel.preStateButton.SetActive(false);
            mainPanel.PirateClassCullingToggles.SetActive(false);
            mainPanel.DisableAllCountBord();
            mainPanel.TileText.text = string.Empty;
            mainPanel.GuideText.text = string.Empty;

            mainPanel.leftCharacterListOptionTap.OptionalMinRank = -1;    // 하한 해제

            // OnSelectCoin hides the character while the awake sub-panel is open, and only
            // SubPanelCallBack shows it again, so leaving the state must restore it too.
            mainPanel.leftCurrentCharacterInfoTap.SpineCharacterForUI.gameObject.SetActive(true);   // 해적 표시
        }

        public override void OnStartState(object data = null)
        {
            // Recorded before anything else changes so PreState can return to whichever state was
            // current on entry.
            lastType = mainPanel.CurState.GetType();
            mainPanel.preStateButton.SetActive(true);

            // Only the right panel is swapped here; the left panel keeps whatever the previous
            // state showed.
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterListTap);

            mainPanel.ToggleActivate(mainPanel.PirateClassCullingToggles, PiratesManagePanel.UIPosType.Center);

            mainPanel.leftCharacterListOptionTap.OptionalMinRank = 3; // 3등급 이상만 노출
            // Init comes after the bound is set so the option tab rebuilds its list with the new
            // minimum rank.
            mainPanel.leftCharacterListOptionTap.Init();

            mainPanel.SetTitle(28, PiratesManagePanel.UIPosType.Left);
            mainPanel.GuideText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 440)).GetText();
            // Turns on the pirate-count display; OnExitState clears it again through
            // DisableAllCountBord.
            mainPanel.EnablePirateNum();
        }

        /// <summary>
        /// Returns true only when both MagicBeer and GameMoney reach the Config.Awake costs.
        /// Otherwise it opens a NeedMaterial popup as a side effect and returns false. For example,
        /// 5 beer against a cost of 10 fails, and the popup's first row shows 5 of 10.
        /// </summary>
        public static bool HaveMaterial()
        {
            if (UserDataManager.Instance.MagicBeer >= Config.Awake.Beer && UserDataManager.Instance.GameMoney >= Config.Awake.Gold)
            {
                return true;
            }
            else
            {
                // The 'as' cast gives null when the created popup is not a NeedMaterial. In that
                // case it returns false without filling any prices.
                global::UI.Popup.NeedMaterial popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.NeedMaterial) as global::UI.Popup.NeedMaterial;
                if (popup == null)
                {
                    return false;
                }
                // Row 0 is beer and row 1 is gold; each row gets the currency, the owned amount
                // and the required amount.
                popup.SetPrice(0, Enums.Common.Currency.MagicBeer, UserDataManager.Instance.MagicBeer, Config.Awake.Beer);
                popup.SetPrice(1, Enums.Common.Currency.Gold, UserDataManager.Instance.GameMoney, Config.Awake.Gold);
            }
            return false;
        }

        /// <summary>
        /// When lastType is neither PirateInfoState nor PirateListState, nothing happens and the
        /// state stays active.
        /// </summary>
        public override void PreState()
        {
            if (lastType == typeof(PirateInfoState))
            {
                mainPanel.ChangeState(typeof(PirateInfoState));
                return;
            }
            else if (lastType == typeof(PirateListState))
            {
                mainPanel.ChangeState(typeof(PirateListState));
            }
        }

        /// <summary>
        /// Opens the awake sub-panel for the tapped pirate and hands it SubPanelCallBack. It hides
        /// the character display until that callback fires.
        /// </summary>
        public override void OnSelectCoin(UIPiratesManagePirateSlot slot)
        {
            this.awakeSlot = slot;
            PirateAwakePanel awakepanel = UIManager.Instance.Show<PirateAwakePanel>();
            awakepanel.Init(slot.Data, new PirateAwakePanel.Calback(this.SubPanelCallBack));
            this.mainPanel.leftCurrentCharacterInfoTap.SpineCharacterForUI.gameObject.SetActive(false);
        }

        /// <summary>
        /// Called by the awake sub-panel to show the character display that OnSelectCoin hid.
        /// </summary>
        private void SubPanelCallBack()
        {
            this.mainPanel.leftCurrentCharacterInfoTap.SpineCharacterForUI.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 해적 합성 상태
    /// </summary>
    public class PirateCombineState : BaseState
    {
        /// <summary>
        /// Entry state type used by PreState, as in the awake state.
        /// </summary>
        private Type lastType = null;
        /// <summary>
        /// Recipe taken from OnStartState's data: Rank sets the rank filter, and Material is the
        /// exact number of pirates the confirm step needs.
        /// </summary>
        public Metadata.Combine CombineMeta = null;
        /// <summary>
        /// Kept in step with the right tab's selection list by OnSelectCoin; emptied at each
        /// OnStartState.
        /// </summary>
        public System.Collections.Generic.List<UIPiratesManagePirateSlot> MaterialSlots = new System.Collections.Generic.List<UIPiratesManagePirateSlot>();

        public PirateCombineState() : base()
        {
        }

        /// <summary>
        /// Sets both culling options back to None and the rank filter to -1, then calls Init so the
        /// list is rebuilt unfiltered before texts, selections and the confirm button are cleared.
        /// </summary>
        public override void OnExitState()
        {
            mainPanel.preStateButton.SetActive(false);
            mainPanel.PirateClassCullingToggles.SetActive(false);

            mainPanel.leftCharacterListOptionTap.OptionalCulling1 = LeftCharacterListOptionTap.OptionalCullingType.None;
            mainPanel.leftCharacterListOptionTap.OptionalCulling2 = LeftCharacterListOptionTap.OptionalCullingType.None;
            mainPanel.leftCharacterListOptionTap.OptionalCullingRank = -1;
            mainPanel.leftCharacterListOptionTap.Init();

            mainPanel.DisableAllCountBord();
            mainPanel.TileText.text = string.Empty;
            mainPanel.GuideText.text = string.Empty;

            mainPanel.rightCharacterListTap.Clear();

            mainPanel.ConfirmButton.SetActive(false);
        }

        public override void OnStartState(object data = null)
        {
            lastType = mainPanel.CurState.GetType();
            mainPanel.preStateButton.SetActive(true);

            // Both panels are set explicitly, unlike the awake state, so the option list is shown
            // on the left.
            mainPanel.ChangeLeftPanel(mainPanel.leftCharacterListOptionTap);
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterListTap);

            mainPanel.ToggleActivate(mainPanel.PirateClassCullingToggles, PiratesManagePanel.UIPosType.Left);

            // Cleared before the new recipe is read so selections from an earlier combine don't
            // carry over.
            MaterialSlots.Clear();
            // 'as' yields null for any other data type. The rank and Material reads just below
            // dereference it, so callers must pass a Metadata.Combine.
            CombineMeta = data as Metadata.Combine;

            // The Boarding and Favorite culling options and the recipe rank are all assigned
            // before Init, which rebuilds the list once with every filter in place.
            mainPanel.leftCharacterListOptionTap.OptionalCulling1 = LeftCharacterListOptionTap.OptionalCullingType.Boarding;
            mainPanel.leftCharacterListOptionTap.OptionalCulling2 = LeftCharacterListOptionTap.OptionalCullingType.Favorite;
            mainPanel.leftCharacterListOptionTap.OptionalCullingRank = CombineMeta.Rank;
            mainPanel.leftCharacterListOptionTap.Init();

            mainPanel.SetTitle(208, PiratesManagePanel.UIPosType.Left);
            mainPanel.GuideText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 439)).GetText();
            // Shows a selection counter sized to the recipe's material count.
            mainPanel.EnableSelectionNum(CombineMeta.Material);

            mainPanel.ConfirmButton.SetActive(true);
        }

        /// <summary>
        /// Same back-navigation rule as the awake state.
        /// </summary>
        public override void PreState()
        {
            if (lastType == typeof(PirateInfoState))
            {
                mainPanel.ChangeState(typeof(PirateInfoState));
                return;
            }
            else if (lastType == typeof(PirateListState))
            {
                mainPanel.ChangeState(typeof(PirateListState));
            }
        }

        /// <summary>
        /// Toggles a slot. Deselecting removes it from the right tab, clears its marker and drops
        /// it from MaterialSlots. Selecting is refused once the recipe count is reached. With
        /// Material 3 and three selected, a fourth tap is ignored until one is tapped off.
        /// </summary>
        public override void OnSelectCoin(UIPiratesManagePirateSlot slot)
        {
            if (mainPanel == null)
            {
                return;
            }

            if (slot.isSelected)
            {
                mainPanel.rightCharacterListTap.RemoveSelectedCharacter(slot);
                slot.Deselect();
                MaterialSlots.Remove(slot);
            }
            else
            {
                // The cap is checked against the right tab's list; MaterialSlots is updated
                // alongside it so the two hold the same slots.
                if (mainPanel.rightCharacterListTap.SelectSlotList.Count >= CombineMeta.Material)
                {
                    return;
                }
                MaterialSlots.Add(slot);
                mainPanel.rightCharacterListTap.AddSelectedCharacter(slot);
                slot.Select(UIPiratesManagePirateSlot.SelecterType.Red);
            }
        }

        /// <summary>
        /// Nothing happens without a recipe or with fewer selections than Material. Otherwise it
        /// opens the combine panel, adds each selected pirate in selection order, and refreshes the
        /// panel once after all are added.
        /// </summary>
        public override void OnConfirm()
        {
            if (CombineMeta == null)
            {
                return;
            }

            if (mainPanel.rightCharacterListTap.SelectSlotList.Count >= CombineMeta.Material)
            {
                PirateCombinePanel panel = UIManager.Instance.Show<PirateCombinePanel>();
                foreach (var slot in mainPanel.rightCharacterListTap.SelectSlotList)
                {
                    panel.AddMaterialPirate(slot.Data);
                }
                panel.RefreshUI();
            }
        }
    }

    /// <summary>
    /// 해적 진화 상태
    /// </summary>
    public class PirateEvolutionState : BaseState
    {
        /// <summary>
        /// Evolution row for the chosen pirate's grade. It is set by SelectMaterialPirate and is
        /// null during the pirate-choosing phase; PreState and OnConfirm test it.
        /// </summary>
        public Metadata.Evolution EvolutionMeta = null;
        /// <summary>
        /// The pirate being evolved. Null means the first phase, where the user picks that pirate;
        /// non-null means materials are being picked.
        /// </summary>
        private Data.Card MainData = null;
        private Type lastType = null;
        public System.Collections.Generic.List<UIPiratesManagePirateSlot> MaterialSlots = new System.Collections.Generic.List<UIPiratesManagePirateSlot>();

        public PirateEvolutionState() : base()
        {
        }

        /// <summary>
        /// Clears both phase fields so a freshly initialised panel starts in the pirate-choosing
        /// phase.
        /// </summary>
        public override void Init(PiratesManagePanel mainPanel)
        {
            base.Init(mainPanel);

            EvolutionMeta = null;
            MainData = null;
        }

        /// <summary>
        /// Resets every filter either phase may have set, including CullingDatas, which the
        /// material phase fills with MainData. It then rebuilds the list and clears the shared
        /// panel widgets.
        /// </summary>
        public override void OnExitState()
        {
            mainPanel.PirateClassCullingToggles.SetActive(false);

            mainPanel.leftCharacterListOptionTap.OptionalCullingRank = -1;
            mainPanel.leftCharacterListOptionTap.OptionalMaxRank = -1;
            mainPanel.leftCharacterListOptionTap.OptionalCulling1 = LeftCharacterListOptionTap.OptionalCullingType.None;
            mainPanel.leftCharacterListOptionTap.OptionalCulling2 = LeftCharacterListOptionTap.OptionalCullingType.None;
            mainPanel.leftCharacterListOptionTap.CullingDatas.Clear();
            mainPanel.leftCharacterListOptionTap.Init();

            mainPanel.preStateButton.SetActive(false);
            mainPanel.DisableAllCountBord();
            mainPanel.ConfirmButton.SetActive(false);
            mainPanel.TileText.text = string.Empty;
            mainPanel.GuideText.text = string.Empty;
            mainPanel.rightCharacterListTap.Clear();

            mainPanel.leftCurrentCharacterInfoTap.SpineCharacterForUI.gameObject.SetActive(true); // 해적 표시
        }

        /// <summary>
        /// If a Data.Card is passed in, that pirate becomes MainData and the state jumps straight
        /// to material selection. Otherwise it starts by asking for the pirate to evolve.
        /// </summary>
        public override void OnStartState(object data = null)
        {
            mainPanel.preStateButton.SetActive(true);
            lastType = mainPanel.CurState.GetType();

            mainPanel.SetTitle(27, PiratesManagePanel.UIPosType.Left);

            MainData = data as Data.Card;

            if (MainData == null)
            {
                SelectEvolutionPirate();
                ScrollOpenWithSelectEvolutionPirate();
            }
            else
            {
                SelectMaterialPirate();
                ScrollOpenWithSelectMaterialPirate();
            }
        }

        /// <summary>
        /// Entered from the info state, back returns there. Otherwise back leaves to the list only
        /// from the first phase. From the material phase, SelectEvolutionPirate nulls MainData, so
        /// a later OnScrollClosed applies the first-phase filters.
        /// </summary>
        public override void PreState()
        {
            if (lastType == typeof(PirateInfoState))
            {
                mainPanel.ChangeState(typeof(PirateInfoState));
            }
            else
            {
                if (EvolutionMeta == null)
                {
                    mainPanel.ChangeState(typeof(PirateListState));
                }
                else
                {
                    SelectEvolutionPirate();
                    mainPanel.PlayClose();
                }
            }
        }

        /// <summary>
        /// Builds the candidate materials from the panel's acquired slots and checks them together
        /// with gold.
        /// </summary>
        public static bool HaveMaterial(Data.Card pirateData)
        {
            var materialList = GetMaterialList(pirateData);

            return HaveMaterial(pirateData, materialList);
        }

        /// <summary>
        /// Looks up the Evolution row by the pirate's grade. It is true when candidates reach
        /// Material and gold reaches Gold. Otherwise it shows a NeedMaterial popup and returns
        /// false. With Material 2 and one candidate, row 0 reads 1 of 2.
        /// </summary>
        public static bool HaveMaterial(Data.Card pirateData, System.Collections.Generic.List<Data.Card> materialList)
        {
            Metadata.Evolution metaEvolution = TableDataManager.GetMetadata<Metadata.Evolution>(pirateData.Rank.Grade);

            if (materialList.Count >= metaEvolution.Material && UserDataManager.Instance.GameMoney >= metaEvolution.Gold)
            {
                return true;
            }
            else
            {
                global::UI.Popup.NeedMaterial panel = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.NeedMaterial) as global::UI.Popup.NeedMaterial;
                if (panel == null)
                {
                    return false;
                }
                // If this text row is missing, it returns false after the popup was already
                // created but before any rows are filled.
                Metadata.Text metaText = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 634));
                if (metaText == null)
                {
                    return false;
                }

                panel.SetText(0, Enums.TextCategory.System, 639);
                // Row 0 labels the material count with the text row filled in with the evolution
                // rank; row 1 is gold.
                panel.SetPrice(0, metaText.GetSubstituteText(metaEvolution.Rank), materialList.Count, metaEvolution.Material);
                panel.SetPrice(1, Enums.Common.Currency.Gold, UserDataManager.Instance.GameMoney, metaEvolution.Gold);
            }
            return false;
        }

        /// <summary>
        /// Candidates are acquired pirates other than this one that are not boarded or preset,
        /// share its grade, and are not favourites. For a grade-4 pirate, slots holding itself, a
        /// boarded grade-4, a grade-3, a favourite grade-4 and a free grade-4 yield one candidate.
        /// It returns null if the panel or its slot list is absent.
        /// </summary>
        public static System.Collections.Generic.List<Data.Card> GetMaterialList(Data.Card pirateData)
        {
            global::UI.PiratesManage.PiratesManagePanel piratesPanel = null;
            System.Collections.Generic.List<Data.Card> materialList = new System.Collections.Generic.List<Data.Card>();

            piratesPanel = UIManager.Instance.Get<global::UI.PiratesManage.PiratesManagePanel>();
            if (piratesPanel == null)
            {
                return null;
            }

            System.Collections.Generic.List<UIPiratesManagePirateSlot> slotList = piratesPanel.rightCharacterListTap.AcquireSlots;
            if (slotList == null)
            {
                return null;
            }

            for (int i = 0; i < slotList.Count; i++)
            {
                // Compares references, so only the very same card object is skipped.
                if (slotList[i].Data == pirateData)
                {
                    continue;
                }
                if (slotList[i].isBoardedOrPreseted == true)
                {
                    continue;
                }
                if (slotList[i].Data.Rank.Grade != pirateData.Rank.Grade)
                {
                    continue;
                }
                if (slotList[i].Data.schemadata.Favorite == true)
                {
                    continue;
                }
                materialList.Add(slotList[i].Data);
            }

            return materialList;
        }

        /// <summary>
        /// In the first phase, a tap picks the pirate to evolve, but only if HaveMaterial passes; a
        /// failure may show a popup. In the second phase, taps toggle material selections up to
        /// EvolutionMeta.Material, marked purple.
        /// </summary>
        public override void OnSelectCoin(UIPiratesManagePirateSlot slot)
        {
            if (MainData == null)
            {
                if (HaveMaterial(slot.Data) == false)
                {
                    return;
                }
                // MainData must be set before SelectMaterialPirate, which reads its grade to fetch
                // the Evolution row.
                MainData = slot.Data;
                SelectMaterialPirate();

                // The list filters for the material phase are applied by OnScrollClosed rather
                // than here.
                mainPanel.PlayClose();
            }
            else
            {
                // 진화 해적 등급에 맞는해적만 선택 가능 
                if (slot.isSelected)
                {
                    mainPanel.rightCharacterListTap.RemoveSelectedCharacter(slot);
                    slot.Deselect();
                }
                else
                {
                    // Caps selections at the row's material count; tapping a selected slot frees a
                    // place.
                    if (mainPanel.rightCharacterListTap.SelectSlotList.Count >= EvolutionMeta.Material)
                    {
                        return;
                    }
                    mainPanel.rightCharacterListTap.AddSelectedCharacter(slot);
                    slot.Select(UIPiratesManagePirateSlot.SelecterType.Purple);
                }
            }
        }

        /// <summary>
        /// Requires both phases to be complete and enough materials selected. The evolution panel
        /// gets the main pirate first, then each material, then a refresh, and finally the callback
        /// that restores the hidden character display.
        /// </summary>
        public override void OnConfirm()
        {
            if (MainData == null)
            {
                return;
            }
            if (EvolutionMeta == null)
            {
                return;
            }

            if (mainPanel.rightCharacterListTap.SelectSlotList.Count >= EvolutionMeta.Material)
            {
                PirateEvolutionPanel panel = UIManager.Instance.Show<PirateEvolutionPanel>();
                panel.SetEvolutionPirate(MainData);

                foreach (var slot in mainPanel.rightCharacterListTap.SelectSlotList)
                {
                    panel.AddMaterialPirate(slot.Data);
                }

                panel.RefreshUI();
                panel.SetCallback(new PirateEvolutionPanel.Calback(this.SubPanelCallBack));
                this.mainPanel.leftCurrentCharacterInfoTap.SpineCharacterForUI.gameObject.SetActive(false);
            }
        }

        private void SubPanelCallBack()
        {
            this.mainPanel.leftCurrentCharacterInfoTap.SpineCharacterForUI.gameObject.SetActive(true);
        }

        /// <summary>
        /// Reapplies the list filters for the phase MainData indicates.
        /// </summary>
        public override void OnScrollClosed()
        {
            if (MainData == null)
            {
                ScrollOpenWithSelectEvolutionPirate();
            }
            else
            {
                ScrollOpenWithSelectMaterialPirate();
            }
        }

        /// <summary>
        /// Returns to the first phase by nulling the row and pirate and clearing the counter,
        /// confirm button and right-tab selections. The list filters themselves are set by
        /// ScrollOpenWithSelectEvolutionPirate.
        /// </summary>
        private void SelectEvolutionPirate() // 진화시키고 싶은 해적 선택
        {
            mainPanel.GuideText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 438)).GetText();
            EvolutionMeta = null;
            MainData = null;

            mainPanel.DisableAllCountBord();
            mainPanel.ConfirmButton.SetActive(false);
            mainPanel.rightCharacterListTap.Clear();
            mainPanel.ToggleActivate(mainPanel.PirateClassCullingToggles, PiratesManagePanel.UIPosType.Center);
        }

        /// <summary>
        /// Shows the option list and right tab with filters for choosing the pirate to evolve.
        /// </summary>
        private void ScrollOpenWithSelectEvolutionPirate()
        {
            mainPanel.ChangeLeftPanel(mainPanel.leftCharacterListOptionTap);
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterListTap);

            mainPanel.leftCharacterListOptionTap.OptionalCullingRank = -1;   // exception
            // The maximum rank equals the number of Evolution rows; with 5 rows the bound is 5.
            mainPanel.leftCharacterListOptionTap.OptionalMaxRank = TableDataManager.GetMetadatas<Metadata.Evolution>().Count;
            mainPanel.leftCharacterListOptionTap.OptionalCulling1 = LeftCharacterListOptionTap.OptionalCullingType.None;
            mainPanel.leftCharacterListOptionTap.OptionalCulling2 = LeftCharacterListOptionTap.OptionalCullingType.None;
            // Cleared so a main pirate excluded during the material phase reappears in the list.
            mainPanel.leftCharacterListOptionTap.CullingDatas.Clear();
            mainPanel.leftCharacterListOptionTap.Init();
        }

        /// <summary>
        /// Requires MainData. It fetches the Evolution row for its grade, shows the pirate on the
        /// left and sizes the selection counter to the row's Material.
        /// </summary>
        private void SelectMaterialPirate() // 재료로 사용할 해적 선택
        {
            mainPanel.GuideText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 439)).GetText();
            EvolutionMeta = TableDataManager.GetMetadata<Metadata.Evolution>(MainData.Rank.Grade);

            mainPanel.ChangeLeftPanel(mainPanel.leftCurrentCharacterInfoTap);
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterListTap);

            mainPanel.leftCurrentCharacterInfoTap.Init(MainData);
            mainPanel.EnableSelectionNum(EvolutionMeta.Material);

            mainPanel.ConfirmButton.SetActive(true);
            mainPanel.ToggleActivate(mainPanel.PirateClassCullingToggles, PiratesManagePanel.UIPosType.Left);
        }

        /// <summary>
        /// Limits the list to the main pirate's grade, sets the Boarding and Favorite culling
        /// options, and adds MainData to CullingDatas. OnExitState and
        /// ScrollOpenWithSelectEvolutionPirate clear that list again.
        /// </summary>
        private void ScrollOpenWithSelectMaterialPirate()
        {
            mainPanel.leftCharacterListOptionTap.OptionalCullingRank = MainData.Rank.Grade;
            mainPanel.leftCharacterListOptionTap.OptionalMaxRank = -1; //exception
            mainPanel.leftCharacterListOptionTap.OptionalCulling1 = LeftCharacterListOptionTap.OptionalCullingType.Boarding;
            mainPanel.leftCharacterListOptionTap.OptionalCulling2 = LeftCharacterListOptionTap.OptionalCullingType.Favorite;
            mainPanel.leftCharacterListOptionTap.CullingDatas.Add(MainData);
            mainPanel.leftCharacterListOptionTap.Init();
        }

        /// <summary>
        /// Opens a single-button common popup showing a system text.
        /// </summary>
        public static void LimitPopup()
        {
            global::UI.Popup.DefualtPopupStyle panel = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk);
            panel.SetText(0, Enums.TextCategory.System, 121);
        }
    }

    /// <summary>
    /// 해적 관심표시 상태
    /// </summary>
    public class PirateFavoriteState : BaseState
    {
        /// <summary>
        /// Entry state type used by PreState.
        /// </summary>
        private Type lastType = null;
        /// <summary>
        /// Slots whose favourite toggle has been sent; RecieveMessege removes a slot when its reply
        /// is handled, and OnExitState empties the list.
        /// </summary>
        private System.Collections.Generic.List<UIPiratesManagePirateSlot> refreshSlots = new System.Collections.Generic.List<UIPiratesManagePirateSlot>();

        public PirateFavoriteState() : base()
        {
        }

        public override void OnExitState()
        {
            mainPanel.preStateButton.SetActive(false);
            mainPanel.PirateClassCullingToggles.SetActive(false);

            mainPanel.TileText.text = string.Empty;
            mainPanel.GuideText.text = string.Empty;
            mainPanel.rightCharacterListTap.Clear();

            refreshSlots.Clear();
        }

        /// <summary>
        /// Marks every current favourite that already has a slot in the right tab, looked up by
        /// character UID; favourites without a slot are skipped.
        /// </summary>
        public override void OnStartState(object data)
        {
            lastType = mainPanel.CurState.GetType();
            mainPanel.preStateButton.SetActive(true);

            mainPanel.ChangeLeftPanel(mainPanel.leftCharacterListOptionTap);
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterListTap);

            foreach (var character in UserDataManager.Instance.FavoriteCharacterDatas)
            {
                global::UI.PiratesManage.UIPiratesManagePirateSlot slot = mainPanel.rightCharacterListTap.GetSlot(character.Value.Data.schemadata.UID);
                if (slot == null)
                {
                    continue;
                }
                slot.Select(UIPiratesManagePirateSlot.SelecterType.Purple);
                mainPanel.rightCharacterListTap.AddSelectedCharacter(slot);
            }

            mainPanel.ToggleActivate(mainPanel.PirateClassCullingToggles, PiratesManagePanel.UIPosType.Center);
            mainPanel.SetTitle(18, PiratesManagePanel.UIPosType.Left);
            mainPanel.GuideText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 135)).GetText();
        }

        public override void PreState()
        {
            if (lastType == typeof(PirateInfoState))
            {
                mainPanel.ChangeState(typeof(PirateInfoState));
                return;
            }
            else if (lastType == typeof(PirateListState))
            {
                mainPanel.ChangeState(typeof(PirateListState));
            }
        }

        /// <summary>
        /// Flips the slot's marker right away and sends ToggleFavorite with the opposite of the
        /// stored Favorite flag. The stored flag is not changed here; RecieveMessege reconciles the
        /// marker when the reply arrives.
        /// </summary>
        public override void OnSelectCoin(UIPiratesManagePirateSlot slot)
        {
            if (mainPanel == null)
            {
                return;
            }

            if (slot.isSelected)
            {
                slot.Deselect();
                Galrolio.Network.Write(new Message.Module.Port.ToggleFavorite()
                                     {
                                         CharacterUID = slot.Data.schemadata.UID, 
                                         Favorite = !slot.Data.schemadata.Favorite
                                     }, true);
            }
            else
            {
                slot.Select(UIPiratesManagePirateSlot.SelecterType.Purple);
                mainPanel.rightCharacterListTap.AddSelectedCharacter(slot);
                Galrolio.Network.Write(new Message.Module.Port.ToggleFavorite()
                                     {
                                         CharacterUID = slot.Data.schemadata.UID, 
                                         Favorite = !slot.Data.schemadata.Favorite
                                     }, true);
            }

            // Each slot is listed once no matter how many times it is tapped before replies come
            // back.
            if (refreshSlots.Contains(slot) == false)
            {
                refreshSlots.Add(slot);
            }
            // Reassigned on every tap; it always points at this state's RecieveMessege.
            mainPanel.NetworkCalback = new PiratesManagePanel.Calback(this.RecieveMessege);
        }

        /// <summary>
        /// Finds the first acquired slot whose card is the same object as mainPanel.MessegeData,
        /// then refreshes it and makes its marker match the stored Favorite flag. If a tap marked
        /// it but the reply leaves Favorite false, the slot is deselected. Only that first match is
        /// handled.
        /// </summary>
        private void RecieveMessege()
        {
            foreach (var slot in mainPanel.rightCharacterListTap.AcquireSlots)
            {
                if (mainPanel.MessegeData != slot.Data)
                {
                    continue;
                }
                slot.RefreshUI();
                refreshSlots.Remove(slot);

                if (slot.isSelected != slot.Data.schemadata.Favorite)
                {
                    if (slot.Data.schemadata.Favorite)
                    {
                        slot.Select(UIPiratesManagePirateSlot.SelecterType.Purple);
                    }
                    else
                    {
                        slot.Deselect();
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Toggles the favourite flag of the pirate shown in the left info tab, without needing
        /// this state to be active. It returns silently when no PiratesManagePanel exists.
        /// </summary>
        public static void SendFavoriteMessege()
        {
            PiratesManagePanel panel = null;
            if (!UIManager.Instance.TryGetPanel(out panel))
            {
                return;
            }

            Galrolio.Network.Write(new Message.Module.Port.ToggleFavorite()
                                 {
                                     CharacterUID = panel.leftCurrentCharacterInfoTap.data.schemadata.UID, 
                                     Favorite = !panel.leftCurrentCharacterInfoTap.data.schemadata.Favorite
                                 }, true);
            panel.NetworkCalback = new PiratesManagePanel.Calback(RecieveMessegeForInfoState);
        }

        /// <summary>
        /// Reply handler for SendFavoriteMessege; it refreshes both info tabs so the new flag
        /// shows.
        /// </summary>
        private static void RecieveMessegeForInfoState()
        {
            PiratesManagePanel panel = null;
            if (!UIManager.Instance.TryGetPanel(out panel))
            {
                return;
            }

            panel.leftCurrentCharacterInfoTap.RefreshUI();
            panel.rightCharacterInfoTap.RefreshUI();
        }
    }

    /// <summary>
    /// 해적 정보 상태
    /// </summary>
    public class PirateInfoState : BaseState
    {
        /// <summary>
        /// True when entered from the list state; it is passed back to ChangeState when returning
        /// to the list.
        /// </summary>
        private bool fromListPanel = false;
        private Data.Card data = null;
        /// <summary>
        /// Copy of the card with Exp rewound to its pre-item value, used to animate the exp gain.
        /// Null when no animation is running.
        /// </summary>
        private Data.Card virtualExpData = null;
        /// <summary>
        /// Float accumulator for the animated exp, so per-frame gains smaller than 1 are not lost
        /// when truncated to int.
        /// </summary>
        private float expValue;
        /// <summary>
        /// Exp per second, set to 0.3 of the total gain, so the animation takes about 3.3 seconds
        /// whatever the gain.
        /// </summary>
        private float expSpeed;

        public PirateInfoState() : base()
        {
        }

        public override void PreState()
        {
            mainPanel.ChangeState(typeof(PirateListState), fromListPanel);
        }

        /// <summary>
        /// Hides the action buttons and back button that OnStartState turned on.
        /// </summary>
        public override void OnExitState()
        {
            mainPanel.PiratesCombineStateButton.transform.parent.gameObject.SetActive(false);
            mainPanel.PiratesEvolutionStateButton.transform.parent.gameObject.SetActive(false);
            mainPanel.PiratesAwakeStateButton.transform.parent.gameObject.SetActive(false);
            mainPanel.PiratesEquipItemStateButton.gameObject.SetActive(false);
            mainPanel.PiratesUseItemStateButton.gameObject.SetActive(false);
            mainPanel.PiratesManageButtons.SetActive(false);
            mainPanel.preStateButton.SetActive(false);
        }

        public override void OnStartState(object data = null)
        {
            this.data = data as Data.Card;
            virtualExpData = null;

            // Read from CurState on entry, like lastType in the other states.
            fromListPanel = (mainPanel.CurState is PirateListState);

            mainPanel.SetTitle(34, PiratesManagePanel.UIPosType.Center);
            mainPanel.PiratesManageButtons.SetActive(true);
            mainPanel.preStateButton.SetActive(true);

            mainPanel.ChangeLeftPanel(mainPanel.leftCurrentCharacterInfoTap);
            mainPanel.ChangeRightPanel(mainPanel.rightCharacterInfoTap);

            PirateItemUseState itemUseState = mainPanel.CurState as PirateItemUseState;
            // The exact-type test excludes subclasses. The animated path needs an exp-type item
            // still held by the item-use state; any other entry shows the real card directly.
            if (mainPanel.CurState.GetType() == typeof(PirateItemUseState)
                && itemUseState.curItemData != null
                && itemUseState.curItemData.metadata.CharType == Enums.CardMeta.CardType.Exp)
            {
                OnStartStateExp();
            }
            else
            {
                virtualExpData = null;
                mainPanel.rightCharacterInfoTap.Init(this.data);
                mainPanel.leftCurrentCharacterInfoTap.Init(this.data);
            }

            mainPanel.PiratesCombineStateButton.transform.parent.gameObject.SetActive(true);
            mainPanel.PiratesEvolutionStateButton.transform.parent.gameObject.SetActive(true);
            mainPanel.PiratesAwakeStateButton.transform.parent.gameObject.SetActive(true);
            mainPanel.PiratesEquipItemStateButton.gameObject.SetActive(true);
            mainPanel.PiratesUseItemStateButton.gameObject.SetActive(true);

            // The combine button is greyed when the user level is below the open level or no
            // materials exist. With short-circuiting, HaveMaterial is not evaluated when the level
            // check already fails.
            if (UserDataManager.Instance.UserLevel < global::Config.OpenLevel.Combine || PirateCombinePanel_New.HaveMaterial(this.data, false) == false)
            {
                mainPanel.PiratesCombineStateButton.material = mainPanel.grayScale;
            }
            else
            {
                mainPanel.PiratesCombineStateButton.material = null;
            }
        }

        /// <summary>
        /// Delegates to UpdateExp, which does nothing unless OnStartStateExp created a virtual
        /// card.
        /// </summary>
        public override void Update()
        {
            UpdateExp();
        }

        /// <summary>
        /// Builds the virtual card from a duplicate schema whose Exp is the item-use state's
        /// OriExp, shows it beside the real card, and derives the speed. With OriExp 100 and Exp
        /// 400, expSpeed is 90 per second.
        /// </summary>
        private void OnStartStateExp()
        {
            virtualExpData = new Data.Card();

            Schema.Data.Character virtualSchema = Data.Data.DuplicateSchema(data.schemadata);
            // This cast is only reached from OnStartState under the matching PirateItemUseState
            // check, so it is not null there.
            virtualSchema.Exp = (mainPanel.CurState as PirateItemUseState).OriExp;
            expValue = virtualSchema.Exp;
            virtualExpData.Init(virtualSchema, null);

            mainPanel.rightCharacterInfoTap.Init(data, virtualExpData);
            mainPanel.leftCurrentCharacterInfoTap.Init(data, virtualExpData);

            expSpeed = (data.schemadata.Exp - virtualSchema.Exp) * 0.3f;
        }

        /// <summary>
        /// Advances the virtual exp by deltaTime times expSpeed until it reaches the real exp, then
        /// stops. With speed 90, one second moves 100 to 190. Each step refreshes both tabs.
        /// </summary>
        private void UpdateExp()
        {
            if (virtualExpData == null)
            {
                return;
            }
            if (virtualExpData.schemadata.Exp >= data.schemadata.Exp)
            {
                return;
            }

            expValue += Time.deltaTime * expSpeed;
            int prevLevel = virtualExpData.Level;

            // Truncation can overshoot on the last frame; 401.7 becomes 401 and is then clamped to
            // the real 400.
            virtualExpData.schemadata.Exp = (int)expValue;
            if (virtualExpData.schemadata.Exp >= data.schemadata.Exp)
            {
                virtualExpData.schemadata.Exp = data.schemadata.Exp;
            }
            virtualExpData.Refresh(0);

            // A level gained during this step plays the level-up effect on the right tab's level
            // text.
            if (prevLevel < virtualExpData.Level)
            {
                GameObject levelTextObject = mainPanel.rightCharacterInfoTap.pirateInfo.coin.levelImageText.gameObject;
                Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Level_Up, levelTextObject, levelTextObject, null, null);
            }

            mainPanel.leftCurrentCharacterInfoTap.RefreshUI();
            mainPanel.rightCharacterInfoTap.RefreshUI();
        }
    }
}
