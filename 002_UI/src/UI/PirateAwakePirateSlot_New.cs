/*
 * A coin slot in the awakening panel that stores the panel passed to Init and, when clicked, asks
 * that panel to select this slot.
 */
#pragma warning disable 108
using Metadata;
using UI.Popup;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
	/// <summary>
	/// 海盜覺醒視窗的各角色 icon。
	/// </summary>
	[UIManager.UIAtt("PirateAwakePirateSlot_New")]
	public class PirateAwakePirateSlot_New : UICoinSlot
	{
		private PirateAwakePanel_New mainPanel;


		public void Init(Data.Card data, PirateAwakePanel_New mainPanel)
		{
			// The panel must be set before the base Init so a click always has a target.
			this.mainPanel = mainPanel;
			Init(data);
		}
		
		public void OnClick()
		{
			mainPanel.SelectPirateSlot(this);
		}
	}

}
