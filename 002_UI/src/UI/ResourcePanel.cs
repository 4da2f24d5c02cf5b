/*
 * A top bar that shows the player's profile, currencies, wanted-point rank and three refilling
 * resources, reading every value from UserDataManager. OpenedResource is a bit mask of
 * ResourceType flags that callers set through AddResourcePanel and RemoveResourcePanel. The state
 * decides whether the open and close buttons appear, and whether every normal element shows or
 * only the masked ones. Init picks the state and draws everything once. Update then keeps the
 * three refill countdowns running each frame and asks the server for a refresh, throttled, once a
 * countdown has run out. The plus buttons open the coin shop with a per-resource first argument.
 */
using Enums;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Util;

namespace UI {
  [UIManager.UIAtt("ResourcePanel")]
  public class ResourcePanel : UI {
    /// <summary>
    /// Flag values are powers of two so they can combine in OpenedResource, and their order matches
    /// resourceElements: RefreshState walks the bits upward from 1 and advances one element per
    /// bit. AllNomals is 127 and All is 255.
    /// </summary>
    public enum ResourceType {
      Profile = 1,
      Gold = 2,
      Gem = 4,
      Rudder = 8,
      Ticket = 16,
      MagicBeer = 32,
      WantedPoint = 64,
      AllNomals = Profile | Gold | Gem | Rudder | Ticket | MagicBeer | WantedPoint,
      PlunderRubbur = 128,
      All = Profile | Gold | Gem | Rudder | Ticket | MagicBeer | WantedPoint | PlunderRubbur,
    }


    /// <summary>
    /// Opened shows every normal element with the close button. Closed shows only masked elements
    /// with the open button. Locked shows masked elements with neither button.
    /// </summary>
    public enum StateType {
      Opened,
      Closed,
      Locked,
    }

    /// <summary>
    /// Bit mask of ResourceType flags, read by RefreshState and by the three Update methods.
    /// RefreshState must run again for element visibility to follow a change.
    /// </summary>
    public int OpenedResource;
    private StateType state = StateType.Closed;

    [SerializeField] GameObject openButton = null;
    [SerializeField] GameObject closeButton = null;
		/// <summary>
		/// One element per ResourceType bit, in bit order; RefreshState indexes eight entries when
		/// Closed or Locked.
		/// </summary>
		[SerializeField] GameObject[] resourceElements = null;

    [SerializeField, Header("Profile")] private UIImageText profileLevel = null;
    [SerializeField] Text profileName = null;
    [SerializeField] GameObject renameButton = null;

    [SerializeField, Header("WantedPoint")]Sprite[] wantedPointGradeSprites = null;
		[SerializeField] Image wantedPointGradeImage = null;
    [SerializeField] private UIImageText wantedPointHaveText = null;
    [SerializeField] private UIImageText wantedPointNextText = null;
		[SerializeField] Image wantedPointGuageImage = null;
    [SerializeField] GameObject wantedAsk = null;

    [SerializeField, Header("Gold")] private UIImageText goldText = null;

    [SerializeField, Header("SkullGem")] private UIImageText gemText = null;

    [SerializeField, Header("Rudder")] private GameObject rudderTimer = null;
    [SerializeField] private UIImageText rudderMinuteText = null;
    [SerializeField] private UIImageText rudderSecondText = null;
    [SerializeField] private UIImageText rudderHaveText = null;
    [SerializeField] private UIImageText rudderMaxText = null;
    [SerializeField] GameObject rudderMaxMark = null;
    /// <summary>
    /// Counts down by frame time. A rudder refresh request is only sent while it is below zero, and
    /// sending resets it to 3, which spaces requests at least three seconds apart.
    /// </summary>
    private float rudderRefreshTimer = 0;

    [SerializeField, Header("Ticket")] private GameObject ticketTimer = null;
    [SerializeField] private UIImageText ticketMinuteText = null;
		[SerializeField] private UIImageText ticketSecondText = null;
    [SerializeField] private UIImageText ticketHaveText = null;
    [SerializeField] private UIImageText ticketMaxText = null;
    [SerializeField] GameObject ticketMaxMark = null;
    /// <summary>
    /// The same three-second throttle, for ticket refresh requests.
    /// </summary>
    private float ticketRefreshTimer = 0;

    [SerializeField, Header("MagicBeer")] private UIImageText magicBeerText = null;

    [SerializeField, Header("PlunderRubbur")] private GameObject plunderRubburTimer = null;
    [SerializeField] private UIImageText plunderRubburMinuteText = null;
    [SerializeField] private UIImageText plunderRubburSecondText = null;
    [SerializeField] private UIImageText plunderRubburHaveText = null;
    [SerializeField] private UIImageText plunderRubburMaxText = null;
    [SerializeField] GameObject plunderRubburMaxMark = null;
    /// <summary>
    /// The same three-second throttle, for plunder refresh requests.
    /// </summary>
    private float plunderRubburRefreshTimer = 0;

    /// <summary>
    /// Only an exact match with AllNomals forces Locked. For example, a mask of 127 locks the
    /// panel, while 255, which adds PlunderRubbur, keeps the requested state.
    /// </summary>
    public void Init(StateType state = StateType.Closed) {
      if (OpenedResource == (int) ResourceType.AllNomals) {
        this.state = StateType.Locked;
      }
      else {
        this.state = state;
      }

      // RefreshUI fills in the values first, and RefreshState then sets which elements and buttons
      // are visible.
      RefreshUI();
      RefreshState();
    }

    public void RemoveResourcePanel(ResourceType type) {
      // Only the mask changes here; Init, Lock, Unlock or a button click is needed before the
      // visible elements follow.
      OpenedResource = BitOption.RemoveMaskFromMask(OpenedResource, (int) type);
    }

    public void AddResourcePanel(ResourceType type) {
      OpenedResource = BitOption.CombineMask(OpenedResource, (int) type);
    }

    /// <summary>
    /// Lock and Unlock redraw visibility at once; Unlock always returns to Closed, never to Opened.
    /// </summary>
    public void Lock() {
      state = StateType.Locked;
      RefreshState();
    }

    public void Unlock() {
      state = StateType.Closed;
      RefreshState();
    }

    public void OnClickOpenButton() {
			state = StateType.Opened;
			RefreshState ();
		}

		public void OnClickCloseButton() {
			state = StateType.Closed;
			RefreshState ();
		}


    public void OnClickProfileNameChange() {
      UIManager.Instance.Show<RenamePopup>().Init(RenamePopup.RenameType.User);
    }

    public void OnClickProfileLevel() {
      UIManager.Instance.Show<UIExtensionClear>().DontDisplayEffect();
    }

    public override void RefreshUI() {
      // The rename button is only offered while the port scene is current.
      if (SceneManager.Instance.CurrentScene is Scene.PortScene) {
        renameButton.SetActive(true);
      } else {
        renameButton.SetActive(false);
      }

      string name = UserDataManager.Instance.UserName;

			// A player with no name yet sees system text 321 in place of a name.
			profileName.text = string.IsNullOrEmpty(name)
				? TableDataManager.GetMetadata<Metadata.Text>(
					new Metadata.Text.Key(Enums.TextCategory.System, 321)
				).GetText()
				: name;

			profileLevel.SetNum(UserDataManager.Instance.UserLevel);
			goldText.SetNum((int)UserDataManager.Instance.GameMoney);
			gemText.SetNum((int)UserDataManager.Instance.CashMoney);
			magicBeerText.SetNum((int)UserDataManager.Instance.MagicBeer);

			// The refill displays are also drawn here, so they are current before the first
			// Update.
			RefreshWantedPoint();
			UpdateRudder();
			UpdateTicket();
      UpdatePlunderRudder();
		}


    /// <summary>
    /// Walks every WantedEvent the player qualifies for by level and wanted points, and raises
    /// WantedEventStep to the highest qualifying Id above the saved step, keeping that event's
    /// text. For example, with a saved step of 2 and qualifying Ids 3 and 5, the step becomes 5 and
    /// event 5's text is run. If no new event qualifies, RunPopStageEvent receives an empty string.
    /// </summary>
    public void OnFameNotice() {
      string str = string.Empty;
      ArrayList list = TableDataManager.GetMetadatas<Metadata.WantedEvent>();
      foreach (Metadata.WantedEvent data in list) {
        // 유저 레벨이 이벤트 레벨 보다 낮다.
        if (data.Lv > UserDataManager.Instance.UserLevel) {
          continue;
        }
        // 현상금이 이벤트 현상금보다 낮다.
        if (data.WantedPoint > UserDataManager.Instance.WantedPoint) {
          continue;
        }
        if (ClientOption.Instance.WantedEventStep < data.Id) {
          ClientOption.Instance.WantedEventStep = data.Id;
          str = data.Event;
        }
      }

      ClientOption.Instance.Save();
      
      UserDataManager.Instance.RunPopStageEvent(str);
      // The notice mark is cleared here; RefreshWantedPoint only ever sets it again, when another
      // unseen event qualifies.
      wantedAsk.SetActive(false);
    }
    
    /// <summary>
    /// Uses the same level and point filters as OnFameNotice. It shows the notice mark as soon as
    /// one qualifying event has an Id above the saved step, but never hides the mark itself.
    /// </summary>
    private void RefreshWantedPoint() {

			ArrayList list = TableDataManager.GetMetadatas<Metadata.WantedEvent>();
      foreach (Metadata.WantedEvent data in list) {
        // 유저 레벨이 이벤트 레벨 보다 낮다.
        if (data.Lv > UserDataManager.Instance.UserLevel) {
          continue;
        }
        // 현상금이 이벤트 현상금보다 낮다.
        if (data.WantedPoint > UserDataManager.Instance.WantedPoint) {
          continue;
        }
        if (ClientOption.Instance.WantedEventStep < data.Id) {
          wantedAsk.SetActive(true);
          break;
        }
      }

      wantedPointHaveText.SetNum(UserDataManager.Instance.WantedPoint);

      Metadata.WantedRank curRank = Metadata.WantedRank.CurWantedRank(UserDataManager.Instance.WantedPoint);
      if (curRank != null) {
        // When CurWantedRank returns null, the grade image keeps whatever sprite it had.
        wantedPointGradeImage.sprite = curRank.IconAsset;
      }

      // When NextWantedRank returns null, the gauge is filled completely and the next-threshold
      // label is hidden.
      Metadata.WantedRank nextRank = Metadata.WantedRank.NextWantedRank(UserDataManager.Instance.WantedPoint);
      if (nextRank != null) {
        // The gauge is progress between the current and next rank thresholds. For example, 150
        // points with ranks at 100 and 300 gives a fill of 50/200 = 0.25. Below the first rank
        // the gauge starts from zero points.
        int curRankPoint = curRank != null ? curRank.WantedPoint : 0;
        wantedPointGuageImage.fillAmount = (float)(UserDataManager.Instance.WantedPoint - curRankPoint) / (float)(nextRank.WantedPoint - curRankPoint);

        wantedPointNextText.SetNum(nextRank.WantedPoint);
        wantedPointNextText.transform.parent.gameObject.SetActive(true);
      } else {
        wantedPointGuageImage.fillAmount = 1;
        wantedPointNextText.transform.parent.gameObject.SetActive(false);
      }
    }

    /// <summary>
    /// In Opened state the first seven elements show regardless of the mask; otherwise each of the
    /// eight elements follows its mask bit. In both cases the WantedPoint element stays hidden
    /// below Config.OpenLevel.WantedPoint.
    /// </summary>
    private void RefreshState(){
      if (state == StateType.Opened) {
        int count = 0;
        // i doubles from 1 to 64 and stops before 127, so count covers elements 0 to 6 and the
        // PlunderRubbur element keeps its current visibility.
        for (int i = 0x01; i < (int) ResourceType.AllNomals; i*=2) {
          // 리소스가 현상금에 필요한 레벨인지 체크
          if (i == (int) ResourceType.WantedPoint && UserDataManager.Instance.UserLevel < Config.OpenLevel.WantedPoint)
            resourceElements[count].SetActive(false);
          else
            resourceElements[count].SetActive(true);

          count++;
        }
        openButton.SetActive(false);
        closeButton.SetActive(true);
      } else {
        if (state == StateType.Closed) {
          openButton.SetActive(true);
          closeButton.SetActive(false);
        } else if (state == StateType.Locked) {
          openButton.SetActive(false);
          closeButton.SetActive(false);
        }
        int count = 0;
        // i runs over 1, 2, 4 up to 128, eight bits, with count giving the element index for each
        // bit.
        for (int i = 0x01; i < (int) ResourceType.All; i *= 2) {
          // 리소스가 현상금에 필요한 레벨인지 체크
          if (i == (int)ResourceType.WantedPoint && UserDataManager.Instance.UserLevel < Config.OpenLevel.WantedPoint)
            resourceElements[count].SetActive(false);
          else if (BitOption.CheckMask(OpenedResource, i))
            resourceElements[count].SetActive(true);
          else
            resourceElements[count].SetActive(false);

          count++;
        }
      }
    }

    /// <summary>
    /// Runs every frame so the countdowns and the throttle timers keep advancing.
    /// </summary>
    void Update() {
      UpdateRudder();
      UpdateTicket();
      UpdatePlunderRudder();
    }

    void UpdateRudder() {
      // The throttle timer is decremented before the visibility check, so it keeps running even
      // while rudder is not drawn.
      rudderRefreshTimer -= Time.deltaTime;
      // Drawing is skipped when rudder is not in the mask, unless the panel is Opened.
      if (!BitOption.CheckMask(OpenedResource, (int)ResourceType.Rudder) && state != StateType.Opened)
        return;

      // At or above the maximum, the countdown is replaced by the max mark and no refresh is
      // requested.
      if (UserDataManager.Instance.Rudder >= UserDataManager.Instance.MaxRudder) {
        rudderTimer.SetActive(false);
        rudderMaxMark.gameObject.SetActive(true);
      } else {
        rudderTimer.SetActive(true);
        rudderMaxMark.gameObject.SetActive(false);
        // TimeSpan.Minutes and Seconds drop whole hours, so a remaining 1h 5m 30s shows as 5 and
        // 30.
        TimeSpan time = UserDataManager.Instance.RefreshRudder - DateTime.UtcNow;
        if (time > TimeSpan.Zero) {
          rudderMinuteText.SetNum(time.Minutes);
          rudderSecondText.SetNum(time.Seconds);
          UserDataManager.Instance.RudderNeedRefresh = false;
        } else {
          // Once the refill time has passed, zeros are shown and RudderNeedRefresh is raised.
          rudderMinuteText.SetNum(0);
          rudderSecondText.SetNum(0);
          UserDataManager.Instance.RudderNeedRefresh = true;
        }

        // A request needs both the raised flag and an expired throttle; while the flag stays
        // raised, requests repeat about every three seconds.
        if (UserDataManager.Instance.RudderNeedRefresh && rudderRefreshTimer < 0) {
          Message.Module.Synchronize.RefreshRudder msg = new Message.Module.Synchronize.RefreshRudder();
          Galrolio.Network.Write(msg);
          rudderRefreshTimer = 3;
        }
      }

      rudderHaveText.SetNum(UserDataManager.Instance.Rudder);
      rudderMaxText.SetNum(UserDataManager.Instance.MaxRudder);
    }
    /// <summary>
    /// Same flow as UpdateRudder, for tickets, with its own flag, its own timer and the
    /// RefreshTicket message.
    /// </summary>
    void UpdateTicket() {
      ticketRefreshTimer -= Time.deltaTime;
      if (!BitOption.CheckMask(OpenedResource, (int)ResourceType.Ticket) && state != StateType.Opened)
        return;

      if (UserDataManager.Instance.Ticket >= UserDataManager.Instance.MaxTicket) {
        ticketTimer.SetActive(false);
        ticketMaxMark.gameObject.SetActive(true);
      } else {
        ticketTimer.SetActive(true);
        ticketMaxMark.gameObject.SetActive(false);
        TimeSpan time = UserDataManager.Instance.RefreshTicket - DateTime.UtcNow;
        if (time > TimeSpan.Zero) {
          ticketMinuteText.SetNum(time.Minutes);
          ticketSecondText.SetNum(time.Seconds);
          UserDataManager.Instance.TicketNeedRefresh = false;
        } else {
          UserDataManager.Instance.TicketNeedRefresh = true;
          ticketMinuteText.SetNum(0);
          ticketSecondText.SetNum(0);
        }
        if (UserDataManager.Instance.TicketNeedRefresh && ticketRefreshTimer < 0) {
          Message.Module.Synchronize.RefreshTicket msg = new Message.Module.Synchronize.RefreshTicket();
          Galrolio.Network.Write(msg);
          ticketRefreshTimer = 3;
        }
      }

      ticketHaveText.SetNum(UserDataManager.Instance.Ticket);
      ticketMaxText.SetNum(UserDataManager.Instance.MaxTicket);
    }
    /// <summary>
    /// Same flow as UpdateRudder, for the plunder resource, sending RefreshBlackRudder.
    /// </summary>
    void UpdatePlunderRudder() {
      plunderRubburRefreshTimer -= Time.deltaTime;
      if (!BitOption.CheckMask(OpenedResource, (int)ResourceType.PlunderRubbur) && state != StateType.Opened)
        return;

      if (UserDataManager.Instance.PlunderRudder >= UserDataManager.Instance.MaxPlunderRudder) {
        plunderRubburTimer.SetActive(false);
        plunderRubburMaxMark.gameObject.SetActive(true);
      } else {
        plunderRubburTimer.SetActive(true);
        plunderRubburMaxMark.gameObject.SetActive(false);
        TimeSpan time = UserDataManager.Instance.RefreshPlunderRudder - DateTime.UtcNow;
        if (time > TimeSpan.Zero) {
          plunderRubburMinuteText.SetNum(time.Minutes);
          plunderRubburSecondText.SetNum(time.Seconds);
          UserDataManager.Instance.PlunderRudderNeedRefresh = false;
        } else {
          UserDataManager.Instance.PlunderRudderNeedRefresh = true;
          plunderRubburMinuteText.SetNum(0);
          plunderRubburSecondText.SetNum(0);
        }
        if (UserDataManager.Instance.PlunderRudderNeedRefresh && plunderRubburRefreshTimer < 0) {
          Message.Module.Synchronize.RefreshBlackRudder msg = new Message.Module.Synchronize.RefreshBlackRudder();
          Galrolio.Network.Write(msg);
          plunderRubburRefreshTimer = 3;
        }
      }

      plunderRubburHaveText.SetNum(UserDataManager.Instance.PlunderRudder);
      plunderRubburMaxText.SetNum(UserDataManager.Instance.MaxPlunderRudder);
    }

    public void OnClickWantedPointInfoButton() {
      UIManager.Instance.Show<WantedPointInfoPanel>().Init();
    }

    /// <summary>
    /// Each plus button passes a different first argument to InitNormalShop: 0 here, then 1 for
    /// gold, 3 for rudder, 4 for ticket and 2 for magic beer.
    /// </summary>
    public void CashPlusClick() {
      PirateCoinShopPanel panel = UIManager.Instance.Show<PirateCoinShopPanel>();
      panel.InitNormalShop(0,1);
    }

    public void GoldPlusClick() {
      PirateCoinShopPanel panel = UIManager.Instance.Show<PirateCoinShopPanel>();
      panel.InitNormalShop(1, 1);
    }

    public void RudderPlusClick() {
      PirateCoinShopPanel panel = UIManager.Instance.Show<PirateCoinShopPanel>();
      panel.InitNormalShop(3, 1);
    }

    public void TicketPlusClick() {
      PirateCoinShopPanel panel = UIManager.Instance.Show<PirateCoinShopPanel>();
      panel.InitNormalShop(4, 1);
    }

    public void MagicBeerPlusClick() {
      PirateCoinShopPanel panel = UIManager.Instance.Show<PirateCoinShopPanel>();
      panel.InitNormalShop(2, 1);
    }

  }
}
