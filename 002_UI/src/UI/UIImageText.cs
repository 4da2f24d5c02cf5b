using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// A number drawn in the UI's number font. SetNum shows the value, FontColor or SetColor tint
    /// it.
    /// </summary>
    public class UIImageText : MonoBehaviour
    {
        [SerializeField]
        private Text text;

        public Color FontColor
        {
            get { return text.color; }
            set { text.color = value; }
        }

        public void SetNum(int num)
        {
            text.text = num.ToString();
        }

        public void SetColor(Color color)
        {
            FontColor = color;
        }
    }
}
