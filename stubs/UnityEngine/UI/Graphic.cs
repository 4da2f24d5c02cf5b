// Stand-in for the Unity engine's UI part: UnityEngine.UI graphics (Graphic, Text, Image). Nothing is drawn.
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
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
            get { return transform as RectTransform; }
        }

        // The rect on screen: the world rect of the RectTransform, the canvas being the screen.
        internal Rect StandInScreenRect()
        {
            var p = transform.position;
            var rt = rectTransform;
            if (rt == null)
                return new Rect(p.x, p.y, 0, 0);
            var r = rt.rect;
            var s = transform.lossyScale;
            return new Rect(p.x + r.x * s.x, p.y + r.y * s.y, r.width * s.x, r.height * s.y);
        }
    }

    public class Text : Graphic
    {
        static readonly Regex richTag = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>");

        public string text = "";
        public TextAnchor alignment = TextAnchor.UpperLeft;
        int fontSize = 14;

        // Plainly measured: half the font size per character of the longest line, rich-text tags left out.
        public float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (var line in richTag.Replace(text ?? "", "").Split('\n'))
                    longest = Mathf.Max(longest, line.Length);
                return longest * fontSize * 0.5f;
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
