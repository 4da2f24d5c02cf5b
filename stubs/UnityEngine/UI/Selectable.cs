// Stand-in for the Unity engine's UI part: UnityEngine.UI controls (Selectable, Button, Toggle, ToggleGroup, InputField, Scrollbar).
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable = true;

        public virtual bool IsInteractable()
        {
            return interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable())
                return;
            onClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group { get; set; }
        bool on;

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value)
                    return;
                on = value;
                // one of a group turned on turns the others off first
                if (on && group != null)
                    foreach (var other in group.GetComponentsInChildren<Toggle>())
                        if (other != this && other.group == group)
                            other.isOn = false;
                onValueChanged.Invoke(value);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // the one on in a group stays on
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable() || (on && group != null))
                return;
            isOn = !isOn;
        }
    }

    // The toggles under it that name it as their group: one on at a time, as with allowSwitchOff unset.
    public class ToggleGroup : UIBehaviour { }

    public class InputField : Selectable
    {
        public int characterLimit;
        string value = "";

        public string text
        {
            get { return value; }
            set
            {
                value = value ?? "";
                this.value = characterLimit > 0 && value.Length > characterLimit ? value.Substring(0, characterLimit) : value;
                // The field shows what it holds through a Text on its object.
                var shown = GetComponent<Text>();
                if (shown != null)
                    shown.text = this.value;
            }
        }
    }

    public class Scrollbar : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        public Direction direction;
        float position;

        public float value
        {
            get { return position; }
            set { position = Mathf.Clamp01(value); }
        }
    }
}
