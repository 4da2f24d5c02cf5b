/*
 * Drives the colosseum lobby screen: grade, score gauge and season countdown, boost stock, entry
 * tickets, captain coin and an auto-play toggle. Init first redraws the boost and preset views and
 * shows the communication panel. It then replays any cached personal info and sends a PersnalInfo
 * request. The static ReciveMessege and OnRecieveBoostMessege hooks find the open panel and redraw
 * it when replies arrive. Each frame, Update counts the ticket timer, updates the countdown and,
 * while SuperAutoPlay is on, tries to start a match every two seconds. A match starts only when
 * preset slot 4 holds characters and at least one ticket remains.
 */
using UnityEngine;

using System;
using UnityEngine.UI;
using Message.Module.Shop;
using UI.PiratesManage;
using UI.Communication;
using Util;
using System.IO;
using Schema.Data;
using Message.Module.Colosseum;
using Message.Module.Synchronize;
using Preset = Schema.Data.Preset;

namespace UI
{
	[UIManager.UIAtt("ColosseumInfoPanel")]
	public class ColosseumInfoPanel : UI
	{
		[SerializeField] GameObject AutoPlayOn;
		[SerializeField] GameObject AutoPlayOff;
		[SerializeField] GameObject autoTip;

		/// <summary>
		/// Captured and hidden in Awake, then shown again by OnClickCloseButton; when no
		/// StartSelectPanel is open, both steps are skipped.
		/// </summary>
		StartSelectPanel startSelectPanel;

		/// <summary>
		/// Seconds since the last auto-play attempt; it resets to zero once it passes 2, so
		/// attempts come at most once per two seconds.
		/// </summary>
		float autoTime = 0.0f;

		[SerializeField] Text boostCountText;
		[SerializeField] Image boostGaugeImage;
		[SerializeField] Text[] boostButtonTexts;

		// Info
		[Header("Info")]
		[SerializeField] Sprite[] gradeTextSprites;
		/// <summary>
		/// These arrays and the color arrays below are indexed by the grade Id in
		/// RefreshColosseumInfoUI, so each needs an entry for every grade Id.
		/// </summary>
		[SerializeField] Sprite[] gradeIconSprites;
		[SerializeField] Sprite[] gradeDecoSprites;
		[SerializeField] Sprite[] infoBordSprites;
		[SerializeField] Sprite[] scoreBordSprites;
		[SerializeField] Color[] gaugeColors;
		[SerializeField] Color[] fontColors;

		[SerializeField] Image gradeTextImage;
		[SerializeField] Image curGradeIconImage;
		[SerializeField] Image nextGradeIconImage;
		[SerializeField] Image gradeDecoImage;
		[SerializeField] Image[] infoBordImages;
		[SerializeField] Image scoreBordImage;
		[SerializeField] Image gaugeImage;
		[SerializeField] TableText scoreTableText;

		[SerializeField] Text scoreText;
		[SerializeField] Text nextScoreText;
		[SerializeField] Text dDayText;

		Metadata.Colosseum colosseumMeta;

		// Preset
		[SerializeField] Transform coinPivot;
		[SerializeField] GameObject[] DeckSlots;
		UICoin2D coin;

		[SerializeField] GameObject ticketTimer;
		[SerializeField] UIImageText ticketMinuteText;
		[SerializeField] UIImageText ticketSecondText;
		[SerializeField] UIImageText ticketHaveText;
		[SerializeField] UIImageText ticketMaxText;
		[SerializeField] GameObject ticketMaxMark;
		/// <summary>
		/// Throttles RefreshTicket requests to one per 3 seconds; it starts at zero and is
		/// decremented before the check, so the first request can go out at once.
		/// </summary>
		float ticketRefreshTimer;

		/// <summary>
		/// Hook for personal-info replies; it does nothing when the panel is not open.
		/// </summary>
		public static void ReciveMessege()
		{
			ColosseumInfoPanel panel;
			if (UIManager.Instance.TryGetPanel<ColosseumInfoPanel>(out panel) == false) { return; }
			panel.RefreshColosseumInfoUI();
		}

		void Awake()
		{
			// The tip stays visible until OnClickCloseAutoTip stores AutoTip = true.
			autoTip.SetActive(!ClientOption.Instance.AutoTip);

			AwakePresetUI();

			UIManager.Instance.TryGetPanel<StartSelectPanel>(out startSelectPanel);

			if(startSelectPanel != null ) startSelectPanel.gameObject.SetActive( false );
		}

		public void OnClickCloseAutoTip()
		{
			autoTip.SetActive(false);
			ClientOption.Instance.AutoTip = true;
			ClientOption.Instance.Save();
		}


		public void Init()
		{
			this.RefreshUI();

			// OnClickCloseButton is handed to CommunicationPanel as its close callback, so closing
			// that panel also closes this one.
			UIManager.Instance.Show<CommunicationPanel>().Init(CommunicationPanel.Initer.Colosseum, OnClickCloseButton);

			// 콜로세움 정보 요청 
			if (UserDataManager.Instance.ColosseumPersnalInfo != null)
			{
				// Cached info from an earlier visit is drawn right away; the PersnalInfo request
				// below brings fresh data that redraws it through ReciveMessege.
				CommunicationPanel.OnReceiveServerMessege(UserDataManager.Instance.ColosseumPersnalInfo);
				ReciveMessege();
			}

			PersnalInfo send = new PersnalInfo();
			Galrolio.Network.Write(send);

			// A persisted SuperAutoPlay is rechecked on entry: with no ticket it is cleared and
			// popup 595 shows, otherwise AutoPlayOff is shown in place of AutoPlayOn and
			// AutoPlayPanel opens.
			if (GlobalSave.Instance.SuperAutoPlay) {
				if (UserDataManager.Instance.Ticket < 1) {
					GlobalSave.Instance.SuperAutoPlay = false;
					var popup = UIManager.Instance.Create<UIPopup>();
					popup.Init(global::UI.UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 595);
				} else {
					AutoPlayOn.SetActive(false);
					AutoPlayOff.SetActive(true);
					UIManager.Instance.Show<AutoPlayPanel>();
				}
			} else {
				AutoPlayOn.SetActive(true);
				AutoPlayOff.SetActive(false);

				UIManager.Instance.Hide<AutoPlayPanel> ();
			}
		}
		public override void RefreshUI()
		{
			// 부스터
			RefreshBoostInfo();
			RefreshPresetUI();
		}
		void Update()
		{
			UpdateTicket();

			UpdateInfoUI();
			UpdateAutoPlay();
		}

		void UpdateAutoPlay() {
			if (GlobalSave.Instance.SuperAutoPlay == false) {
				return;
			}

			// At 60 fps autoTime passes 2.0 after about 121 frames; each time it does,
			// OnClickStart runs and sends another Search unless the preset or ticket checks block
			// it.
			autoTime += Time.deltaTime;
			if (autoTime > 2.0f) {
				autoTime = 0.0f;
				// Running out of tickets mid-session stops auto-play, puts the toggle back to
				// AutoPlayOn and closes AutoPlayPanel.
				if (UserDataManager.Instance.Ticket < 1) {
					GlobalSave.Instance.SuperAutoPlay = false;
					AutoPlayOn.SetActive(true);
					AutoPlayOff.SetActive(false);
					UIManager.Instance.Hide<AutoPlayPanel> ();
					var popup = UIManager.Instance.Create<UIPopup>();
					popup.Init(global::UI.UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 595);
				} else {
					OnClickStart ();
				}
			}
		}

		public void OnClickStart()
		{
            // 프리셋에 캐릭터가 없으면
            Preset preset = new Preset();
            // The Preset created above is replaced by TryGetValue's out value; a missing or empty
            // slot 4 opens PresetOrderPanel instead of searching.
            if (!UserDataManager.Instance.ShipPresets.TryGetValue(4, out preset) || preset.Characters.Count == 0)
            {
                OnClickPresetButton();
                return;
            }
            // 프리셋에 캐릭터가 있으면
			if(UserDataManager.Instance.Ticket < 1 )
			{
				var popup = UIManager.Instance.Create<UIPopup>();
				popup.Init( global::UI.UIPopup.PopupStyle.CommonOk ).SetText( 0, Enums.TextCategory.System, 595 );
			}
			else
			{
				// The ticket count is only checked on the client here; the Search request asks the
				// server for a match.
				Search search = new Search();
				Galrolio.Network.Write(search);
			}
		}

		public void OnClickCloseButton()
		{
			if( startSelectPanel != null ) startSelectPanel.gameObject.SetActive( true );

			UIManager.Instance.Hide<ColosseumInfoPanel> ();
			UIManager.Instance.Hide<CommunicationPanel> ();
		}


		/// <summary>
		/// The ticket and preset checks run before the toggle, so auto-play can only be switched on
		/// with a ticket and a filled slot 4; with no ticket it is forced off.
		/// </summary>
		public void OnAutoPlay()
		{
			if (UserDataManager.Instance.Ticket < 1) {
				GlobalSave.Instance.SuperAutoPlay = false;
				var popup = UIManager.Instance.Create<UIPopup>();
				popup.Init(global::UI.UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 595);
				AutoPlayOn.SetActive (true);
				AutoPlayOff.SetActive (false);
				return;
			}

            Preset preset = new Preset();
            if (!UserDataManager.Instance.ShipPresets.TryGetValue(4, out preset) || preset.Characters.Count == 0)
            {
                AutoPlayOn.SetActive(true);
                AutoPlayOff.SetActive(false);
                OnClickPresetButton();
                return;
            }

			GlobalSave.Instance.SuperAutoPlay = !GlobalSave.Instance.SuperAutoPlay;
			if (GlobalSave.Instance.SuperAutoPlay) {
				AutoPlayOn.SetActive (false);
				AutoPlayOff.SetActive (true);

				UIManager.Instance.Show<AutoPlayPanel> ();
			} else {
				AutoPlayOn.SetActive (true);
				AutoPlayOff.SetActive (false);

				UIManager.Instance.Hide<AutoPlayPanel> ();
			}
		}
		/// <summary>
		/// With Honor 100 and Amount 5, honorPerUnit is 20. At 130 honor the count is 6 and the
		/// gauge is full. At 15 honor the count is 0 and the gauge is 15 % 20 / 20 = 0.75.
		/// </summary>
		public void RefreshBoostInfo()
		{
			Metadata.Boost meta1 = TableDataManager.GetMetadata<Metadata.Boost>(Config.Colosseum.HonorBoost1);
			Metadata.Text text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key( Enums.TextCategory.System, 405 ) );

			int honorPerUnit = meta1.Honor / meta1.Amount;
			int boostCount = (int)UserDataManager.Instance.Honor / honorPerUnit;

			boostCountText.text = boostCount.ToString();
			if (boostCount > 0) {
				boostGaugeImage.fillAmount = 1;
			} else {
				boostGaugeImage.fillAmount = (int)UserDataManager.Instance.Honor % honorPerUnit / (float)honorPerUnit;
			}

			int amount = meta1.Amount;
			// Text 405 is filled with each boost's Amount to label the two buttons.
			boostButtonTexts[0].text = text.GetSubstituteText(amount);

			amount = TableDataManager.GetMetadata<Metadata.Boost>(Config.Colosseum.HonorBoost2).Amount;
			boostButtonTexts[1].text = text.GetSubstituteText(amount);
		}
		/// <summary>
		/// number 0 picks HonorBoost1, 1 picks HonorBoost2, and any other value returns. Honor
		/// below the boost's cost shows popup 533 and sends nothing.
		/// </summary>
		public void OnClickBoostOpenButton(int number)
		{
			Metadata.Boost meta = null;
			if (number == 0) {
				meta = TableDataManager.GetMetadata<Metadata.Boost>(Config.Colosseum.HonorBoost1);
			}
			else if (number == 1) {
				meta = TableDataManager.GetMetadata<Metadata.Boost>(Config.Colosseum.HonorBoost2);
			}

			if (meta == null)
			{ return; }

			if ((int)UserDataManager.Instance.Honor < meta.Honor)
			{
				UIPopup popup = UIManager.Instance.Create<UIPopup>();
				var defaultPopup = popup.Init(UIPopup.PopupStyle.CommonOk);
				defaultPopup.SetText(0, Enums.TextCategory.System, 533);
				return;
			}

			Boost send = new Boost() { Id = meta.Id };
			Galrolio.Network.Write(send); // 네트워크 요청 준비

			// The wait panel covers the pending Boost request; the reply reaches
			// OnRecieveBoostMessege, which redraws the boost info.
			UIManager.Instance.Show<NetworkPreWaitPanel>();
		}
		public static void OnRecieveBoostMessege()
		{
			ColosseumInfoPanel panel = null;
			if (UIManager.Instance.TryGetPanel<ColosseumInfoPanel> (out panel) == false) {
				return ;
			}

			panel.RefreshBoostInfo ();
		}

		/// <summary>
		/// The grade comes from the score; promotion becomes the next grade's Promotion threshold,
		/// or 1 at the last grade or when the next entry is missing.
		/// </summary>
		void RefreshColosseumInfoUI()
		{
			int score = UserDataManager.Instance.ColosseumScore;
			colosseumMeta = Metadata.Colosseum.GetGradeByScore(score);
			int gradeLv = colosseumMeta.Id;
			int promotion = colosseumMeta.Promotion;

			var colosseumMetas = TableDataManager.GetMetadatas<Metadata.Colosseum>();
			if (colosseumMeta.Id >= colosseumMetas.Count - 1)
			{
				promotion = 1;
			}
			else
			{
				var nextMeta = TableDataManager.GetMetadata<Metadata.Colosseum>(gradeLv + 1);
				if (nextMeta == null)
				{
					promotion = 1;
				}
				else
				{
					promotion = nextMeta.Promotion;
				}
			}

			gradeTextImage.sprite = gradeTextSprites[gradeLv];
			curGradeIconImage.sprite = gradeIconSprites[gradeLv];
			if (gradeLv + 1 <= gradeIconSprites.Length - 1)
			{
				nextGradeIconImage.sprite = gradeIconSprites[gradeLv + 1];
				// With a current Promotion of 1000, a next one of 1500 and a score of 1200, the
				// fill is (1200 - 1000) / (1500 - 1000) = 0.4.
				gaugeImage.fillAmount = ((float)score - colosseumMeta.Promotion) / ((float)promotion - colosseumMeta.Promotion);
				nextScoreText.text = promotion.ToString();

				scoreTableText.Init(Enums.TextCategory.System, 401);
			}
			else
			{
				// At the top icon the gauge is full, nextScoreText shows ColosseumRate with a
				// percent sign, and label 417 replaces 401.
				nextGradeIconImage.sprite = gradeIconSprites[gradeIconSprites.Length - 1];
				gaugeImage.fillAmount = 1f;
				nextScoreText.text = (UserDataManager.Instance.ColosseumRate).ToString() + "%";

				scoreTableText.Init(Enums.TextCategory.System, 417);
			}
			gradeDecoImage.sprite = gradeDecoSprites[gradeLv];

			for (int i = 0; i < infoBordImages.Length; ++i)
			{
				infoBordImages[i].sprite = infoBordSprites[gradeLv];
			}
			scoreBordImage.sprite = scoreBordSprites[gradeLv];

			gaugeImage.color = gaugeColors[gradeLv];
			scoreText.color = fontColors[gradeLv];
			nextScoreText.color = fontColors[gradeLv];
			dDayText.color = fontColors[gradeLv];

			scoreText.text = score.ToString();
		}

		/// <summary>
		/// Called every frame from Update, so the countdown ticks live.
		/// </summary>
		public void UpdateInfoUI()
		{
			dDayText.text = Metadata.Text.GetDDayString(UserDataManager.Instance.ColosseumFinishTime, Enums.TimeTextType.D_H_M_S);
		}

		public void OnClickSeasonRewardButton()
		{
			UIManager.Instance.Show<ColosseumRewardPanel>().Init();
		}

		void AwakePresetUI()
		{
			// Only logs the selected slot as a zero-based index.
			int curPreset = UserDataManager.Instance.SelectedPresetSlot - 1;
			Util.Debug.Log("CurPreset : " + curPreset);
		}
		public void RefreshPresetUI()
		{
			Data.Card captain = UserDataManager.Instance.GetCaptrainData();
			if (captain == null) { return; }

			// The coin is created once under coinPivot and reused; each refresh re-inits it with
			// the current captain, and nothing changes when there is no captain.
			if (coin == null)
			{
				coin = UIManager.Instance.Create<UICoin2D>(coinPivot);
			}
			if (coin == null)
			{ return; }
			coin.Init(captain, true);
		}

		public void OnClickCaptainCoin()
		{
			UIManager.Instance.Show<PiratesManagePanel>().Init(typeof( PirateListState ), null);
		}

		public void OnClickChanegePresetCoin()
		{
			UIManager.Instance.Show<PiratesManagePanel>().Init(typeof(ColoPresetChangeState), null);
		}

		/// <summary>
		/// presetNum is zero-based and stored as presetNum + 1. A failed selection, or a selected
		/// deploy with no characters, shows popup 446. In the second case the previous slot is
		/// restored.
		/// </summary>
		public void OnClickPresetButton(int presetNum)
		{
			var oldValue = UserDataManager.Instance.SelectedPresetSlot;
			if( !UserDataManager.Instance.SeletPreset(presetNum + 1) )
			{
				var popup = UIManager.Instance.Create<UIPopup>(); 
				var defaultPopup = popup.Init(UIPopup.PopupStyle.CommonOk);
				defaultPopup.SetText(0, Enums.TextCategory.System, 446);
				return;
			}

			if (UserDataManager.Instance.ShipDeployData.AllCharacters.Count <= 0)
			{
				var popup = UIManager.Instance.Create<UIPopup>();
				var defaultPopup = popup.Init(UIPopup.PopupStyle.CommonOk);
				defaultPopup.SetText(0, Enums.TextCategory.System, 446);
				UserDataManager.Instance.SeletPreset(oldValue);
				return;
			}

			RefreshPresetUI();
		}

		/// <summary>
		/// This overload takes no argument; it opens PresetOrderPanel and passes this panel to it.
		/// </summary>
		public void OnClickPresetButton()
		{
			PresetOrderPanel panel = UIManager.Instance.Show<PresetOrderPanel>();
			panel.Init(this);
		}

		/// <summary>
		/// At or above MaxTicket the timer hides and the max mark shows. Otherwise the time left
		/// until RefreshTicket shows as minutes and seconds. Only the Minutes component is used, so
		/// 1:05:30 shows 5 and 30.
		/// </summary>
		void UpdateTicket()
		{
			ticketRefreshTimer -= Time.deltaTime;
			if (UserDataManager.Instance.Ticket >= UserDataManager.Instance.MaxTicket)
			{
				ticketTimer.SetActive(false);
				ticketMaxMark.gameObject.SetActive(true);
			}
			else
			{
				ticketTimer.SetActive(true);
				ticketMaxMark.gameObject.SetActive(false);

				// 시간 갱신
				TimeSpan span = UserDataManager.Instance.RefreshTicket - DateTime.UtcNow;
				if (span > TimeSpan.Zero)
				{
					ticketMinuteText.SetNum(span.Minutes);
					ticketSecondText.SetNum(span.Seconds);
					UserDataManager.Instance.TicketNeedRefresh = false;
				}
				else
				{
					UserDataManager.Instance.TicketNeedRefresh = true;
					ticketMinuteText.SetNum(0);
					ticketSecondText.SetNum(0);
				}

				// Once the refresh time has passed, a RefreshTicket request goes out at most every
				// 3 seconds until the server moves the time forward.
				if (UserDataManager.Instance.TicketNeedRefresh && ticketRefreshTimer < 0.0f)
				{
					RefreshTicket send = new RefreshTicket();
					Galrolio.Network.Write(send);
					ticketRefreshTimer = 3.0f;
				}
			}

			// The held and max counts update every frame whether or not the timer is shown.
			ticketHaveText.SetNum(UserDataManager.Instance.Ticket);
			ticketMaxText.SetNum(UserDataManager.Instance.MaxTicket);
		}

		public void OnClickBuyTicket()
		{
			PirateCoinShopPanel panel = UIManager.Instance.Show<PirateCoinShopPanel>();
		    panel.InitNormalShop(4, 1);
		}
	}
}
