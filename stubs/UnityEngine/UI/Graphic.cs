// Stand-in for the Unity engine's UI part: UnityEngine.UI graphics (Graphic, Text, Image). Nothing is drawn.
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        Material assigned;

        // A property, as in Unity: no placeholder material is made for it.
        public Material material
        {
            get { return assigned; }
            set { assigned = value; }
        }

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }
    }

    public class Text : Graphic
    {
        static readonly Regex richTag = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>");

        public string text = "";
        public TextAnchor alignment = TextAnchor.UpperLeft;
        const int FontSize = 14;

        // Plainly measured: half the font size per character of the longest line, rich-text tags left out.
        public float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (var line in richTag.Replace(text ?? "", "").Split('\n'))
                    longest = Mathf.Max(longest, line.Length);
                return longest * FontSize * 0.5f;
            }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float fill = 1f;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }
}
