using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The training ground: slots in use against the slots the player may open, and the gold and
    /// cash that pay for training.
    /// </summary>
    [UIManager.UIAtt("PirateTrainingPanel")]
    public class PirateTrainingPanel : UI
    {
        [SerializeField] Text slotCountText;
        [SerializeField] Text goldText;
        [SerializeField] Text cashText;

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
            slotCountText.text = UserDataManager.Instance.TraningSlotDatas.Count + "/" + Config.Training.MaxSlot;
            RefreshMoney();
        }

        void RefreshMoney()
        {
            goldText.text = ((int)UserDataManager.Instance.GameMoney).ToString();
            cashText.text = ((int)UserDataManager.Instance.CashMoney).ToString();
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<PirateTrainingPanel>();
        }
    }
}
