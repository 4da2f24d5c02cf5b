using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The training ground: slots in use against the slots the player may open, and the gold and
    /// cash that pay for training. One row a slot (PirateTrainingSlot); a new slot costs the
    /// TrainingSlotOpen row of its number.
    /// </summary>
    [UIManager.UIAtt("PirateTrainingPanel")]
    public class PirateTrainingPanel : UI
    {
        [SerializeField] Text slotCountText;
        [SerializeField] Text goldText;
        [SerializeField] Text cashText;
        [SerializeField] Text addSlotPriceText;
        [SerializeField] PirateTrainingSlot slotPrefap;
        [SerializeField] Transform listParent;

        List<PirateTrainingSlot> slots = new List<PirateTrainingSlot>();

        public override bool IsStackable()
        {
            return true;
        }

        /// <summary>
        /// Called whenever gold or cash changes; does nothing while the panel is not open.
        /// </summary>
        public static void RefeshMoney()
        {
            PirateTrainingPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
                panel.RefreshMoney();
        }

        void Start()
        {
            RefreshUI();
        }

        public override void RefreshUI()
        {
            int count = UserDataManager.Instance.TraningSlotDatas.Count;
            slotCountText.text = count + "/" + Config.Training.MaxSlot;
            Metadata.TrainingSlotOpen open = count < Config.Training.MaxSlot ? TableDataManager.GetMetadata<Metadata.TrainingSlotOpen>(count + 1) : null;
            addSlotPriceText.text = open == null ? string.Empty : open.Price.ToString();

            foreach (PirateTrainingSlot slot in slots)
                Destroy(slot.gameObject);
            slots.Clear();
            var records = new List<Schema.Data.TrainingSlot>();
            foreach (var pair in UserDataManager.Instance.TraningSlotDatas.List)
                records.Add(pair.value.SchemaData);
            records.Sort((a, b) => a.SlotUID.CompareTo(b.SlotUID));
            foreach (Schema.Data.TrainingSlot record in records)
            {
                PirateTrainingSlot slot = Instantiate(slotPrefap, listParent, false);
                slot.Init(record);
                slots.Add(slot);
            }
            RefreshMoney();
        }

        void RefreshMoney()
        {
            goldText.text = ((int)UserDataManager.Instance.GameMoney).ToString();
            cashText.text = ((int)UserDataManager.Instance.CashMoney).ToString();
        }

        /// <summary>
        /// Opens the next slot; the server takes its price or refuses.
        /// </summary>
        public void OnClickAddSlot()
        {
            if (UserDataManager.Instance.TraningSlotDatas.Count >= Config.Training.MaxSlot)
                return;
            Galrolio.Network.Write(new Message.Module.Port.AddTrainingSlot(), true);
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<PirateTrainingPanel>();
        }
    }
}
