/*
 * Coin slot that forwards clicks to its panel's OnSelectCoin once SetPanel has been called;
 * earlier clicks are ignored.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class PirateCombineSlot_New : UICoinSlot
    {
        private PirateCombinePanel_New panel;

        public void SetPanel(PirateCombinePanel_New panel)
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
