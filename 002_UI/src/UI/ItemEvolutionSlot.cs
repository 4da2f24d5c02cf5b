using UI;
using UnityEngine;

namespace UI
{
	/// <summary>
	/// Material slot in the upgrade list; a click hands it to its upgrade panel once SetPanel has
	/// run.
	/// </summary>
	public class ItemEvolutionSlot : UICoinItemSlot
	{
		private ItemEvolutionPanel panel;

		public void SetPanel(ItemEvolutionPanel panel)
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
