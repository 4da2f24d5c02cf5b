/*
 * Selection panel that, on Awake, builds one slot for every Combine metadata row. Escape and the
 * close button share one path: SyncAnimation plays the closing animation and then calls Close,
 * which hides the panel through UIManager.
 */
#pragma warning disable 108
using System.Collections;
using UnityEngine;

namespace UI
{
	/// <summary>
	/// 海盜轉入技挑選視窗。
	/// </summary>
	[UIManager.UIAtt("PirateCombineSelectPanel")]
	public class PirateCombineSelectPanel : UI
	{
		[SerializeField] private Transform list;
		[SerializeField] private PirateCombineSelectPanelSlot slotPrefap;


		public override bool IsStackable()
		{
			return true;
		}

		public override void OnClickEscape()
		{
			OnClickClose();
		}

		private void Awake()
		{
			ArrayList datas = TableDataManager.GetMetadatas<global::Metadata.Combine>();
			// The untyped ArrayList is cast to Combine item by item. Slots go under list in the
			// order the table manager returns them and are activated explicitly.
			foreach (global::Metadata.Combine data in datas)
			{
				PirateCombineSelectPanelSlot slot = Instantiate(slotPrefap);
				slot.transform.SetParent(list, false);
				slot.Init(data);
				slot.gameObject.SetActive(true);
			}
                
        }

        public void OnClickClose()
		{
			//show close animation
			SyncAnimation.OnCloseAnim(this.gameObject, this.Close);
		}

		/// <summary>
		/// 關閉
		/// </summary>
		private void Close()
		{
			UIManager.Instance.Hide<PirateCombineSelectPanel>();
		}
	}
}
