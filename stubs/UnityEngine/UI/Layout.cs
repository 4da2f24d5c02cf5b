// Stand-in for the Unity engine's UI part: UnityEngine.UI layout components. They keep their settings; only the
// horizontal group moves its children.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GridLayoutGroup : UIBehaviour
    {
        public enum Constraint { Flexible, FixedColumnCount, FixedRowCount }

        public Vector2 cellSize = new Vector2(100, 100);
        public Constraint constraint;
        int count = 2;

        public int constraintCount
        {
            get { return count; }
            set { count = Mathf.Max(1, value); }
        }
    }

    // Its active children in a row, left to right from its left edge, side by side, their sizes kept, as the
    // layout is rebuilt before a frame is drawn.
    public class HorizontalLayoutGroup : UIBehaviour
    {
        void LateUpdate()
        {
            var area = ((RectTransform)transform).rect;
            float x = area.xMin;
            foreach (Transform child in transform)
            {
                if (!child.gameObject.activeSelf || !(child is RectTransform item))
                    continue;
                var r = item.rect;
                item.localPosition = new Vector3(x - r.xMin, area.center.y - r.center.y, item.localPosition.z);
                x += r.width;
            }
        }
    }

    public class LayoutElement : UIBehaviour
    {
        public float minWidth = -1;
        public float minHeight = -1;
    }
}
