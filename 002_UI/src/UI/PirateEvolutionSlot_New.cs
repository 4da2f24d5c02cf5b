/*
 * Material slot for the evolution panel: clicks go to the panel's OnSelectCoin, and OnSelect and
 * OnDeselect attach or hand back a pooled SyncPosition marker while keeping IsSelected in step.
 */
using UnityEngine;
using UnityEngine.UI;
using Util;

namespace UI
{
    public class PirateEvolutionSlot_New : UICoinSlot
    {
        public bool IsSelected = false;

        private PirateEvolutionPanel_New panel;
        public SyncPosition selecter;

        public void SetPanel(PirateEvolutionPanel_New panel)
        {
            this.panel = panel;
        }

        public void OnClickSlot()
        {
            if (panel == null)
                return;
            panel.OnSelectCoin(this);
        }

        public void OnSelect(SyncPosition selecter)
        {
            IsSelected = true;
            selecter.gameObject.SetActive(true);
            this.selecter = selecter;
            selecter.Init(gameObject);
        }

        /// <summary>
        /// Expects a marker to be attached; it is hidden, detached and returned so the panel can
        /// put it back in its pool.
        /// </summary>
        public SyncPosition OnDeselect()
        {
            IsSelected = false;
            var selecter = this.selecter;
            this.selecter.gameObject.SetActive(false);
            this.selecter = null;

            return selecter;
        }
    }
}
