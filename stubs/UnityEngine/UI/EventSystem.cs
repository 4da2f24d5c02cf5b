// Stand-in for the Unity engine's UI part: UnityEngine.EventSystems (EventSystem, event data, handlers).
// Nothing is raycast: the Player's taps and clicks come in through the StandIn* methods below.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void OnDisable() { }

        public virtual bool IsActive()
        {
            return enabled && gameObject.activeInHierarchy;
        }
    }

    public interface IEventSystemHandler { }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class BaseEventData
    {
        readonly EventSystem eventSystem;

        public BaseEventData(EventSystem eventSystem)
        {
            this.eventSystem = eventSystem;
        }

        public GameObject selectedObject
        {
            get { return eventSystem != null ? eventSystem.selected : null; }
            set { if (eventSystem != null) eventSystem.selected = value; }
        }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }

        public Vector2 position;
        public Vector2 pressPosition;
        public Vector2 delta;
        public Vector2 scrollDelta;
        public InputButton button;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current;

        internal GameObject selected;

        protected override void OnEnable()
        {
            base.OnEnable();
            current = this;
        }

        protected override void OnDisable()
        {
            if (current == this)
                current = null;
            base.OnDisable();
        }

        // The stand-in's tap: the top-most raycast target whose rect holds the screen point gets the click.
        public static bool StandInTap(Vector2 screenPoint)
        {
            Graphic top = null;
            List<int> topOrder = null;
            foreach (var g in FindObjectsOfType<Graphic>())
            {
                if (!g.raycastTarget || !g.IsActive() || !g.StandInScreenRect().Contains(screenPoint))
                    continue;
                var order = DrawOrder(g.transform);
                if (top == null || Compare(order, topOrder) > 0)
                {
                    top = g;
                    topOrder = order;
                }
            }
            if (top == null)
                return false;
            for (var t = top.transform; t != null; t = t.parent)
            {
                if (t.GetComponent<IPointerClickHandler>() != null)
                    return Deliver(t.gameObject, screenPoint);
            }
            return false;
        }

        // The stand-in's click: the object's own click handlers get the click, wherever it is on screen.
        public static bool StandInClick(GameObject target)
        {
            return Deliver(target, Vector2.zero);
        }

        static bool Deliver(GameObject target, Vector2 screenPoint)
        {
            if (current == null)
                new GameObject("EventSystem").AddComponent<EventSystem>();
            var data = new PointerEventData(current) { position = screenPoint, pressPosition = screenPoint };
            if (target.GetComponent<Selectable>() != null)
                data.selectedObject = target;
            var handlers = target.GetComponents<IPointerClickHandler>();
            foreach (var h in handlers)
                h.OnPointerClick(data);
            return handlers.Length > 0;
        }

        // Sibling indices from the root: later in this order is drawn later, that is on top.
        static List<int> DrawOrder(Transform t)
        {
            var order = new List<int>();
            for (; t != null; t = t.parent)
                order.Insert(0, t.GetSiblingIndex());
            return order;
        }

        static int Compare(List<int> a, List<int> b)
        {
            for (int i = 0; i < a.Count && i < b.Count; i++)
            {
                if (a[i] != b[i])
                    return a[i].CompareTo(b[i]);
            }
            return a.Count.CompareTo(b.Count);
        }
    }
}
