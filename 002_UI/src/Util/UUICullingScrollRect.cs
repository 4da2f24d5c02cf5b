/*
 * A ScrollRect over a GridLayoutGroup that tracks which rows or columns lie near the viewport and
 * sends the child LayoutElements an OnCulling message with true for cells leaving that band and
 * false for cells entering it. Content moves are recorded by OnContentMoved and processed in
 * FixedUpdate after ten fixed steps, which compares the new band with the last one and messages
 * only the cells whose side changed. OnListRefreshed must run after the children change, so it can
 * rebuild the element array and set the starting band from the top. The Over* methods pass
 * EventTrigger events on to ScrollRect's drag handlers and turn a short drag into a button click.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Util
{
    public class UUICullingScrollRect : ScrollRect
    {
        /// <summary>
        /// Zero runs the band comparison in FixedUpdate; any other value only queues the stored
        /// position again.
        /// </summary>
        public int tempaScrollType;

        /// <summary>
        /// A band of grid rows or columns; multiplying by constraintCount turns it into element
        /// indices, with Min inclusive and Max exclusive.
        /// </summary>
        private struct Pair
        {
            public int Min;
            public int Max;
        }

        /// <summary>
        /// These are the bands last culled on each axis; FixedUpdate compares new bands against
        /// them and then replaces them.
        /// </summary>
        private Pair lastHeight;
        private Pair lastWidth;

        private LayoutElement[] elemets;
        private GridLayoutGroup layoutGroup;
        private RectTransform rectTransform;

        private Vector2 checkPosition;
        private bool isCheck;
        private int checkTimeCounter = 0;
        private Vector2 beginPos;

        public bool IsDrag;

        private void Awake()
        {
            // This private Awake hides the inherited one, so base.Awake is called explicitly.
            // layoutGroup stays null when content has no GridLayoutGroup, and later methods fetch
            // it again.
            base.Awake();
            layoutGroup = content.GetComponent<GridLayoutGroup>();
            rectTransform = transform as RectTransform;
        }

        protected override void SetContentAnchoredPosition(Vector2 position)
        {
            // ScrollRect sends drag and inertia moves through this method, so each of those moves
            // queues a culling check with the raw anchored position.
            base.SetContentAnchoredPosition(position);
            OnContentMoved(position);
        }

        private Vector2 GetPos(bool getFixed = false)
        {
            // Turns the normalized position into a pixel offset of the content, where y grows
            // downward from 0 at the top and x grows more negative as the view scrolls right. For
            // example, content 1000 high in a 400 viewport at a vertical position of 0.25 gives y
            // = 0.75 * 600 = 450.
            var pos = this.normalizedPosition;
            if (getFixed)
            {
                // The fixed variant returns the top-left origin, which OnListRefreshed uses as its
                // starting view.
                pos.x = 0;
                pos.y = 0;
            }
            else
            {
                if (rectTransform == null)
                    rectTransform = transform as RectTransform;

                pos.x = -pos.x;
                pos.x *= (content.rect.width - rectTransform.rect.width);
                pos.y = 1.0f - pos.y;
                pos.y *= (content.rect.height - rectTransform.rect.height);
            }

            return pos;
        }

        private Pair GetHeightPair(Vector2 pos)
        {
            if (rectTransform == null)
                rectTransform = transform as RectTransform;

            // The band covers the viewport plus two cells on each side, cut down to whole numbers:
            // pos.y 450, viewport 400 and cell 100 give Min (int)2.5 = 2 and Max (int)10.5 = 10.
            // At the top, Min is -2, which Culling later clamps to 0.
            return new Pair
            {
                Min = (int)(pos.y / layoutGroup.cellSize.y - 2f),
                Max = (int)((pos.y + rectTransform.rect.height) / layoutGroup.cellSize.y + 2f),
            };
        }

        private Pair GetWidthPair(Vector2 pos)
        {
            if (rectTransform == null)
                rectTransform = transform as RectTransform;

            // pos.x is negated because GetPos stores horizontal scroll as a negative offset; the
            // two-cell margin is the same as for rows.
            return new Pair
            {
                Min = (int)(-pos.x / layoutGroup.cellSize.x - 2f),
                Max = (int)((-pos.x + rectTransform.rect.width) / layoutGroup.cellSize.x + 2f),
            };
        }

        public void SetVertical(float value)
        {
            this.verticalNormalizedPosition = value;
            // The pixel offset for the new normalized position is queued, so the band is checked
            // again at the next throttled FixedUpdate.
            OnContentMoved(GetPos());
        }

        public void SetHorizontal(float value)
        {
            this.horizontalNormalizedPosition = value;
            OnContentMoved(GetPos());
        }

        public void OnListRefreshed()
        {
            if (layoutGroup == null)
                layoutGroup = content.GetComponent<GridLayoutGroup>();

            // Children are listed in hierarchy order, so index i maps to grid cell i in rows that
            // are constraintCount wide.
            elemets = content.GetComponentsInChildren<LayoutElement>();

            var pos = GetPos(true);
            if (this.vertical)
            {
                lastHeight = GetHeightPair(pos);
                // The starting band is culled against a second band that runs from its Max to the
                // last full row. With 3 columns, 30 elements and a band of -2..6, indices 0–17 get
                // OnCulling(false) and indices 18–29 get OnCulling(true).
                Pair min;
                min.Min = lastHeight.Max;
                min.Max = Mathf.Max(elemets.Length / layoutGroup.constraintCount, lastHeight.Max);
                Culling(lastHeight, min);
            }

            if (this.horizontal)
            {
                lastWidth = GetWidthPair(pos);
                Pair min;
                min.Min = lastWidth.Max;
                min.Max = Mathf.Max(elemets.Length / layoutGroup.constraintCount, lastWidth.Max);
                Culling(lastWidth, min);
            }
        }

        public void OnListChanged()
        {
            checkPosition = GetPos();
            isCheck = true;
        }

        void FixedUpdate()
        {
            if (!isCheck)
                return;

            // Checks run only once ten fixed steps have passed since the last check, and they use
            // whichever position was queued most recently.
            checkTimeCounter++;
            if (checkTimeCounter < 10)
                return;

            checkTimeCounter = 0;

            isCheck = false;

            if (tempaScrollType == 0)
            {
                if (layoutGroup == null)
                    return;

                // FixedColumnCount grids scroll vertically, so rows are compared; FixedRowCount
                // grids scroll horizontally, so columns are compared. A flexible constraint does
                // nothing.
                if (layoutGroup.constraint == GridLayoutGroup.Constraint.FixedColumnCount)
                {
                    Pair curPos = GetHeightPair(checkPosition);
                    Culling(curPos, lastHeight);
                    lastHeight = curPos;
                }
                else if (layoutGroup.constraint == GridLayoutGroup.Constraint.FixedRowCount)
                {
                    Pair curPos = GetWidthPair(checkPosition);
                    Culling(curPos, lastWidth);
                    lastWidth = curPos;
                }
            }
            else
            {
               OnContentMoved(checkPosition);
            }
        }

        public void OnContentMoved(Vector2 position)
        {
            checkPosition = position;
            isCheck = true;
        }

        private void Culling(Pair pair1, Pair pair2)
        {
            if (layoutGroup == null)
                layoutGroup = content.GetComponent<GridLayoutGroup>();

            // An unchanged band sends no messages.
            if (pair1.Min == pair2.Min && pair1.Max == pair2.Max)
                return;

            elemets = content.GetComponentsInChildren<LayoutElement>();

            bool IsUp;

            // IsUp is true when pair1 lies before pair2, meaning it has a smaller Min, or the same
            // Min and a smaller Max; up is the earlier band and down is the later one.
            if (pair1.Min == pair2.Min)
            {
                IsUp = pair1.Max < pair2.Max;
            }
            else
            {
                IsUp = pair1.Min < pair2.Min;
            }

            Pair up = IsUp ? pair1 : pair2;
            Pair down = IsUp ? pair2 : pair1;

            // Only the indices covering both bands are visited, clipped to the range 0 through the
            // element count.
            int start = up.Min * layoutGroup.constraintCount;
            int end = down.Max * layoutGroup.constraintCount;

            start = Mathf.Max(start, 0);
            end = Mathf.Min(end, elemets.Length);

            for (int i = start; i < end; ++i)
            {
                // Cells in the overlap of both bands keep their state and are skipped.
                if (i >= layoutGroup.constraintCount * down.Min && i < layoutGroup.constraintCount * up.Max)
                    continue;

                if (i < layoutGroup.constraintCount * down.Min && i > layoutGroup.constraintCount * up.Max)
                {
                    elemets[i].SendMessage("OnCulling", !IsUp);
                }
                else if (i < layoutGroup.constraintCount * up.Max)
                {
                    // Cells before the overlap receive !IsUp and cells after it receive IsUp. When
                    // scrolling from band 0..6 to 1..7, Culling(1..7, 0..6) has IsUp false, so row
                    // 0 gets OnCulling(true) and row 6 gets OnCulling(false).
                    elemets[i].SendMessage("OnCulling", !IsUp);
                }
                else
                {
                    elemets[i].SendMessage("OnCulling", IsUp);
                }
            }
        }

        //ButtonClick..
        public void OverOnBeginDrag(BaseEventData eventData)
        {
            // These handlers take the BaseEventData an EventTrigger supplies and pass it on as
            // pointer data to ScrollRect's own drag handling, so the list still scrolls when a
            // child receives the drag.
            var pointerEvent = eventData as PointerEventData;

            OnBeginDrag(pointerEvent);

            // The press position is kept so OverOnEndDrag can measure how far the pointer moved.
            beginPos = pointerEvent.position;

            IsDrag = true;
        }

        public void OverOnDrag(BaseEventData eventData)
        {
            var pointerEvent = eventData as PointerEventData;
            OnDrag(pointerEvent);
        }

        public void OverOnEndDrag(BaseEventData eventData)
        {
            IsDrag = false;
            var pointerEvent = eventData as PointerEventData;
            OnEndDrag(pointerEvent);

            // Distance is measured along the scroll axis only; with a flexible constraint it stays
            // at 20, so no click is sent.
            float sqrDist = 20.0f;
            if (layoutGroup == null)
                layoutGroup = content.GetComponent<GridLayoutGroup>();

            if (layoutGroup == null)
                return;

            if (layoutGroup.constraint == GridLayoutGroup.Constraint.FixedRowCount)
            {
                sqrDist = Mathf.Abs(beginPos.x - pointerEvent.position.x);
            }
            else if (layoutGroup.constraint == GridLayoutGroup.Constraint.FixedColumnCount)
            {
                sqrDist = Mathf.Abs(beginPos.y - pointerEvent.position.y);
            }

            // A movement under 15 pixels along the axis counts as a tap: if the EventSystem's
            // selected object has a Button, it receives a click with a new, blank
            // PointerEventData.
            if (sqrDist < 15f)
            {
                if (eventData.selectedObject == null)
                    return;

                var button = eventData.selectedObject.GetComponent<Button>();
                PointerEventData evtData = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);

                if (button != null)
                {
                    button.OnPointerClick(evtData);
                }
            }
        }

        public void OverOnInitializePotentialDrag(BaseEventData eventData)
        {
            var pointerEvent = eventData as PointerEventData;
            OnInitializePotentialDrag(pointerEvent);
        }

        public void OverOnScroll(BaseEventData eventData)
        {
            var pointerEvent = eventData as PointerEventData;
            OnScroll(pointerEvent);
        }
    }
}
