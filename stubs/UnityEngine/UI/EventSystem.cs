// Stand-in for the Unity engine's UI part: UnityEngine.EventSystems (EventSystem, event data, handlers).
// Nothing is raycast: the Player's taps and clicks come in through the StandIn* methods below.
using System.Collections.Generic;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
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
        public Vector2 scrollDelta;
        public InputButton button;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current;

        internal GameObject selected;

        void OnEnable()
        {
            current = this;
        }

        void OnDisable()
        {
            if (current == this)
                current = null;
        }

        // The stand-in's tap: the top-most active raycast target (a Graphic, or a Selectable, which in Unity
        // carries its own) whose rect on screen holds the point, then the nearest click handler at or above it.
        public static bool StandInTap(Vector2 screenPoint)
        {
            UIBehaviour top = null;
            List<int> topOrder = null;
            foreach (var b in FindObjectsOfType<UIBehaviour>())
            {
                var graphic = b as Graphic;
                if ((graphic == null ? !(b is Selectable) : !graphic.raycastTarget) || !b.IsActive())
                    continue;
                if (!ScreenRect(b.transform).Contains(screenPoint))
                    continue;
                var order = DrawOrder(b.transform);
                if (top == null || Compare(order, topOrder) > 0)
                {
                    top = b;
                    topOrder = order;
                }
            }
            for (var t = top != null ? top.transform : null; t != null; t = t.parent)
            {
                if (t.GetComponent<IPointerClickHandler>() != null)
                    return Deliver(t.gameObject, screenPoint);
            }
            return false;
        }

        // The stand-in's click: the object's own click handlers get a left click, wherever it is on screen.
        public static bool StandInClick(GameObject target)
        {
            return Deliver(target, Vector2.zero);
        }

        static bool Deliver(GameObject target, Vector2 screenPoint)
        {
            if (current == null)
            {
                var go = new GameObject("EventSystem");
                DontDestroyOnLoad(go);
                go.AddComponent<EventSystem>();
            }
            var data = new PointerEventData(current) { position = screenPoint };
            if (target.GetComponent<Selectable>() != null)
                data.selectedObject = target;
            var handlers = target.GetComponents<IPointerClickHandler>();
            foreach (var h in handlers)
                h.OnPointerClick(data);
            return handlers.Length > 0;
        }

        // The world rect of the RectTransform, the canvas being the screen.
        static Rect ScreenRect(Transform t)
        {
            var p = t.position;
            var s = t.lossyScale;
            var r = ((RectTransform)t).rect;
            return new Rect(p.x + r.x * s.x, p.y + r.y * s.y, r.width * s.x, r.height * s.y);
        }

        // Sibling indices from the root: later in this order is drawn later, that is on top.
        static List<int> DrawOrder(Transform t)
        {
            var order = new List<int>();
            for (; t.parent != null; t = t.parent)
                order.Insert(0, t.GetSiblingIndex());
            order.Insert(0, Runtime.Roots().IndexOf(t.gameObject));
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
