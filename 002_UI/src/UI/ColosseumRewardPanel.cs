using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The season's reward screen: the grade the player's colosseum score reaches now and its
    /// reward, and the score and reward of the next grade.
    /// </summary>
    [UIManager.UIAtt("ColosseumRewardPanel")]
    public class ColosseumRewardPanel : UI
    {
        [SerializeField] Text gradeText;
        [SerializeField] Text scoreText;
        [SerializeField] Text nextScoreText;
        [SerializeField] ColosseumRewardPanelSlot rewardSlot;
        [SerializeField] ColosseumRewardPanelSlot nextRewardSlot;

        public override bool IsStackable()
        {
            return true;
        }

        /// <summary>
        /// At the top grade no next score is shown.
        /// </summary>
        public void Init()
        {
            int score = UserDataManager.Instance.ColosseumScore;
            scoreText.text = score.ToString();

            Metadata.Colosseum grade = Metadata.Colosseum.GetGradeByScore(score);
            gradeText.text = grade == null ? string.Empty : Metadata.Text.GetMetadataMetatext(grade).GetText();

            Metadata.Colosseum next = grade == null ? null : TableDataManager.GetMetadata<Metadata.Colosseum>(grade.Id + 1);
            nextScoreText.text = next == null ? string.Empty : next.Promotion.ToString();
            if (grade != null)
                rewardSlot.Init(TableDataManager.GetMetadata<Metadata.Card>(grade.Reward));
            if (next != null)
                nextRewardSlot.Init(TableDataManager.GetMetadata<Metadata.Card>(next.Reward));
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<ColosseumRewardPanel>();
        }
    }
}
