using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The aim drawn at the cannon while it is pulled: an arrow turned to the firing angle,
    /// stretched with the pull, in the colour that says whether the shot would fire.
    /// </summary>
    [RequireComponent(typeof(Util.SyncPosition))]
    [UIManager.UIAtt("CannonPullPanel")]
    public class CannonPullPanel : UI
    {
        [SerializeField] Transform arrow;
        [SerializeField] Image arrowImage;

        public void SetColor(Color color)
        {
            arrowImage.color = color;
        }

        /// <summary>
        /// Stretches the arrow along its length; 1 is its drawn size.
        /// </summary>
        public void PullScale(float scale)
        {
            arrow.localScale = new Vector3(scale, 1f, 1f);
        }

        public void AngleSet(float angle)
        {
            arrow.localEulerAngles = new Vector3(0f, 0f, angle);
        }
    }
}
