/*
 * Pages the world map camera between evenly spaced maps and lets a tap start a ship. Enable
 * records the page the camera is on and the press position. On mouse-up, CheckDisable checks for a
 * tapped ship, then snaps the camera to the next, previous or same page, depending on how far it
 * was dragged.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Controller
{
    public class WorldmapCameraController : CameraController, ControllerInterface
    {
        [SerializeField]
        private float camSnapRate = 0.8f;
        [SerializeField]
        private float camSnapRateMin = 0.2f;
        [SerializeField]
        private int snapStartX;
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
            // Index of the page the drag started from; the snap in CheckDisable is measured
            // against it.
            snapStartX = Scene.WorldmapScene.Instance.GetSanpPos(CameraManager.Instance.GetPos());

            startTouchPos = Input.mousePosition;
        }

        public bool CheckDisable(string eventName)
        {
            if (Input.GetMouseButtonUp(0) == true)
            {
                CheckShip();
                bool isNotMove = true;

                Vector3 curPos = CameraManager.Instance.GetPos();
                float worldGap = Scene.WorldmapScene.Instance.gapWorldmap;
                // Offset of the camera's x plus half a page, measured from the start page. With
                // worldGap 100 and snapStartX 2, x 200 gives gap 50 and stays on page 2. x 240
                // gives 90, above 80, and moves to page 3; x 160 gives 10, below 20, and moves to
                // page 1. With the default rates, a drag of more than 30 units either way changes
                // the page.
                float curPosFloat = curPos.x + worldGap * 0.5f;
                float gap = curPosFloat - snapStartX * worldGap;

                if (gap > worldGap * this.camSnapRate)
                {
                    curPos.x = (snapStartX + 1) * worldGap;
                    CameraManager.Instance.SetDesirePos3(curPos, 3.0f);
                    isNotMove = false;
                }
                if (gap < worldGap * this.camSnapRateMin)
                {
                    curPos.x = (snapStartX - 1) * worldGap;
                    CameraManager.Instance.SetDesirePos3(curPos, 3.0f);
                    isNotMove = false;
                }
                if (isNotMove == true)
                {
                    curPos.x = snapStartX * worldGap;
                    CameraManager.Instance.SetDesirePos3(curPos, 3.0f);
                }
                IsEnable = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A release more than 20 pixels from the press, or a missed raycast, ends the check. Ships
        /// are searched on the current, previous and next maps, skipping maps that are missing or
        /// have no WorldmapSector. The first ship within 2 units of the hit point starts.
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
            targetList.Add(Scene.WorldmapScene.Instance.GetCurWorldmap());
            targetList.Add(Scene.WorldmapScene.Instance.GetPrevWorldmap());
            targetList.Add(Scene.WorldmapScene.Instance.GetNextWorldmap());
            foreach (var target in targetList)
            {
                if (target == null)
                {
                    continue;
                }

                WorldmapSector sector = target.GetComponent<WorldmapSector>();
                if (sector == null)
                {
                    continue;
                }

                Vector3 point = hitInfo.point;
                List<WorldmapShip> listShip = sector.GetListShip();
                foreach (WorldmapShip ship in listShip)
                {                    
                    if ((ship.transform.position - point).magnitude < 2.0f)
                    {
                        ship.StartMap();
                        return;
                    }
                }
            }            

        }
        public override void Move()
        {
            base.Move();
        }
    }
}
