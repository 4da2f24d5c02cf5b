namespace UI
{
    // The harbour menu's openers for the options, rewards, achievements, missions, logbook and
    // pack screens, each opening its panel as the port scene opens it.
    public partial class InPortPanel
    {
        public void OnClickOption()
        {
            UIManager.Instance.Show<OptionPanel>();
        }

        public void OnClickDailyReward()
        {
            Scene.PortScene.Instance.OnDailyRewardPopup = true;
        }

        public void OnClickCashReward()
        {
            UIManager.Instance.Show<CashReward>().Init(GlobalSave.Instance.CashDay);
        }

        public void OnClickWantedReward()
        {
            UIManager.Instance.Show<WantedRewardPanel>().Init();
        }

        public void OnClickAchievements()
        {
            UIManager.Instance.Show<AchievementsPanel>().Init();
        }

        public void OnClickMissions()
        {
            UIManager.Instance.Show<AchievementsPanel>().InitDaily();
        }

        public void OnClickLogbook()
        {
            UIManager.Instance.Show<LogbookPanel>();
        }

        public void OnClickPlatinumPack()
        {
            UIManager.Instance.Show<RetryBoostPanel>().InitViewPlatinumPack();
        }
    }
}
