#pragma warning disable 108
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Galrolio;
using Effect;
using Schema.Data;
using UI.Popup;
using UI.PiratesManage;
using UnityEngine;
using UnityEngine.UI;
using Data;
using Message.Module.Port;

namespace UI
{
	/// <summary>
	/// 珊瑚轉入技面板
	/// </summary>
	[UIManager.UIAtt("PirateCombinePanel_New")]
	public class PirateCombinePanel_New : UI, EffectEventReceiver
	{
		[SerializeField] private PirateCombineSlot_New slotPrefap;		//列表圖示
		[SerializeField] private Util.SyncPosition selecterPrefap;		//選定特效
		[SerializeField] private UIImageText cost;						//花費
		[SerializeField] private Image buttonImage;						//按鈕圖
		[SerializeField] private Material grayScale;					//灰階材質
		[SerializeField] private UIImageText selectCountImgText;		//選定數量
		[SerializeField] private UIImageText needCountImgText;			//需求數量
		[SerializeField] private Transform curCoinParent;				//任主圖示
		[SerializeField] private Transform selectCoinParent;			//選定海賊王圖示
		[SerializeField] private Transform listParent;					//材料列表
		[SerializeField] private Transform selecterParent;				//特效位置
		[SerializeField] private GameObject buttonCorver;				//按鈕蒙板
		[SerializeField] private GameObject materialDisplayParent;		//可融合清單面板
		[SerializeField] private GameObject completeDisplayParent;		//融合完之後特效面板

		private UICoin2D curCoin;			//被使用的海盜王圖示
		private UICoin2D selectCoin;		//手動選定海盜王圖示
		private Data.Card resultData;		//收到server回傳的轉入技後的海賊王資料
		private List<Data.Card> materialList;	//材料列表

		private List<PirateCombineSlot_New> slotList = new List<PirateCombineSlot_New>();

		private Metadata.Combine combineMeta;	//轉珊瑚對應資料

		private Util.SyncPosition selecter;		//選定特效

		private bool completed = false;			//海賊王是否已經轉入技完畢

		/// <summary>
		/// Starts as a fresh slot with no game object, which compares equal to null, so
		/// OnClickConfirm returns before any pick; OnSelectCoin and CompleteCoroutine set it.
		/// </summary>
		private PirateCombineSlot_New selectedSlot = new PirateCombineSlot_New();	//手動選擇的材料海賊王

		private BaseEffect combineEffect;		//轉珊瑚特效
		[SerializeField] private UIImageText resourceGold;
		public override bool IsStackable()
		{
			return true;
		}

		/// <summary>
		/// Escape closes unless the cover object (a request in progress) is active.
		/// </summary>
		public override void OnClickEscape()
		{
			if(!buttonCorver.activeSelf)
				OnClickClose();
		}


		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="curCoinData">主圖示對應資料</param>
		/// <param name="materialList">可以用來融合的材料</param>
		public void Init(Data.Card curCoinData, List<Data.Card> materialList)
		{
			// The coin view is created once and reused on later Init calls; only its data is
			// replaced.
			if (curCoin == null)
			{
				curCoin = UIManager.Instance.Create<global::UI.UICoin2D>(curCoinParent);    //海賊王圖示
			}
			curCoin.Init(curCoinData, true);	
			this.materialList = materialList;

			//初始化特效
			if (selecter == null)
			{
				selecter = Instantiate(selecterPrefap);
				selecter.transform.SetParent(selecterParent, false);
			}
			selecter.gameObject.SetActive(false);

			RefreshUI();		//刷新畫面
		}

		public override void RefreshUI()
		{
			curCoin.RefreshUI();

			//初始化選擇海盜王顯示
			if (selectCoin != null)
			{
				selectCoin.gameObject.SetActive(false);
			}
			// RefreshUI dereferences selecter, so Init must create it first.
			selecter.gameObject.SetActive(false);

			//取得轉入技需求
			combineMeta = TableDataManager.GetMetadata<Metadata.Combine>(curCoin.Data.Rank.Grade);
			if (combineMeta == null)
			{
				return;
			}
			//設定金幣轉換為轉入技所需要的金幣資訊
			cost.SetNum(combineMeta.Gold);
				//確認清除所有的slotList
				for (int i = 0; i < slotList.Count; i++)
				{
					PirateCombineSlot_New slot = slotList[i];
					if (slot == null)
					{
						continue;
					}
					Destroy(slot.gameObject);
				}
				//將儲存可顯示的slotList的資訊歸零
				slotList.Clear();

				//重建可顯示slotList的資訊
				for (int i = 0; i < materialList.Count; i++)
				{
					Data.Card data = materialList[i];
					if (data == null)
						continue;
					global::UI.PirateCombineSlot_New slot = Instantiate(slotPrefap);
					if (slot == null)
						continue;
					slot.transform.SetParent(listParent, false);
					slot.Init(data);

					slot.SetPanel(this);
					slotList.Add(slot);
				}
		}
		#region voeil Event
		public void OnSelectCoin(PirateCombineSlot_New slot)
		{
			//因為重複點選一個海賊王關閉選取的海賊王資訊面板
			if (selectedSlot == slot)
			{
				selectCoin.gameObject.SetActive(false);
				selectedSlot = null;
				selecter.gameObject.SetActive(false);
				buttonImage.material = grayScale;   //按鈕圖示不會顯示彩色
				selectCountImgText.SetNum(0);       //選取資料更新為0(因為沒有選)
			}
			else
			{
				//選取其他海賊王
				if (selectCoin == null)
				{
					//創造一個大海賊王，海賊王的第一個圖示移動過去
					selectCoin = UIManager.Instance.Create<global::UI.UICoin2D>(selectCoinParent);
				}
				selectCoin.Init(slot.Data, true);
				selectCoin.gameObject.SetActive(true);

				// Before the first pick this compares against the placeholder slot, so the first
				// click always takes this branch.
				selectedSlot = slot;    //共用資源更新為被選取的海賊王(轉入被選取的海賊王)

				//被觸及到的海賊王外框特效開啟
				selecter.Init(slot.gameObject, false);
				selecter.gameObject.SetActive(true);

				buttonImage.material = null;
				selectCountImgText.SetNum(1);
			}
		}
		#endregion
		/// <summary>
		/// 轉入技按鈕
		/// </summary>
		public void OnClickConfirm()
		{
			//沒有選取海賊王，不會跑到下面
			if (selectedSlot == null)
				return;
			//判斷是否有足夠金幣
			if (UserDataManager.Instance.GameMoney < combineMeta.Gold)
			{
				UIManager.Instance.Create<UIPopup>()
					.Init(UIPopup.PopupStyle.CommonOk)
					.SetText(0, Enums.TextCategory.System, 4);
				return;
			}
			//開啟蒙板
			buttonCorver.gameObject.SetActive(true);

			CombineEx info = new CombineEx();	//創造一個新海賊王轉入技的要求
			info.Rank = curCoin.Data.Rank.Grade;	//新海賊王的等級
			// Order matters: the current coin's UID goes first, then the chosen material's.
			info.Materials.Add(curCoin.Data.schemadata.UID);	//轉入技的材料(第一個是主體)
			info.Materials.Add(selectCoin.Data.schemadata.UID);//轉入技的材料(第二個是被用來轉入技的)
			Galrolio.Network.Write(info, true);	//向serve發出要求
		}

		/// <summary>
		/// Static entry for the server reply; it does nothing if the panel is not open.
		/// </summary>
		public static void OnReciveMsg(int resultUid)
		{
			PirateCombinePanel_New panel;
			if (!UIManager.Instance.TryGetPanel(out panel))
				return;
			panel.StartCoroutine(panel.CompleteCoroutine(resultUid));
		}

		public IEnumerator CompleteCoroutine(int resultUid)
		{
			//材料列表暫時關閉
			materialDisplayParent.gameObject.SetActive(false);
			//結果特效總列表開啟
			completeDisplayParent.gameObject.SetActive(true);

			completed = true;	//轉入技完成
			selectedSlot = null;	//手動選擇的海賊王清空

			//取得serve回傳來的海賊王資料(要以反查的方式，因為是海賊王提升的資訊)
			SchemaDataMatch<Schema.Data.Character, Data.Card> resultDataMatch = UserDataManager.Instance.GetCharacterData(resultUid);
			// If the result card is not found locally, the coroutine stops after the list is
			// hidden, leaving the cover on.
			if (resultDataMatch == null || resultDataMatch.Data == null)
				yield break;
			resultData = resultDataMatch.Data;

			//關閉特效
			selecter.gameObject.SetActive(false);

			//關閉轉換珊瑚按鈕
			buttonImage.material = grayScale;

			//移除列表中海賊王資訊
			for (int i = 0 ; i < slotList.Count; i++)
			{
				PirateCombineSlot_New slot = slotList[i];
				if (slot == null)
				{
					continue;
				}
				Destroy(slot.gameObject);
			}
			slotList.Clear();

			//特效種類選擇和初始化特效
			switch (resultDataMatch.Data.Rank.Grade)
			{
				case 1:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_1, curCoinParent.gameObject, curCoinParent.gameObject, this);
					break;
				case 2:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_2, curCoinParent.gameObject, curCoinParent.gameObject, this);
					break;
				case 3:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_3, curCoinParent.gameObject, curCoinParent.gameObject, this);
					break;
				case 4:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_4, curCoinParent.gameObject, curCoinParent.gameObject, this);
					break;
				case 5:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_5, curCoinParent.gameObject, curCoinParent.gameObject, this);
					break;
				case 6:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_6, curCoinParent.gameObject, curCoinParent.gameObject, this);
					break;
				case 7:
					combineEffect = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Employment_7, curCoinParent.gameObject, curCoinParent.gameObject, this);
					break;
			}

			//特效
			var time = 0.3f;	//設定上升特效消失時間
			var now = 0.0f;		//用來計算特效時間

			// Moves the chosen coin toward the current coin over 0.3 s in 0.03 s steps, about 11
			// frames; it finishes near the end point because of the step size.
			while (now <= time)
			{
				selectCoin.transform.position = Util.Math.RateToValue(selectCoinParent.position, curCoin.transform.position, Util.Math.ValueToRate(0.0f, time, now));	//Util.Math輔助工具，設定統一時間移動方式
				yield return new WaitForSeconds(0.03f);
				now += 0.03f;
			}
			yield break;
		}

		#region EffectEvent
		/// <summary>
		/// 閃光特效作為出現海賊王界面
		/// </summary>
		/// <param name="effect"></param>
		/// <param name="eventIndex"></param>
		/// <param name="timeEvent"></param>
		public void OnEffectReachedEventTime(BaseEffect effect, int eventIndex, BaseEffect.TimeEvent timeEvent = null)
		{
			if (combineEffect != effect)
				return;
			// Only the "ApearCoin" event of this panel's own effect swaps in the result card and
			// closes the cover.
			if (timeEvent.Name == "ApearCoin")
			{
				buttonCorver.gameObject.SetActive(false);
				
				//融合後剩餘材料
				materialList = GetMaterialList(resultData);
				curCoin.Init(resultData, true);
				if (selectCoin != null)
				{
					selectCoin.gameObject.SetActive(false);
				}
				//另外開啟小視窗顯示海盜王資訊
				SimpleCardInfoPanel panel = UIManager.Instance.Show<SimpleCardInfoPanel>();
				panel.InitClientPirate(resultData, SimpleCardInfoPanel.CloseTypeEnum.Nothing, SimpleCardInfoPanel.PosType.Right);
			}
		}

		public void OnEffectReachedTargetObject(BaseEffect effect, GameObject targer)
		{

		}

		public void OnEffectStarted(BaseEffect effect)
		{
		}

		public void OnEffectFinished(BaseEffect effect)
		{
		}

		public bool IsNull()
		{
			return this == null;
		}
		#endregion

		public void OnClickClose()
		{
			Close();
		}

		/// <summary>
		/// 關閉
		/// </summary>
		private void Close()
		{
			UIManager.Instance.Get<PiratesManagePanel>().leftCurrentCharacterInfoTap.SetSpineActive(true);
			//轉入技完畢後，更新左側海賊王展示
			PiratesManagePanel panel;
			// The left panel only switches to the result card after a finished combine; a plain
			// close leaves it unchanged.
			if (completed && resultData != null && UIManager.Instance.TryGetPanel(out panel))
			{
				panel.ChangeState(typeof(global::UI.PiratesManage.PirateInfoState), resultData, false);
			}
			UIManager.Instance.Hide<SimpleCardInfoPanel>();
			//關閉轉入技面板
			UIManager.Instance.Hide<PirateCombinePanel_New>();
		}

		/// <summary>
		/// 判斷是否有可以融合的海賊王
		/// </summary>
		/// <param name="pirateData">主海賊王</param>
		/// <param name="showPopup">是否顯示不足的提示</param>
		/// <returns></returns>
		public static bool HaveMaterial(Data.Card pirateData, bool showPopup = true)
		{
			List<Data.Card> materialList = GetMaterialList(pirateData);
			return HaveMaterial(pirateData, materialList, showPopup);
		}
		/// <summary>
		/// 判斷是否有可以融合的海賊王
		/// </summary>
		/// <param name="pirateData">主海賊王</param>
		/// <param name="materialList">可以用來融合的海賊王列表</param>
		/// <param name="showPopup">是否顯示不足的提示</param>
		/// <returns></returns>
		public static bool HaveMaterial(Data.Card pirateData, List<Data.Card> materialList , bool showPopup= true)
		{
			Metadata.Combine meta = TableDataManager.GetMetadata<Metadata.Combine>(pirateData.Rank.Grade);
			// A missing combine rule for this grade is treated as not combinable, with its own
			// popup text.
			if (meta == null)
			{
				if (showPopup)
				{
					UIManager.Instance.Create<UIPopup>()
						.Init(UIPopup.PopupStyle.CommonOk)
						.SetText(0, Enums.TextCategory.System, 722);
				}
				return false;
			}
			else if (materialList.Count >= 1 && UserDataManager.Instance.GameMoney >= meta.Gold)
			{
				return true;
			}
			else
			{
				if (showPopup)
				{
					ShowNeedMaterialPopup(pirateData, meta, materialList.Count);
				}
				return false;
			}
		}

		/// <summary>
		/// 需要金幣不足視窗
		/// </summary>
		/// <param name="pirateData"></param>
		/// <param name="meta"></param>
		/// <param name="materialCount"></param>
		public static void ShowNeedMaterialPopup(Data.Card pirateData, Metadata.Combine meta, int materialCount)
		{
			Popup.NeedMaterial popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.NeedMaterial) as NeedMaterial;
			if (popup == null)
				return;
			Metadata.Text tmp = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 723));
			if (tmp == null)
				return;
			popup.SetText(0, Enums.TextCategory.System, 639);
			// One matching material is needed; the text fills in the grade and name.
			popup.SetPrice(0, tmp.GetSubstituteText(pirateData.Rank.Grade, pirateData.GetName()), materialCount, 1);
			popup.SetPrice(1, Enums.Common.Currency.Gold, UserDataManager.Instance.GameMoney, meta.Gold);
		}

		/// <summary>
		/// 可以用來融合海賊王的海賊王列表
		/// </summary>
		/// <param name="pirateData"></param>
		/// <returns></returns>
		public static List<Data.Card> GetMaterialList(Data.Card pirateData)
		{
			PiratesManagePanel managePanel = null;
			var resultList = new List<Data.Card>();
			managePanel = UIManager.Instance.Get<PiratesManagePanel>();
			// Returns null, not an empty list, when the manage panel or its slot list is missing.
			if (managePanel == null)
				return null;
			List<UIPiratesManagePirateSlot> slots = managePanel.rightCharacterListTap.AcquireSlots;
			if (slots == null)
				return null;
			for (int i = 0; i < slots.Count; i++)
			{
				// A card counts as material only if it is another card of the same Id and grade,
				// not boarded or preset and not a favorite.
				UIPiratesManagePirateSlot slot = slots[i];
				//排除自己
				if (ReferenceEquals(slot.Data, pirateData))
					continue;
				//排除已上船或已編組
				if (slot.isBoardedOrPreseted)
					continue;
				//等級不同
				if (slot.Data.Rank.Grade != pirateData.Rank.Grade)
					continue;
				//排除我的最愛
				if (slot.Data.schemadata.Favorite)
					continue;
				//不同海賊王
				if (slot.Data.schemadata.Id != pirateData.schemadata.Id)
					continue;
				resultList.Add(slot.Data);
			}
			return resultList;
		}

		/// <summary>
		/// 資源顯示
		/// </summary>
		public void OnClickResourceShop()
		{
            PirateCoinShopPanel coinShopPanel = UIManager.Instance.Show<PirateCoinShopPanel>();
            coinShopPanel.InitNormalShop(1, 1);
		}

		private void Update()
		{
			if (resourceGold != null)
			{
				resourceGold.SetNum(UserDataManager.Instance.GameMoney);
			}
		}
	}
}
