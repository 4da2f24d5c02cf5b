/*
 * Shows one list line from either an achievement step (Init) or a daily mission (InitDaily), and
 * writes the claim request for it. Refresh decides which source to draw: a set mission takes
 * priority, otherwise the achievement's current step is drawn, and with neither the line is
 * blanked. Score, gauge, complete mark, reward text and claim button are filled the same way for
 * both sources.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// One line of the achievements panel: the rule's current step with its icon, its score out of
    /// the step's goal, its reward, the mark of a finished step and the button that claims it; or a
    /// daily mission the same way, its progress as the server counts it.
    /// </summary>
    public class AchievementInfo : MonoBehaviour
    {
        [SerializeField]
        private Image iconImage;
        [SerializeField]
        private Text scoreText;
        [SerializeField]
        private Image gaugeImage;
        [SerializeField]
        private GameObject completeMark;
        [SerializeField]
        private Text rewardText;
        [SerializeField]
        private GameObject claimButton;

        /// <summary>
        /// Refresh and OnClickClaim both check mission first, so the achievement is used only while
        /// mission is null.
        /// </summary>
        private Override.Achievements.Achievement achievement;
        private Metadata.Mission mission;

        public void Init(Metadata.Achievement metadata)
        {
            achievement = Override.Achievements.Achievement.Find(metadata);
            Refresh();
        }

        public void InitDaily(Metadata.Mission metadata)
        {
            achievement = null;
            mission = metadata;
            Refresh();
        }

        public void Refresh()
        {
            if (mission != null)
            {
                Schema.Data.Mission held = UserDataManager.Instance.Missions.Find(m => m.Id == mission.Id);
                // The displayed score is capped at the goal while the gauge is clamped separately.
                // For example, 12 progress on a goal of 10 shows "10 / 10" with a full gauge and
                // the complete mark.
                scoreText.text = Mathf.Min(held.Value, mission.Value) + " / " + mission.Value;
                // A goal of zero or less counts as full rather than dividing by zero.
                gaugeImage.fillAmount = mission.Value > 0 ? Mathf.Clamp01((float)held.Value / mission.Value) : 1f;
                completeMark.SetActive(held.Value >= mission.Value);
                rewardText.text = mission.RewardValue + " " + mission.RewardType;
                // The button stays until the server marks the mission rewarded, even while
                // unfinished; OnClickClaim then shows the not-yet popup.
                claimButton.SetActive(!held.Rewarded);
                return;
            }
            if (achievement == null || achievement.Metadata == null)
            {
                scoreText.text = string.Empty;
                gaugeImage.fillAmount = 0f;
                completeMark.SetActive(false);
                rewardText.text = string.Empty;
                claimButton.SetActive(false);
                return;
            }

            Metadata.Achievement step = achievement.Metadata;
            // The step's assets are loaded first so that IconAsset is available when the sprite is
            // assigned.
            ResourceManagerNew.Instance.Load(step);
            iconImage.sprite = step.IconAsset;

            // For example, a score of 3 with a max of 5 shows "3 / 5", a gauge of 0.6 and no
            // complete mark.
            int score = achievement.GetSmartScore();
            int max = achievement.GetSmartMaxScore();
            scoreText.text = Mathf.Min(score, max) + " / " + max;
            gaugeImage.fillAmount = max > 0 ? Mathf.Clamp01((float)score / max) : 1f;
            completeMark.SetActive(score >= max);
            rewardText.text = step.RewardValue + " " + step.RewardType;
            // The button shows while the current step is not in Completes, that is, until that
            // step has been claimed.
            claimButton.SetActive(!achievement.Completes.Contains(step));
        }

        /// <summary>
        /// A finished step or mission asks the server for its reward; an unfinished one is not
        /// available yet.
        /// </summary>
        public void OnClickClaim()
        {
            if (mission != null)
            {
                // Progress is read again from UserDataManager at click time rather than taken from
                // the displayed text.
                if (UserDataManager.Instance.Missions.Find(m => m.Id == mission.Id).Value < mission.Value)
                {
                    UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 121);
                    return;
                }
                UIManager.Instance.Show<NetworkPreWaitPanel>();
                Galrolio.Network.Write(new Message.Module.Synchronize.RewardMission { Id = mission.Id });
                return;
            }
            // For achievements, CanClaim decides alone; score and max are not compared here.
            if (!achievement.CanClaim)
            {
                UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 121);
                return;
            }
            UIManager.Instance.Show<NetworkPreWaitPanel>();
            Galrolio.Network.Write(new Message.Module.Synchronize.RewardAchievement { Type = achievement.Metadata.Id });
        }
    }
}
