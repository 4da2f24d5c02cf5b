/*
 * Runs a three-minute search screen that lists candidate ships. Start hides the ship template and
 * sets the deadline. FixedUpdate redraws the countdown each physics step and closes the panel when
 * it reaches zero. The AddShip overloads clone the template from a plunder row, an NPC row or a
 * search result and keep each clone in listShip.
 */
using System;
using System.Collections.Generic;
using Effect;
using Metadata;
using Data;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("PlunderSearchPanel")]
    public class PlunderSearchPanel : UI
    {
        [SerializeField] private PlunderShip shipPrefab;
        [SerializeField] private GridLayoutGroup gridArea;
        [SerializeField] private Util.TableText centerText;
        [SerializeField] private UnityEngine.UI.Text leftTimeText;
        private List<PlunderShip> listShip = new List<PlunderShip>();
        private DateTime BeginTime;

        /// <summary>
        /// Keeps the timed close from starting the close animation again on later steps once time
        /// is up.
        /// </summary>
        private bool isClosed = false;
        void Start()
        {
            shipPrefab.gameObject.SetActive(false);
            BeginTime = DateTime.Now;
            BeginTime = BeginTime.AddMinutes(3);
        }

        void FixedUpdate()
        {
            TimeSpan timeSpan = BeginTime - DateTime.Now;

            leftTimeText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 471)).GetSubstituteText(timeSpan.Minutes, timeSpan.Seconds); 

            // From 60 seconds left the countdown turns red; the color is never set back.
            if (timeSpan.TotalSeconds <= 60)
            {
                leftTimeText.color = Color.red;
            }
            if (timeSpan.TotalSeconds <= 0)
            {
                if(isClosed)
                    return;

                SyncAnimation.OnCloseAnim(this.gameObject, CallbackBackBtn);
                isClosed = true;
            }
        }

        public void OnBackBtn()
        {
            SyncAnimation.OnCloseAnim(this.gameObject, CallbackBackBtn);
        }

        public void CallbackBackBtn()
        {
            UIManager.Instance.Hide<PlunderSearchPanel>();
        }
        public void AddShip(Metadata.Plunder p)
        {
            PlunderShip prefab = Instantiate(shipPrefab);
            prefab.gameObject.SetActive(true);
            // Clones share the template's parent and keep their local layout, since
            // worldPositionStays is false.
            prefab.transform.SetParent(shipPrefab.transform.parent, false);
            prefab.Init(p);
            listShip.Add(prefab);
        }
        public void AddShip(Metadata.PlunderNpc p)
        {
            PlunderShip prefab = Instantiate(shipPrefab);
            prefab.gameObject.SetActive(true);
            prefab.transform.SetParent(shipPrefab.transform.parent, false);
            prefab.Init(p);
            listShip.Add(prefab);
        }
        public void AddShip(Message.Module.Plunder.Search.Info p)
        {
            PlunderShip prefab = Instantiate(shipPrefab);
            prefab.gameObject.SetActive(true);
            prefab.transform.SetParent(shipPrefab.transform.parent, false);
            prefab.Init(p);
            listShip.Add(prefab);
        }

        /// <summary>
        /// index is a row in the System text table.
        /// </summary>
        public void SetCenterText(int index)
        {
            centerText.Init(Enums.TextCategory.System, index);
        }
    }
}
