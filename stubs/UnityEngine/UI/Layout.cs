// Stand-in for the Unity engine's UI part: UnityEngine.UI layout components. They keep their settings; children are not moved.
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

    public class LayoutElement : UIBehaviour
    {
        public float minWidth = -1;
        public float minHeight = -1;
    }
}
