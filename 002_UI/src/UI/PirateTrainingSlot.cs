/*
 * Shows one training slot from its server record and the Training table. The slot's Metadata value
 * is the grade and the table key, and the next key is looked up for the upgrade price. Update
 * recomputes the gained experience and the countdown every frame from the stored begin and expire
 * ticks. The buttons only write requests to the server or open the crew panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// One training slot: its Training row (grade, the experience it gives, the next grade's
    /// price), the pirate in it with the experience gained so far and the time left. An empty
    /// slot takes a pirate from the crew screen; a slot whose time is up completes.
    /// </summary>
    public class PirateTrainingSlot : MonoBehaviour
    {
        [SerializeField] Text gradeText;
        [SerializeField] Text pointText;
        [SerializeField] Text upgradePriceText;
        [SerializeField] Text pirateText;
        [SerializeField] Text expText;
        [SerializeField] Text timeText;

        public Schema.Data.TrainingSlot Slot;
        Metadata.Training meta;

        public void Init(Schema.Data.TrainingSlot slot)
        {
            Slot = slot;
            meta = TableDataManager.GetMetadata<Metadata.Training>(slot.Metadata);
            gradeText.text = slot.Metadata.ToString();
            pointText.text = meta == null ? string.Empty : "+" + meta.Point;
            // When no Training row exists for the next grade, the upgrade price is left blank.
            Metadata.Training next = TableDataManager.GetMetadata<Metadata.Training>(slot.Metadata + 1);
            upgradePriceText.text = next == null ? string.Empty : next.Price.ToString();

            // A CharacterUID of 0 marks an empty slot.
            var pirate = slot.CharacterUID == 0 ? null : UserDataManager.Instance.GetCharacterData(slot.CharacterUID);
            pirateText.text = pirate == null ? string.Empty : pirate.Data.GetName() + " " + pirate.Data.Level;
            RefreshTime();
        }

        void Update()
        {
            RefreshTime();
        }

        void RefreshTime()
        {
            // An empty slot or an unknown grade row blanks both the experience and time texts.
            if (Slot.CharacterUID == 0 || meta == null)
            {
                expText.text = string.Empty;
                timeText.text = string.Empty;
                return;
            }

            // BeginTime and ExpireTime are tick counts compared with UtcNow. Experience grows
            // linearly and is capped at meta.Point, and a begin time in the future counts as zero.
            // With ExpPerSecnd 2 and Point 100, 30 seconds shows "+60" and 80 seconds shows
            // "+100".
            double passed = (DateTime.UtcNow - new DateTime(Slot.BeginTime)).TotalSeconds;
            expText.text = "+" + (int)Math.Min(meta.Point, meta.ExpPerSecnd * Math.Max(0, passed));
            TimeSpan left = new DateTime(Slot.ExpireTime) - DateTime.UtcNow;
            // Minutes are total minutes, so 75 minutes 4 seconds left shows "75:04"; once expired
            // the text reads "00:00".
            timeText.text = left.Ticks > 0 ? ((int)left.TotalMinutes).ToString("00") + ":" + left.Seconds.ToString("00") : "00:00";
        }

        public void OnClickPirate()
        {
            // Only an empty slot opens the crew panel, in training state with this slot's uid as
            // its data.
            if (Slot.CharacterUID != 0)
                return;
            UIManager.Instance.Show<PiratesManage.PiratesManagePanel>().Init(typeof(PiratesManage.PirateTrainingState), Slot.SlotUID);
        }

        public void OnClickUpgrade()
        {
            Galrolio.Network.Write(new Message.Module.Port.UpgradeTrainingSlot { SlotUID = Slot.SlotUID }, true);
        }

        public void OnClickComplete()
        {
            // An empty slot ignores the tap; otherwise the request is written and the server's
            // reply decides the result.
            if (Slot.CharacterUID == 0)
                return;
            Galrolio.Network.Write(new Message.Module.Port.CompleteTrainingPirate { SlotUID = Slot.SlotUID }, true);
        }
    }
}
