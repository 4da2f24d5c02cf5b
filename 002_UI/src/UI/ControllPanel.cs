using UnityEngine;

namespace UI
{
    /// <summary>
    /// Takes the touches that reach the field behind the panels and hands each press, hold and
    /// release to the scene's user controller; the user controller reads input only while this
    /// panel is shown and enabled.
    /// </summary>
    [UIManager.UIAtt("ControllPanel")]
    public class ControllPanel : UI
    {
        UserController userController;

        public bool IsEnabled
        {
            get { return isActiveAndEnabled; }
        }

        void Update()
        {
            string eventName = Input.GetMouseButtonDown(0) ? "PointerDown" : Input.GetMouseButtonUp(0) ? "PointerUp" : Input.GetMouseButton(0) ? "Drag" : null;
            if (eventName == null)
            {
                return;
            }
            if (userController == null)
            {
                userController = FindObjectOfType<UserController>();
            }
            if (userController != null)
            {
                userController.OnEvent(eventName);
            }
        }
    }
}
