/*
 * Panel that evolves a pirate card by spending same-grade material cards and gold. Init stores the
 * card and its candidate materials. RefreshUI then reads the Evolution metadata for the card's
 * grade, fills the current and next-rank previews, rebuilds one slot per material and keeps a pool
 * of selection markers. Slots call OnSelectCoin to toggle selection, which moves markers between
 * the pool and the slots; the confirm button is only un-greyed at the exact required count.
 * OnClickConfirm sends an EvolutionEx request, and the static OnReciveMsg runs CompleteCoroutine
 * on the open panel to animate the result and rebuild the list. The static helpers check and
 * report material and gold shortfalls for callers outside the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UI.PiratesManage;
using Util;

namespace UI
{
    [UIManager.UIAtt("PirateEvolutionPanel_New")]
    public class PirateEvolutionPanel_New : UI
    {
        [SerializeField]
        private PirateEvolutionSlot_New slotPrefap;
        [SerializeField]
        private SyncPosition selecterPrefap;

        [SerializeField]
        private UIImageText selectCountImgText;
        [SerializeField]
        private UIImageText needCountImgText;

        [SerializeField]
        private GameObject skillGetExplain;
        [SerializeField]
        private PirateInfo nowInfo;
        [SerializeField]
        private PirateInfo nextInfo;
        [SerializeField]
        private UIImageText cost;
        [SerializeField]
        private GameObject needMaterialButton;
        [SerializeField]
        private Image buttonImage;
        [SerializeField]
        private Material grayScale;
        [SerializeField]
        private Transform slotParent;
        [SerializeField]
        private Transform listParent;
        [SerializeField]
        private Transform selecterParent;
        [SerializeField]
        private GameObject buttonCorver;
        [SerializeField]
        private GameObject effectPos;
        [SerializeField]
        private Transform shakeBord;

        private Data.Card curCoinData;
        private Data.Card nextCoinData;
        /// <summary>
        /// slotList holds every material slot shown; selectedSlotList holds the subset currently
        /// chosen, in the order they were picked.
        /// </summary>
        private List<PirateEvolutionSlot_New> slotList = new List<PirateEvolutionSlot_New>();
        private List<PirateEvolutionSlot_New> selectedSlotList = new List<PirateEvolutionSlot_New>();
        private List<Data.Card> materialList;
        /// <summary>
        /// Pool of unused selection markers; a selected slot holds its marker in its selecter field
        /// until it is deselected or destroyed.
        /// </summary>
        private List<SyncPosition> selecterList = new List<SyncPosition>();
        private Metadata.Evolution evolutionMeta;
        private bool completed = false;
        /// <summary>
        /// Seconds of shaking left, counted down by UpdateShake; shakePower scales the offset.
        /// </summary>
        private float oscillationTime;
        private float shakePower = 0;

        [SerializeField]
        private UIImageText resourceGold;

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            // Escape is ignored while buttonCorver is active, which lasts from confirm until
            // CompleteCoroutine finishes.
            if (!buttonCorver.activeSelf)
                OnClickClose();
        }

        public void Init(Data.Card curCoinData, List<Data.Card> materialList)
        {
            this.curCoinData = curCoinData;
            this.materialList = materialList;
            // Selection is reset and the button greyed before RefreshUI rebuilds the slots for the
            // new card.
            selectedSlotList.Clear();
            selectCountImgText.SetNum(0);
            buttonImage.material = grayScale;
            RefreshUI();
        }

        public override void RefreshUI()
        {
            if (curCoinData == null) return;

            // The metadata is looked up by the card's current grade, so after an evolution the
            // next refresh gets the following step's requirements.
            evolutionMeta = TableDataManager.GetMetadata<Metadata.Evolution>(curCoinData.Rank.Grade);

            if (nowInfo == null)
                return;
            // The current-info widget is only re-initialised when the card changed; otherwise it
            // just refreshes.
            if (nowInfo.Data != curCoinData)
                nowInfo.Init(curCoinData);
            else
                nowInfo.Refresh();

            // Without metadata a popup is shown and the slots and markers are left as they were.
            if (evolutionMeta == null)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 121);
                return;
            }
            cost.SetNum(evolutionMeta.Gold);

            if (nextInfo == null)
                return;
            if (nextCoinData == null)
            {
                nextCoinData = new Data.Card();
            }
            // The next-rank preview is built from the schema returned by DuplicateSchema with Rank
            // raised by one, so a rank 2 card previews rank 3.
            var schemadata = Data.Data.DuplicateSchema(nowInfo.Data.schemadata);
            if (schemadata == null)
                return;
            schemadata.Rank++;
            nextCoinData.Init(schemadata);
            nextInfo.Init(nextCoinData);

            for (int i = 0; i < slotList.Count; i++)
            {
                var slot = slotList[i];
                if (slot == null)
                    continue;
                // Markers on selected slots go back to the pool and are hidden before their slots
                // are destroyed, so they can be reused.
                if (slot.IsSelected)
                {
                    selecterList.Add(slot.selecter);
                    slot.selecter.gameObject.SetActive(false);
                }
                Destroy(slot.gameObject);
            }
            slotList.Clear();

            // materialList must be non-null here; null entries are skipped and each remaining card
            // gets a fresh slot.
            for (int i = 0; i < materialList.Count; i++)
            {
                var data = materialList[i];

                if (data == null)
                    continue;

                var slot = Instantiate(slotPrefap);

                if (slot == null)
                    continue;
                slot.transform.SetParent(listParent, false);
                slot.Init(data);
                slot.SetPanel(this);
                slotList.Add(slot);
            }

            // The pool only grows, until it holds at least Material markers: with Material 3 and
            // one pooled marker, two more are created. This guarantees OnSelectCoin always finds a
            // marker at index 0.
            while (evolutionMeta.Material > selecterList.Count)
            {
                var selecter = Instantiate(selecterPrefap);
                selecter.transform.SetParent(selecterParent, false);
                selecter.gameObject.SetActive(false);
                selecterList.Add(selecter);
            }

            needCountImgText.SetNum(evolutionMeta.Material);

            // The skill explanation is shown only when the metadata's Rank is 2.
            skillGetExplain.SetActive(evolutionMeta.Rank == 2);
            // The need-material button appears when there are fewer candidate cards than required.
            needMaterialButton.SetActive(slotList.Count < evolutionMeta.Material);
        }

        void Update()
        {
            if(resourceGold != null)
            {
                // The gold display is refreshed every frame so purchases made elsewhere show
                // immediately.
                resourceGold.SetNum((int)UserDataManager.Instance.GameMoney);
            }

            UpdateShake();
        }

        public void OnSelectCoin(PirateEvolutionSlot_New slot)
        {
            if (slot.IsSelected)
            {
                // Deselecting appends the slot's marker to the end of the pool.
                selectedSlotList.Remove(slot);
                selecterList.Add(slot.OnDeselect());
            }
            else
            {
                // New selections stop at Material, which caps the chosen count and keeps the pool
                // from running empty.
                if (selectedSlotList.Count < evolutionMeta.Material)
                {
                    selectedSlotList.Add(slot);
                    slot.OnSelect(selecterList[0]);
                    selecterList.RemoveAt(0);
                }
            }

            selectCountImgText.SetNum(selectedSlotList.Count);

            // The button loses its grayscale material only at the exact required count; any other
            // count keeps it grey.
            if (selectedSlotList.Count == evolutionMeta.Material)
            {
                buttonImage.material = null;
            }
            else
            {
                buttonImage.material = grayScale;
            }
        }

        public void OnClickConfirm()
        {
            if (evolutionMeta == null)
                return;
            // Confirm needs metadata and a full selection; gold is checked next with its own
            // popup.
            if (selectedSlotList.Count < evolutionMeta.Material)
                return;

            if (UserDataManager.Instance.GameMoney < evolutionMeta.Gold)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 4);
                return;
            }

            // The cover blocks the button and escape until the server reply drives
            // CompleteCoroutine to hide it.
            buttonCorver.gameObject.SetActive(true);
            var req = new Message.Module.Port.EvolutionEx();
            req.Type = Schema.Enums.CharType.Type.PIRATE;
            req.UID = curCoinData.schemadata.UID;
            // Material UIDs are sent in the order the slots were selected.
            foreach (var item in selectedSlotList)
            {
                req.Materials.Add(item.Data.schemadata.UID);
            }

            Galrolio.Network.Write(req, true);
        }

        /// <summary>
        /// Entry point for the evolution reply; it does nothing if this panel is not currently
        /// open.
        /// </summary>
        public static void OnReciveMsg()
        {
            PirateEvolutionPanel_New panel;
            if (!UIManager.Instance.TryGetPanel(out panel))
                return;

            panel.StartCoroutine(panel.CompleteCoroutine());
        }

        /// <summary>
        /// Timeline: selection and slots are cleared at once and the hammer effect starts, the
        /// shake begins 0.3 s later, and the rank effect plays 0.6 s after that, followed by the
        /// rebuild.
        /// </summary>
        public IEnumerator CompleteCoroutine()
        {
            completed = true;
            selectedSlotList.Clear();
            selectCountImgText.SetNum(0);
            for (int i = 0; i < slotList.Count; i++)
            {
                var slot = slotList[i];
                if (slot == null)
                    continue;
                if (slot.IsSelected)
                {
                    selecterList.Add(slot.selecter);
                    slot.selecter.gameObject.SetActive(false);
                }
                Destroy(slot.gameObject);
            }
            slotList.Clear();

            Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Hammer, effectPos, effectPos);

            yield return new WaitForSeconds(0.3f);

            ShackPanel();

            yield return new WaitForSeconds(0.6f);
            // The effect is chosen from the metadata read before the rebuild; ranks 1 to 6 map to
            // effects 2 to 7, and any other rank plays none.
            switch (evolutionMeta.Rank)
            {
                case 1:
                    Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_2, slotParent.gameObject, slotParent.gameObject);
                    break;
                case 2:
                    Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_3, slotParent.gameObject, slotParent.gameObject);
                    break;
                case 3:
                    Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_4, slotParent.gameObject, slotParent.gameObject);
                    break;
                case 4:
                    Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_5, slotParent.gameObject, slotParent.gameObject);
                    break;
                case 5:
                    Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_6, slotParent.gameObject, slotParent.gameObject);
                    break;
                case 6:
                    Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_7, slotParent.gameObject, slotParent.gameObject);
                    break;
            }

            // The candidates are queried again because the consumed cards are gone; RefreshUI then
            // re-reads the metadata for the card's grade.
            materialList = GetMaterialList(curCoinData);
            RefreshUI();
            buttonCorver.gameObject.SetActive(false);

            // selectedSlotList was emptied above, so the button stays grey unless Material is 0.
            if (evolutionMeta != null && selectedSlotList.Count == evolutionMeta.Material)
                buttonImage.material = null;
            else
                buttonImage.material = grayScale;
        }

        /// <summary>
        /// Starts a 0.8 s shake at power 120; UpdateShake plays it out frame by frame.
        /// </summary>
        public void ShackPanel()
        {
            oscillationTime = 0.8f;
            shakePower = 120;
        }

        private void UpdateShake()
        {
            if (oscillationTime > 0)
            {
                oscillationTime -= Time.deltaTime;
                // The amplitude falls with the square of the time left: at 0.8 s it is 0.8 × 0.8 ×
                // 120 = 76.8, giving offsets within ±38.4, and at 0.4 s it is 19.2, giving ±9.6.
                float shakeAmplitude = oscillationTime * oscillationTime * shakePower;
                float x = UnityEngine.Random.Range(-shakeAmplitude * 0.5f, shakeAmplitude * 0.5f);
                float y = UnityEngine.Random.Range(-shakeAmplitude * 0.5f, shakeAmplitude * 0.5f);

                if (shakeBord != null)
                {
                    shakeBord.localPosition = new Vector3(x, y, 0);
                }
            }
            else
            {
                if (shakeBord != null)
                {
                    // Once the time runs out, the board is put back at the origin on every frame.
                    shakeBord.localPosition = new Vector3(0, 0, 0);
                }
            }
        }

        public void OnClickNeedMaterial()
        {
            // The count of slots shown is passed as the number of materials owned.
            ShowNeedMaterialPopup(evolutionMeta, slotList.Count);
        }

        public void OnClickClose()
        {
            Close();
        }

        private void Close()
        {
            // The manage panel goes back to its list state before this panel is hidden.
            var panel = UIManager.Instance.Get<PiratesManage.PiratesManagePanel>();
            panel.ChangeState(typeof(PirateListState), null);
            UIManager.Instance.Hide<PirateEvolutionPanel_New>();
        }

        public static bool HaveMaterial(Data.Card pirateData)
        {
            // This overload gets the candidates from the manage panel via GetMaterialList.
            var materialList = GetMaterialList(pirateData);
            return HaveMaterial(pirateData, materialList);
        }

        /// <summary>
        /// Returns true only when there are enough materials and gold. Otherwise it shows a popup
        /// as a side effect: an error popup when metadata is missing, else the need-material popup.
        /// </summary>
        public static bool HaveMaterial(Data.Card pirateData, List<Data.Card> materialList)
        {
            Metadata.Evolution evolutionMeta = TableDataManager.GetMetadata<Metadata.Evolution>(pirateData.Rank.Grade);
            if (evolutionMeta == null)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 121);
                return false;
            }

            if (materialList.Count >= evolutionMeta.Material
                && UserDataManager.Instance.GameMoney >= evolutionMeta.Gold)
            {
                return true;
            }


            ShowNeedMaterialPopup(evolutionMeta, materialList.Count);

            return false;
        }

        public static void ShowNeedMaterialPopup(Metadata.Evolution evolutionMeta, int haveCoin)
        {
            var popup = UIManager.Instance.Create<UIPopup>();
            var needM = popup.Init(UIPopup.PopupStyle.NeedMaterial) as global::UI.Popup.NeedMaterial;
            if (needM == null)
                return;

            Metadata.Text text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 634));

            // If the label text row is missing, the popup that was just created is destroyed so no
            // empty popup remains.
            if (text == null)
            {
                UnityEngine.Object.Destroy(popup.gameObject);
                return;
            }
            needM.SetText(0, Enums.TextCategory.System, 639);
            needM.SetPrice(0, text.GetSubstituteText(evolutionMeta.Rank), haveCoin, evolutionMeta.Material);
            needM.SetPrice(1, Enums.Common.Currency.Gold, (int)UserDataManager.Instance.GameMoney, evolutionMeta.Gold);
        }

        /// <summary>
        /// Candidates come from the manage panel's acquired slots. The card itself, boarded or
        /// preset cards, cards of another grade and favorites are all skipped. Returns null if the
        /// panel or its slot list is missing.
        /// </summary>
        public static List<Data.Card> GetMaterialList(Data.Card pirateData)
        {
            PiratesManagePanel panel = null;

            List<Data.Card> materialList = new List<Data.Card>();
            panel = UIManager.Instance.Get<PiratesManagePanel>();
            if (panel == null)
                return null;

            var piratelist = panel.rightCharacterListTap.AcquireSlots;
            if (piratelist == null)
                return null;
            for (int i = 0; i < piratelist.Count; i++)
            {
                if (piratelist[i].Data == pirateData)
                    continue;
                if (piratelist[i].isBoardedOrPreseted)
                    continue;
                if (piratelist[i].Data.Rank.Grade != pirateData.Rank.Grade)
                    continue;
                if (piratelist[i].Data.schemadata.Favorite)
                    continue;
                materialList.Add(piratelist[i].Data);
            }

            return materialList;
        }

        public void OnClickResourceShop()
        {
            var panel = UIManager.Instance.Show<PirateCoinShopPanel>();
            // Opens the normal coin shop for the pirate type with gold as the currency.
            panel.InitNormalShop((int)global::Schema.Enums.CharType.Type.PIRATE, (int)Enums.Common.Currency.Gold);
        }
    }
}
