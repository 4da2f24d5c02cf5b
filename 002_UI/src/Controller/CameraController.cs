using UnityEngine;

namespace Controller
{
    /// <summary>
    /// Drag to pan: a press makes it the current controller, and while it is current the camera
    /// follows the pointer's movement in world units.
    /// </summary>
    public class CameraController : MonoBehaviour
    {
        [SerializeField]
        private int PriorityValue = 4;

        private bool isDragging = false;
        private Vector3 lastMousePos = Vector3.zero;

        public int Priority
        {
            get { return PriorityValue; }
        }

        public void OnUpdate()
        {
            if (isDragging)
            {
                Move();
            }
        }

        public bool CheckEvent(string eventName)
        {
            return false;
        }

        public bool CheckEnable(string eventName)
        {
            return Input.GetMouseButtonDown(0);
        }

        public void Enable()
        {
            isDragging = true;
            lastMousePos = Input.mousePosition;
        }

        public void Disable()
        {
            isDragging = false;
        }

        /// <summary>
        /// Moves the camera against the pointer so the point under it stays put.
        /// </summary>
        public virtual void Move()
        {
            Camera camera = CameraManager.GetMainCamera();
            Vector3 mousePos = Input.mousePosition;
            Vector3 delta = camera.ScreenToWorldPoint(lastMousePos) - camera.ScreenToWorldPoint(mousePos);
            delta.z = 0f;
            CameraManager.Instance.IncPos(delta);
            lastMousePos = mousePos;
        }
    }
}
