/*
 * Awakening screen for pirate cards: Init lists the crew panel's cards of grade 3 or higher,
 * picking one loads its five awake skill slots, and confirming sends an Awake request to the
 * server. The reply comes in through the static OnReciveAwakeMsg, which finds the open panel and
 * runs AwakeCompleteCoroutine to play effects, move the previous awake skill into oldAwakeSkill
 * and offer rollback. Rollback has the same shape: a request, then OnReciveRollbackMsg and
 * RollbackCompleteCoroutine restore the previous skill. buttonCorver is raised from each request
 * until its reply coroutine lowers it, and Escape is ignored meanwhile; closing hands curData back
 * to the crew panel's info state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UI.PiratesManage;

namespace UI {
	[UIManager.UIAtt("PirateAwakePanel_New")]
	public class PirateAwakePanel_New : UI {
		[SerializeField] private PirateAwakePirateSlot_New pirateSlotPrefap;
		[SerializeField] private Util.SyncPosition selecterPrefap;
		[SerializeField] private Material grayScale;
		[SerializeField] private Transform pirateSlotParent;
		[SerializeField] private Transform selecterParent;
		[SerializeField] private UIImageText goldCost;
		[SerializeField] private UIImageText beerHave;
		[SerializeField] private UIImageText beerCost;
		[SerializeField] private Transform coinParent;
		/// <summary>
		/// Five skill slots in awake order; the index is the Awake level minus one, e.g. Awake 3
		/// uses awkeList[2], and OnSelectPirateSlot fills indexes 0 to 4 directly.
		/// </summary>
		[SerializeField] private PirateAwakeSkillSlot_New[] awkeList;
		/// <summary>
		/// Holds the skill that was active before the last awake; non-null Metadata means a
		/// rollback is still possible and makes switching cards or closing ask for confirmation
		/// first.
		/// </summary>
		[SerializeField] private SkillInfo oldAwakeSkill;
		[SerializeField] private SkillInfo nowAwakeSkillInfo;
		[SerializeField] private UnityEngine.UI.Image awakeButtonimage;

		[SerializeField] private GameObject rollbackButton;
		[SerializeField] private GameObject needMaterialButton;
		[SerializeField] private GameObject buttonCorver;
		[SerializeField] private UIImageText resourceGold;

		/// <summary>
		/// The selected card's current awake skill; null means it has none yet, which picks popup
		/// text 249 over 250 in OnClickConfirm.
		/// </summary>
		private Metadata.Skill nowAwakedSkillMeta;
		private Data.Card curData;
		private UICoin2D coin;
		private Util.SyncPosition selecter;
		private List<Effect.BaseEffect> loopEffects = new List<Effect.BaseEffect>();
		private int lastAwakeIndex;
		private bool awaked;
		/// <summary>
		/// Slot waiting to be applied; set by SelectPirateSlot and cleared by OnSelectPirateSlot
		/// once curData takes over.
		/// </summary>
		private PirateAwakePirateSlot_New curPirateSlot;

		public delegate void Calback();
		private Calback calback;

		public override bool IsStackable() {
			return true;
		}

		public override void OnClickEscape() {
			
			// Escape is ignored while buttonCorver is active (a request is in progress).
			if(buttonCorver.activeSelf){
				return;
			}
			
			OnClickClose();
		}

		/// <summary>
		/// Refreshes owned and required gold and beer every frame, so the numbers follow balance
		/// changes without events; the int casts truncate the stored values.
		/// </summary>
		void Update(){
			if(resourceGold != null){
				resourceGold.SetNum((int)UserDataManager.Instance.GameMoney);
			}
			if(goldCost != null){
				goldCost.SetNum(Config.Awake.Gold);
			}
			if(beerHave != null){
				beerHave.SetNum((int)UserDataManager.Instance.MagicBeer);
			}
			if(beerCost != null){
				beerCost.SetNum(Config.Awake.Beer);
			}
		}

		/// <summary>
		/// Builds one slot per material card under pirateSlotParent, and selects the one whose UID
		/// matches curPirate straight away; the selecter is created once and reused on later calls.
		/// </summary>
		public void Init(Data.Card curPirate = null){
			if(selecter == null){
				selecter = Instantiate(selecterPrefap) as Util.SyncPosition;
				selecter.transform.SetParent(selecterParent, false);
			}
			List<Data.Card> materialList = GetMaterialList();

			for(int i = 0; i < materialList.Count; i++){
				Data.Card material = materialList[i];
				PirateAwakePirateSlot_New slot = Instantiate(pirateSlotPrefap) as PirateAwakePirateSlot_New;
				slot.Init(material, this);
				slot.transform.SetParent(pirateSlotParent, false);
				if(curPirate != null && material.schemadata.UID == curPirate.schemadata.UID){
					SelectPirateSlot(slot);
				}
			}

			// Both buttons start hidden and are shown only by the awake reply.
			rollbackButton.SetActive(false);
			needMaterialButton.SetActive(false);
		}

		/// <summary>
		/// Opened from the crew screen's awake state; calback runs when the panel closes.
		/// </summary>
		public void Init(Data.Card curPirate, Calback calback){
			this.calback = calback;
			Init(curPirate);
		}

		/// <summary>
		/// The card is applied at once, or, when an earlier awake could still be rolled back, only
		/// after popup 252 is accepted, because applying resets oldAwakeSkill and drops that
		/// rollback. The selection marker moves to the slot immediately, before the popup is
		/// answered.
		/// </summary>
		public void SelectPirateSlot(PirateAwakePirateSlot_New curPirateSlot){
			if(curPirateSlot == null){
				return;
			}
			if(coin == null){
				coin = UIManager.Instance.Create<UICoin2D>(coinParent);
			}
			this.curPirateSlot = curPirateSlot;

			if (oldAwakeSkill.Metadata != null) {
				global::UI.Popup.DefualtPopupStyle popup = (UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOkCancel));
				popup.SetText(0, Enums.TextCategory.System, 252);
				popup.AddButtonEvent(0, OnSelectPirateSlot, true);
			}
			else {
				OnSelectPirateSlot();
			}

			selecter.Init(curPirateSlot.gameObject, false);
		}

		/// <summary>
		/// Resets the view for the chosen card: ReturnAllSlot opens the slot at Awake minus one and
		/// closes the rest, e.g. Awake 2 opens awkeList[1]; with Awake 0 the index -1 matches no
		/// slot, so all close.
		/// </summary>
		void OnSelectPirateSlot(){
			rollbackButton.SetActive(false);
			DestroyEffect();
			curData = curPirateSlot.Data;
			ReturnAllSlot(false, curData.schemadata.Awake - 1);
			coin.Init(curPirateSlot.Data, true);
			awkeList[0].Init(curPirateSlot.Data.metadata.A_Skill0, this);
			awkeList[1].Init(curPirateSlot.Data.metadata.A_Skill1, this);
			awkeList[2].Init(curPirateSlot.Data.metadata.A_Skill2, this);
			awkeList[3].Init(curPirateSlot.Data.metadata.A_Skill3, this);
			awkeList[4].Init(curPirateSlot.Data.metadata.A_Skill4, this);
			oldAwakeSkill.Init(null, Enums.Skill.SkillSourceType.Awake, false);
			nowAwakedSkillMeta = curPirateSlot.Data.GetAwakeSkill();
			curPirateSlot = null;
		}

		//<summary>각성 실행 버튼</summary>
		public void OnClickConfirm(){
			// Needs a selected card and enough gold and beer; CheckMaterial shows the shortage
			// popup itself when it returns false.
			if(curData == null) {
				return;
			}
			if(!CheckMaterial()) {
				return;
			}

			// Text 249 when the card has no awake skill yet, 250 when one would be replaced;
			// either way OK sends the request.
			if(nowAwakedSkillMeta == null) {
				global::UI.Popup.DefualtPopupStyle popup = (UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOkCancel));
				popup.SetText(0, Enums.TextCategory.System, 249);
				popup.AddButtonEvent(0, OnConfirm, true);
			}
			else {
				global::UI.Popup.DefualtPopupStyle popup = (UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOkCancel));
				popup.SetText(0, Enums.TextCategory.System, 250);
				popup.AddButtonEvent(0, OnConfirm, true);
			}
		}

		//<summary>각성 실행</summary>
		public void OnConfirm() {
			// Clears the previous rollback state before sending, and raises buttonCorver until the
			// reply coroutine lowers it.
			DestroyEffect();
			oldAwakeSkill.Init(null, Enums.Skill.SkillSourceType.Awake, false);
			buttonCorver.gameObject.SetActive(true);
			Galrolio.Network.Write<Message.Module.Port.Awake>(new Message.Module.Port.Awake { UID = curData.schemadata.UID }, true);
		}

		//<summary>각성 완료</summary>
		public static void OnReciveAwakeMsg() {
			// Static so the network side can call it without a reference; does nothing when the
			// panel is not open, otherwise runs the coroutine on that instance.
			PirateAwakePanel_New ui;
			if (!(UIManager.Instance.TryGetPanel(out ui)))
				return;

			ui.StartCoroutine(ui.AwakeCompleteCoroutine());
		}
		
		public IEnumerator AwakeCompleteCoroutine() {
			// Runs after the cost is paid: if another awake is no longer affordable, the button
			// turns grey and the shortage button appears.
			if ((int)UserDataManager.Instance.GameMoney < Config.Awake.Gold ||
				(int)UserDataManager.Instance.MagicBeer < Config.Awake.Beer) {
				awakeButtonimage.material = grayScale;
				needMaterialButton.SetActive(true);
			}

			Effect.BaseEffect effect = null;

			// Effect_Awake_2 plays on every slot and is kept in loopEffects so DestroyEffect can
			// remove it after the 1.3 second wait.
			for (int i = 0; i < awkeList.Length; i++) {
				var slot = awkeList[i];
				if (slot == null) continue;

				effect = Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Awake_2, slot.gameObject, slot.gameObject);

				if (effect == null) continue;

				loopEffects.Add(effect);
			}

			yield return new WaitForSeconds(1.3f);
			
			DestroyEffect();
			ReturnAllSlot();
			
			// The skill held before the reply becomes the rollback target and the card's new awake
			// skill is read again; rollback is offered only if a previous skill existed.
			oldAwakeSkill.Init(nowAwakedSkillMeta, Enums.Skill.SkillSourceType.Awake, false);
			nowAwakedSkillMeta = curData.GetAwakeSkill();

			buttonCorver.gameObject.SetActive(false);
			rollbackButton.SetActive(oldAwakeSkill.Metadata == null ? false : true);
			
			// The slot lookup below relies on exactly five slots; any other length ends here
			// without highlighting the new level.
			if (awkeList.Length != 5) {
				yield break;
			}

			// Awake levels 1 to 5 map to indexes 0 to 4, so this is the slot of the level just
			// reached.
			var awakeSlot = awkeList[curData.schemadata.Awake - 1];
			if (awakeSlot == null) {
				yield break;
			}

			effect = Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Awake_3, awakeSlot.gameObject, awakeSlot.gameObject);
			if (effect != null) {
				loopEffects.Add(effect);
			}

			effect = Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Awake_4, awakeSlot.gameObject, awakeSlot.gameObject);
			if (effect != null) {
				loopEffects.Add(effect);
			}

			// All slots close first so only the new level's slot plays its open animation.
			ReturnAllSlot();
			awakeSlot.PlayAnim();
		}

		/// <summary>
		/// Opens the slot at index open and closes every other one; useFinished switches to the
		/// finished-state animations. The default -1 matches no index, so every slot closes.
		/// </summary>
		private void ReturnAllSlot(bool useFinished = false, int open = -1) {
			for (int i = 0; i < awkeList.Length; i++) {
				var slot = awkeList[i];
				if (slot == null) continue;
				if (open == i) {
					if (useFinished) {
						slot.PlayFinishedAnim();
					}
					else {
						slot.PlayAnim();
					}
				}
				else {
					if (useFinished) {
						slot.ReturnFinishedAnim();
					}
					else {
						slot.ReturnAnim();
					}
				}
			}
		}

		/// <summary>
		/// Destroys each tracked effect, skipping null entries, and empties the list so a second
		/// call does nothing.
		/// </summary>
		private void DestroyEffect() {
			for (int i = 0; i < loopEffects.Count; i++) {
				var effect = loopEffects[i];
				if (effect == null) continue;
				Destroy(effect.gameObject);
			}
			loopEffects.Clear();
		}

		/// <summary>
		/// Asks with popup 253 before sending the rollback request for curData.
		/// </summary>
		public void OnClickRollback() {
			if(curData == null) return;
			global::UI.Popup.DefualtPopupStyle popup = (UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOkCancel));
			popup.SetText(0, Enums.TextCategory.System, 253);
			popup.AddButtonEvent(0, OnClickRollbackCallback, true);
		}

		/// <summary>
		/// The rollback button hides at once and buttonCorver stays up until
		/// RollbackCompleteCoroutine lowers it.
		/// </summary>
		void OnClickRollbackCallback() {
			rollbackButton.SetActive(false);
			buttonCorver.gameObject.SetActive(true);
			Galrolio.Network.Write<Message.Module.Port.RollbackAwake>(new Message.Module.Port.RollbackAwake {UID = curData.schemadata.UID}, true);
		}

		public static void OnReciveRollbackMsg() {
			PirateAwakePanel_New ui;
			if (!(UIManager.Instance.TryGetPanel<PirateAwakePanel_New>(out ui)))
				return;

			ui.StartCoroutine(ui.RollbackCompleteCoroutine());
		}
		
		/// <summary>
		/// Makes the stored previous skill current again and clears oldAwakeSkill, so only one step
		/// can be undone. Awake 0 leaves no slot to open; otherwise the slot at Awake minus one
		/// plays its open animation.
		/// </summary>
		public IEnumerator RollbackCompleteCoroutine() {
			ReturnAllSlot();
			DestroyEffect();
			
			nowAwakedSkillMeta = oldAwakeSkill.Metadata;
			oldAwakeSkill.Init(null, Enums.Skill.SkillSourceType.Awake, false);
			
			buttonCorver.gameObject.SetActive(false);
			rollbackButton.SetActive(false);

			if(curData.schemadata.Awake == 0) {
				yield break;
			}

			var awakeSlot = awkeList[curData.schemadata.Awake - 1];
			if (awakeSlot == null) {
				yield break;
			}
			awakeSlot.PlayAnim();
		}

		/// <summary>
		/// While rollback is still available, closing asks for confirmation with popup 252 first.
		/// </summary>
		public void OnClickClose() {
			if(rollbackButton.activeSelf) {
				global::UI.Popup.DefualtPopupStyle popup = (UIManager.Instance.Create<UIPopup>(null).Init(UIPopup.PopupStyle.CommonOkCancel));
				popup.SetText(0, Enums.TextCategory.System, 252);
				popup.AddButtonEvent(0, OnClose, true);
			}
			else {
				OnClose();
			}
		}


		/// <summary>
		/// Turns the crew panel's character spine back on, switches that panel to PirateInfoState
		/// for curData, runs the stored callback, then hides this panel.
		/// </summary>
		private void OnClose() {
			DestroyEffect();
			UIManager.Instance.Get<global::UI.PiratesManage.PiratesManagePanel>().leftCurrentCharacterInfoTap.SetSpineActive(true);

			global::UI.PiratesManage.PiratesManagePanel pmp;
			if (UIManager.Instance.TryGetPanel(out pmp)) {
				pmp.ChangeState(typeof(PirateInfoState), curData, false);
			}
			if (calback != null) {
				calback();
			}
			UIManager.Instance.Hide<PirateAwakePanel_New>();
		}

		/// <summary>
		/// Static so other screens can test awake costs; e.g. with a gold cost of 1000, holding 999
		/// gold fails and shows the shortage popup.
		/// </summary>
		public static bool CheckMaterial() {
			if((int)UserDataManager.Instance.GameMoney < Config.Awake.Gold ||
			   (int)UserDataManager.Instance.MagicBeer < Config.Awake.Beer) {
				ShowNeedMaterialPopup();
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Lists current beer and gold against the awake costs; it stops without filling the popup
		/// if creation yields another popup type or text 723 is missing.
		/// </summary>
		public static void ShowNeedMaterialPopup() {
			var popup = UIManager.Instance.Create<UIPopup>(null)
				.Init(UIPopup.PopupStyle.NeedMaterial) as global::UI.Popup.NeedMaterial;
			
			if (popup == null)
				return;
			
			Metadata.Text metaTitle = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 723));
			if (metaTitle == null) {
				return;
			}
			
			popup.SetText(0, Enums.TextCategory.System, 639);
			popup.SetPrice(0, Enums.Common.Currency.MagicBeer, (int) UserDataManager.Instance.MagicBeer, Config.Awake.Beer);
			popup.SetPrice(1, Enums.Common.Currency.Gold, (int) UserDataManager.Instance.GameMoney, Config.Awake.Gold);
		}

		public void OnClickNeedMaterial() {
			ShowNeedMaterialPopup();
		}

		/// <summary>
		/// Collects cards of grade 3 or higher from the crew panel's acquired slots in slot order;
		/// returns null, not an empty list, when the panel or its slot list is missing.
		/// </summary>
		public static List<Data.Card> GetMaterialList() {
			global::UI.PiratesManage.PiratesManagePanel piratesManagePanel = null;
			List<Data.Card> materialList = new List<Data.Card>();

			piratesManagePanel = UIManager.Instance.Get<global::UI.PiratesManage.PiratesManagePanel>();

			if (piratesManagePanel == null) {
				return null;
			}

			List<global::UI.PiratesManage.UIPiratesManagePirateSlot> piratesSlotList
				= piratesManagePanel.rightCharacterListTap.AcquireSlots;

			if (piratesSlotList == null) {
				return null;
			}

			for (int i = 0; i < piratesSlotList.Count; i++) {
				if (piratesSlotList[i].Data.Rank.Grade < 3) {
					continue;
				}
				materialList.Add(piratesSlotList[i].Data);
			}
			
			return materialList;
		}

		public void OnClickResourceShop() {
			PirateCoinShopPanel shop = UIManager.Instance.Show<PirateCoinShopPanel>();
			shop.InitNormalShop(1, 1);
		}
	}
}
