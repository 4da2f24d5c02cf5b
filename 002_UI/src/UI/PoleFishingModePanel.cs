/*
 * Drives the HUD of the pole fishing mode: a fever gauge, a time gauge, a score and a combo.
 * Callers push values through the setters, and the time gauge fills on its own each physics step.
 */
using UnityEngine;

namespace UI
{
    [UIManager.UIAtt("PoleFishingModePanel")]
    public class PoleFishingModePanel : MonoBehaviour
    {
        [SerializeField]
        private UnityEngine.UI.Image feverGauge;

        [SerializeField]
        private UnityEngine.UI.Image timerImage;

        [SerializeField]
        private UIImageText scoreImageText;

        [SerializeField]
        private UIImageText comboImageText;

        /// <summary>
        /// Total time that makes the timer gauge full. Set through SetMaxTime.
        /// </summary>
        private float maxTime;

        private float timer;

        public void SetMaxTime(float maxTime)
        {
            this.maxTime = maxTime;
        }

        public void SetFeverGuage(float fillAmount)
        {
            feverGauge.fillAmount = fillAmount;
        }

        public void SetScore(int score)
        {
            scoreImageText.SetNum(score);
        }

        public void SetCombo(int combo)
        {
            comboImageText.SetNum(combo);
        }

        void FixedUpdate()
        {
            // Adds a fixed 0.04 per physics step instead of the step's real length. With maxTime 2
            // the gauge is half full after 25 steps.
            timer += 0.04f;
            timerImage.fillAmount = timer / maxTime;
        }
    }
}
