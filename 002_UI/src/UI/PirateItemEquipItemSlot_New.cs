/*
 * Item slot that, once SetPanel has been called, forwards clicks to the equip panel's
 * OnSelectCoin; earlier clicks are ignored.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class PirateItemEquipItemSlot_New : UICoinItemSlot
    {
        private PirateItemEquipPanel_New panel;

        public void SetPanel(PirateItemEquipPanel_New panel)
        {
            this.panel = panel;
        }

        public void OnClickSlot()
        {
            if (panel == null)
                return;
            panel.OnSelectCoin(this);
        }
    }
}
