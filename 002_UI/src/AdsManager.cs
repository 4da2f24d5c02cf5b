using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using Message.Module.Synchronize;
using Message.Module.Authentication;

/// <summary>
/// Singleton that shows rewarded videos (Unity Ads, with AdColony as fallback) and interstitials
/// (Google Mobile Ads). NowAdsType records which reward the current rewarded video is for. It goes
/// back to None after every finish, skip or failure.
/// </summary>
public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance = null;

	public bool DisableGoogleMobileAds = true;
	public int InstantStepAdsId { get; internal set; }

	public DateTime NextBoonAdsTime = DateTime.UtcNow;
	public DateTime NextInstantStepAdsTime = DateTime.UtcNow;
	public DateTime NextFreeUserAdsDate = DateTime.MaxValue;

	public string AdColonyAppId;
	public string AdColonyZone; 
	private InterstitialAd interstitial;

	AdsType NowAdsType = AdsType.None;
	private enum AdsType
	{
		None,
		InstantStep,
		Boon
	}

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Polls every 0.5 s until Unity Ads is initialized and ready. Only then are AdColony and the
	/// first interstitial set up, so ShowAdColony and ShowGoogleMobileAds depend on this having
	/// finished.
	/// </summary>
	IEnumerator Start()
	{
		while (!UnityEngine.Advertisements.Advertisement.isInitialized || !UnityEngine.Advertisements.Advertisement.IsReady())
		{
			yield return new WaitForSeconds(0.5f);
		}

		AdColonyAppId = "ADCOLONY_APP_ID";
		AdColonyZone = "ADCOLONY_ZONE_ID";
		AdColony.Configure("1.0", AdColonyAppId, AdColonyZone);
		AdColony.OnVideoStarted = OnVideoStarted;
		AdColony.OnVideoFinished = OnVideoFinished;

		//InterstitialAd
		string adUnitId = "ADMOB_INTERSTITIAL_UNIT_ID";
		this.interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		this.interstitial.LoadAd(request);
		yield break;
	}

	/// <summary>
	/// A video that was not shown counts as a failure, not a skip. This hides the panel that
	/// OnVideoStarted raised.
	/// </summary>
	void OnVideoFinished(bool ad_shown)
	{        
		UIManager.Instance.Hide<UI.TempBlockPanel>();

		if (ad_shown)
		{
			AdsFinished();
		}
		else
		{
			AdsFailed();
		}
	}
	
	void OnVideoStarted()
	{        
		UIManager.Instance.Show<UI.TempBlockPanel>();
	}

	private void Update()
	{
	}

    public void ShowFreeUserAds()
    {
        if (UserDataManager.Instance == null) return;
        if (DisableGoogleMobileAds) return;
        if (UserDataManager.Instance.TutorialStep < 6) return; //튜토리얼 끝날때 까지는 광고 안나오게

        // MaxValue means the timer has not started yet. The first eligible call only starts it, so
        // the first interstitial comes on a later call.
        if (NextFreeUserAdsDate == DateTime.MaxValue)
        {
            NextFreeUserAdsDate = DateTime.UtcNow;
            return;
        }

        if (NextFreeUserAdsDate > DateTime.UtcNow) return;
        // The cooldown starts before the show, so the next interstitial waits 15 minutes whatever
        // this one does.
        NextFreeUserAdsDate = DateTime.UtcNow.AddMinutes(15);

        ShowGoogleMobileAds();
    }
	public void ShowUnityAds()
	{
		// Stays up until HandleShowResultUnityAds hides it.
		UIManager.Instance.Show<UI.TempBlockPanel>();
		UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions();
		options.resultCallback = HandleShowResultUnityAds;
		UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
	}

	public void ShowGoogleMobileAds()
	{
        this.interstitial.Show();
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
	}

	public void ShowAdColony()
	{
		if (AdColony.IsVideoAvailable(AdColonyZone))
		{
			AdColony.ShowVideoAd(AdColonyZone);
		}
		else
		{
			AdsFailed();
		}
	}

	public void Show()
	{
		ShowUnityAds();
	}

	public void ShowInstantStepRewardAds()
	{
		// While cooling down, only the message popup is shown, and NowAdsType keeps its previous
		// value.
		if (NextInstantStepAdsTime > DateTime.UtcNow)
		{
			UI.UIPopup popup = UIManager.Instance.Create<UI.UIPopup>();
			UI.Popup.DefualtPopupStyle popup_style = popup.Init(UI.UIPopup.PopupStyle.CommonOk);
			popup_style.SetText(0, Enums.TextCategory.System, 785);
			return;
		}
		// Must be set before the show, because the result callback reads it to choose the reward.
		NowAdsType = AdsType.InstantStep;
		ShowUnityAds();
	}

	public void ShowBoonAds()
	{
		if (NextBoonAdsTime > DateTime.UtcNow)
		{
			UI.UIPopup popup = UIManager.Instance.Create<UI.UIPopup>();
			UI.Popup.DefualtPopupStyle popup_style = popup.Init(UI.UIPopup.PopupStyle.CommonOk);
			popup_style.SetText(0, Enums.TextCategory.System, 785);
			return;
		}

		NowAdsType = AdsType.Boon;
		ShowUnityAds();
	}

	/// <summary>
	/// On Failed, NowAdsType stays set, so an AdColony video that finishes still reports the same
	/// reward.
	/// </summary>
	public void HandleShowResultUnityAds(UnityEngine.Advertisements.ShowResult result)
	{
		UIManager.Instance.Hide<UI.TempBlockPanel>();

		switch (result)
		{
			case UnityEngine.Advertisements.ShowResult.Finished:
				AdsFinished();
				break;
			case UnityEngine.Advertisements.ShowResult.Skipped:
				AdsSkipped();
				break;
			case UnityEngine.Advertisements.ShowResult.Failed:
				ShowAdColony();
				break;        
		}
	}

	/// <summary>
	/// The reward type sent to the server comes from NowAdsType. With None, nothing is sent.
	/// </summary>
	void AdsFinished()
	{
        switch (NowAdsType)
		{
			case AdsType.InstantStep:
				{
                    Galrolio.Network.Write(new RewardAds { Type = Schema.Enums.Ads.Type.InstantStepReward });
				}
				break;
			case AdsType.Boon:
				{
                    Galrolio.Network.Write(new RewardAds { Type = Schema.Enums.Ads.Type.Boon });
				}
				break;
		}
		NowAdsType = AdsType.None;
	}

	void AdsSkipped()
	{
		UI.UIPopup popup = UIManager.Instance.Create<UI.UIPopup>();
		UI.Popup.DefualtPopupStyle popup_style = popup.Init(UI.UIPopup.PopupStyle.CommonOk);
		popup_style.SetText(0, Enums.TextCategory.System, 788);

		NowAdsType = AdsType.None;
	}

	void AdsFailed()
	{
		UI.UIPopup popup = UIManager.Instance.Create<UI.UIPopup>();
		UI.Popup.DefualtPopupStyle popup_style = popup.Init(UI.UIPopup.PopupStyle.CommonOk);
		popup_style.SetText(0, Enums.TextCategory.System, 786);

		NowAdsType = AdsType.None;
	}
}
