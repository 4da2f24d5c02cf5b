/*
 * Lets a tap on the plunder map start a ship's treasure raid, while the inherited camera control
 * handles dragging. Start registers with the UserController on the same GameObject. Enable records
 * where the press began, and CheckDisable tests for a tap on mouse-up before ending the session.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Controller
{
    public class PlunderCameraController : CameraController, ControllerInterface
    {
        [SerializeField]
        private float camSnapRate = 0.8f;
        [SerializeField]
        private float camSnapRateMin = 0.2f;

        private Vector3 startTouchPos = Vector3.zero;
        [SerializeField]
        private bool IsEnable;

        void Start()
        {
            UserController userController = this.gameObject.GetComponent<UserController>();
            userController.AddController(this);
        }
        public void Enable()
        {
            IsEnable = true;
            base.Enable();            
            startTouchPos = Input.mousePosition;
        }

        /// <summary>
        /// Every mouse-up ends the session, whether or not it was a tap.
        /// </summary>
        public bool CheckDisable(string eventName)
        {
            if (Input.GetMouseButtonUp(0) == true)
            {
                CheckShip();                
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only a release within 20 pixels of the press counts as a tap; a longer drag returns
        /// without looking for ships. A raycast that misses also returns.
        /// </summary>
        public void CheckShip()
        {
            Vector3 dis = startTouchPos - Input.mousePosition;
            if (dis.magnitude > 20.0f)
            {
                return;
            }

            Ray ray = CameraManager.GetMainCamera().ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo = new RaycastHit();

            if (Physics.Raycast(ray, out hitInfo))
            {
                if (hitInfo.collider.gameObject == null)
                {
                    return;
                }
            }
            else
            {
                return;
            }
            List<GameObject> targetList = new List<GameObject>();
            // The first ship within 2 units of the hit point starts its raid; a tap whose
            // raycast missed has already returned above.
            foreach (WorldmapShip ship in Scene.PlunderScene.Instance.listShip)
            {
                Vector3 point = hitInfo.point;
                if ((ship.transform.position - point).magnitude < 2.0f)
                {
                    ship.StartPlunderTreasure();
                    return;
                }
            }
        }
        public override void Move()
        {
            base.Move();            
        }
    }
}
