// Stand-in for the Unity engine's UI part: UnityEngine.EventSystems (EventSystem, event data, handlers).
// Nothing is drawn: the Player's taps and clicks come in through the StandIn* methods below, a press's
// pointer events each frame from the Input.
using System.Collections.Generic;
using System.Linq;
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

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public enum EventTriggerType { PointerEnter, PointerExit, PointerDown, PointerUp }

    // The inspector's EventTrigger: the calls a prefab wires to a pointer event of its object, one event a kind.
    public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public class TriggerEvent : Events.UnityEvent<BaseEventData> { }

        public TriggerEvent pointerEnter = new TriggerEvent(), pointerExit = new TriggerEvent(),
            pointerDown = new TriggerEvent(), pointerUp = new TriggerEvent();

        public TriggerEvent Of(EventTriggerType type) =>
            new[] { pointerEnter, pointerExit, pointerDown, pointerUp }[(int)type];

        public void OnPointerDown(PointerEventData eventData) { pointerDown.Invoke(eventData); }

        public void OnPointerUp(PointerEventData eventData) { pointerUp.Invoke(eventData); }

        public void OnPointerEnter(PointerEventData eventData) { pointerEnter.Invoke(eventData); }

        public void OnPointerExit(PointerEventData eventData) { pointerExit.Invoke(eventData); }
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

        // The press the pointer events follow: the objects under it (the top one and those above it,
        // which Unity enters and exits together) and the object its down went to.
        static readonly List<GameObject> s_hovered = new List<GameObject>();
        static GameObject s_pressed;

        void OnEnable()
        {
            current = this;
        }

        void OnDisable()
        {
            if (current == this)
                current = null;
        }

        // The stand-in's tap: the nearest click handler at or above the top-most raycast target under the point.
        public static bool StandInTap(Vector2 screenPoint)
        {
            for (var t = TopAt(screenPoint)?.transform; t != null; t = t.parent)
            {
                if (t.GetComponent<IPointerClickHandler>() != null)
                    return Deliver(t.gameObject, screenPoint);
            }
            return false;
        }

        // Called by the runtime each frame after the Input moved on: a press's pointer events, as Unity's
        // input module raises them: enter and down where it starts, exit and enter as it moves from an
        // object to another, up on the pressed object and exit where it ends.
        public static void StandInPointer()
        {
            if (!Input.GetMouseButton(0) && !Input.GetMouseButtonUp(0))
                return;
            var data = new PointerEventData(current) { position = Input.mousePosition };
            var hovered = new List<GameObject>();
            if (!Input.GetMouseButtonUp(0))
                for (var t = TopAt(data.position)?.transform; t != null; t = t.parent)
                    hovered.Add(t.gameObject);
            if (Input.GetMouseButtonUp(0) && s_pressed != null)
                Raise<IPointerUpHandler>(s_pressed, h => h.OnPointerUp(data));
            foreach (var go in s_hovered.Where(go => go != null && !hovered.Contains(go)).ToList())
                Raise<IPointerExitHandler>(go, h => h.OnPointerExit(data));
            foreach (var go in hovered.Where(go => !s_hovered.Contains(go)).Reverse().ToList())
                Raise<IPointerEnterHandler>(go, h => h.OnPointerEnter(data));
            s_hovered.Clear();
            s_hovered.AddRange(hovered);
            if (Input.GetMouseButtonDown(0))
            {
                s_pressed = hovered.FirstOrDefault(go => go.GetComponent<IPointerDownHandler>() != null);
                if (s_pressed != null)
                    Raise<IPointerDownHandler>(s_pressed, h => h.OnPointerDown(data));
            }
            else if (Input.GetMouseButtonUp(0))
                s_pressed = null;
        }

        static void Raise<T>(GameObject go, System.Action<T> call)
        {
            if (go.activeInHierarchy)
                foreach (var h in go.GetComponents<T>())
                    call(h);
        }

        // The top-most active raycast target (a Graphic, or a Selectable, which in Unity carries its own)
        // whose rect on screen holds the point.
        static UIBehaviour TopAt(Vector2 screenPoint)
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
            return top;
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
