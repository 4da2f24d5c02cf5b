using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// A speech bubble over a character; its SyncPosition keeps it there.
    /// </summary>
    [RequireComponent(typeof(Util.SyncPosition))]
    public class UISpeechBubble : MonoBehaviour
    {
        public enum BubbleType
        {
            Cloud,
        }

        [SerializeField]
        private GameObject cloud;
        [SerializeField]
        private Text text;

        /// <summary>
        /// style names the bubble's look and is kept as the object's name.
        /// </summary>
        public void Init(BubbleType type, string style, Metadata.Text talk)
        {
            cloud.SetActive(type == BubbleType.Cloud);
            name = style;
            text.text = talk.GetText();
        }
    }
}
