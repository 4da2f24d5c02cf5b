using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The player's bounty: points, the rank they reach and the points the next rank needs.
    /// </summary>
    [UIManager.UIAtt("WantedPointInfoPanel")]
    public class WantedPointInfoPanel : UI
    {
        [SerializeField] Text pointText;
        [SerializeField] Text rankText;
        [SerializeField] Image rankIcon;
        [SerializeField] Text nextPointText;

        public override bool IsStackable()
        {
            return true;
        }

        /// <summary>
        /// Below the first rank the rank is blank; at the top rank no next threshold is shown.
        /// </summary>
        public void Init()
        {
            int point = UserDataManager.Instance.WantedPoint;
            pointText.text = point.ToString();

            Metadata.WantedRank cur = Metadata.WantedRank.CurWantedRank(point);
            rankText.text = cur == null ? string.Empty : cur.Name.GetText();
            if (cur != null)
                rankIcon.sprite = cur.IconAsset;

            Metadata.WantedRank next = Metadata.WantedRank.NextWantedRank(point);
            nextPointText.text = next == null ? string.Empty : next.WantedPoint.ToString();
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<WantedPointInfoPanel>();
        }
    }
}
