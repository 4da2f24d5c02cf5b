/*
 * A ScrollRect that tells taps from drags. OnBeginDrag records the press position, OnDrag sets
 * IsDrag once the pointer is more than 30 pixels from it, and OnEndDrag clears IsDrag and clicks
 * the Button on the EventSystem's selected object when the release is within 15 pixels. The Over*
 * methods let an EventTrigger feed BaseEventData into these overrides. SetVertical and
 * SetHorizontal move the view and store the resulting pixel offset in checkPosition.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Util
{
    public class UUIOverScrollRecter : ScrollRect
    {
        private Vector2 beginPos;
        public bool IsDrag;

        private Vector2 checkPosition;
        private RectTransform rectTransform;

        private void Awake()
        {
            base.Awake();
            rectTransform = transform as RectTransform;

        }

        //ButtonClick..
        public void OverOnBeginDrag(BaseEventData eventData)
        {
            var pointerEvent = eventData as PointerEventData;
            this.OnBeginDrag(pointerEvent);
        }

        /// <summary>
        /// As overrides, these also run for drag events that the ScrollRect receives directly, not
        /// only for those sent through the Over* methods.
        /// </summary>
        public override void OnBeginDrag(PointerEventData eventData)
        {
            PointerEventData pointerEvent = eventData;

            base.OnBeginDrag(pointerEvent);

            beginPos = pointerEvent.position;
        }

        public void OverOnEndDrag(BaseEventData eventData)
        {
            var pointerEvent = eventData as PointerEventData;
            this.OnEndDrag(pointerEvent);
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            PointerEventData pointerEvent = eventData;
            base.OnEndDrag(pointerEvent);

            // This is the straight-line distance, not its square: a move of 9 by 12 pixels gives
            // 15, which still counts as a tap because the test is strictly greater than 15.
            var sqrDist = (beginPos - pointerEvent.position).magnitude;

            IsDrag = false;
            if (sqrDist > 15f)
                return;

            if (eventData.selectedObject == null)
                return;

            var button = eventData.selectedObject.GetComponent<Button>();
            if (button == null)
                return;

            // The click uses a new PointerEventData instead of the drag's own event, so the button
            // receives default event values.
            var evtData = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);

            if (evtData == null)
                return;

            button.OnPointerClick(evtData);

        }

        public void OverOnDrag(BaseEventData eventData)
        {
            var pointerEvent = eventData as PointerEventData;
            this.OnDrag(pointerEvent);
        }

        public override void OnDrag(PointerEventData eventData)
        {
            PointerEventData pointerEvent = eventData;
            base.OnDrag(pointerEvent);

            var sqrDist = (beginPos - pointerEvent.position).magnitude;
            // Once set, IsDrag stays true until OnEndDrag, even if the pointer returns close to
            // the start.
            if (sqrDist > 30f)
                IsDrag = true;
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

        Vector2 GetPos(bool getFixed = false)
        {
            var pos = this.normalizedPosition;
            if (getFixed)
            {
                pos.x = 0;
                pos.y = 0;
            }
            else
            {
                if (rectTransform == null)
                    rectTransform = transform as RectTransform;

                // The pixel offset of the content from its top-left origin: x grows more negative
                // as the view scrolls right, and y grows as it scrolls down.
                pos.x = -pos.x;
                pos.x *= (content.rect.width - rectTransform.rect.width);
                pos.y = 1.0f - pos.y;
                pos.y *= (content.rect.height - rectTransform.rect.height);
            }

            return pos;
        }

        public void SetVertical(float value)
        {
            this.verticalNormalizedPosition = value;
            OnContentMoved(GetPos());
        }

        public void SetHorizontal(float value)
        {
            this.horizontalNormalizedPosition = value;
            OnContentMoved(GetPos());
        }

        public void OnContentMoved(Vector2 position)
        {
            checkPosition = position;
        }
    }
}
