// Stand-in for the Unity engine's UI part: UnityEngine.UI.ScrollRect. The content moves as dragged, without inertia or elasticity.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public RectTransform content;
        public bool horizontal = true;
        public bool vertical = true;

        Vector2 pointerStart;
        Vector2 contentStart;
        bool dragging;

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set
            {
                SetNormalizedPosition(value.x, 0);
                SetNormalizedPosition(value.y, 1);
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return GetNormalizedPosition(0); }
            set { SetNormalizedPosition(value, 0); }
        }

        public float verticalNormalizedPosition
        {
            get { return GetNormalizedPosition(1); }
            set { SetNormalizedPosition(value, 1); }
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            // No inertia in the stand-in: there is no movement to stop.
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive())
                return;
            pointerStart = eventData.position;
            contentStart = content.anchoredPosition;
            dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive())
                return;
            // Unity first maps the pointer into the view's local space, so under a scaled canvas
            // its content moves by local units. This stub adds the raw difference in screen
            // position.
            SetContentAnchoredPosition(contentStart + eventData.position - pointerStart);
            Clamp();
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                dragging = false;
        }

        public virtual void OnScroll(PointerEventData eventData)
        {
            // Unity multiplies the scroll delta by scrollSensitivity (1 by default), and on a
            // vertical-only rect it takes the larger wheel axis as the vertical one. This stub
            // uses the delta as it comes.
            if (!IsActive())
                return;
            // Scrolling down moves the content up.
            SetContentAnchoredPosition(content.anchoredPosition + new Vector2(eventData.scrollDelta.x, -eventData.scrollDelta.y));
            Clamp();
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!horizontal)
                position.x = content.anchoredPosition.x;
            if (!vertical)
                position.y = content.anchoredPosition.y;
            content.anchoredPosition = position;
        }

        // Keeps the content covering the view, as Unity's elastic movement ends up.
        void Clamp()
        {
            SetNormalizedPosition(Mathf.Clamp01(GetNormalizedPosition(0)), 0);
            SetNormalizedPosition(Mathf.Clamp01(GetNormalizedPosition(1)), 1);
        }

        // World extents of the view (this rect) and the content on one axis; scale between them is taken as 1.
        void Bounds(int axis, out float viewMin, out float hidden, out float contentMin)
        {
            var view = Extent((RectTransform)transform);
            var c = Extent(content);
            viewMin = axis == 0 ? view.xMin : view.yMin;
            contentMin = axis == 0 ? c.xMin : c.yMin;
            hidden = axis == 0 ? c.width - view.width : c.height - view.height;
        }

        static Rect Extent(RectTransform t)
        {
            var p = t.position;
            var r = t.rect;
            return new Rect(p.x + r.x, p.y + r.y, r.width, r.height);
        }

        float GetNormalizedPosition(int axis)
        {
            Bounds(axis, out float viewMin, out float hidden, out float contentMin);
            if (hidden <= 0)
                return viewMin > contentMin ? 1 : 0;
            return (viewMin - contentMin) / hidden;
        }

        void SetNormalizedPosition(float value, int axis)
        {
            Bounds(axis, out float viewMin, out float hidden, out float contentMin);
            float delta = viewMin - value * hidden - contentMin;
            if (Mathf.Abs(delta) < 0.01f)
                return;
            var position = content.anchoredPosition;
            if (axis == 0)
                position.x += delta;
            else
                position.y += delta;
            SetContentAnchoredPosition(position);
        }
    }
}
