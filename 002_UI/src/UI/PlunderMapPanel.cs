/*
 * Builds the plunder map from the Plunder metadata. Each row whose UserLv equals the user's level
 * becomes an island cloned from a hidden template and placed at a random spot from posList. The
 * back button plays the close animation and hides the panel in its callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Metadata;
using Data;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("PlunderMapPanel")]
    public class PlunderMapPanel : UI
    {
        [SerializeField] private PlunderIsland islandPrefab;
        [SerializeField] private List<GameObject> posList = new List<GameObject>();
        void Start()
        {
            islandPrefab.gameObject.SetActive(false);
            ArrayList allPlunderMetadata = TableDataManager.GetMetadatas<Metadata.Plunder>();

            foreach (Metadata.Plunder data in allPlunderMetadata)
            {
                if(posList.Count <= 0)
                    break;

                if (data.UserLv == UserDataManager.Instance.UserLevel)
                {
                    PlunderIsland prefab = Instantiate(islandPrefab);
                    prefab.gameObject.SetActive(true);
                    prefab.transform.SetParent(islandPrefab.transform.parent, false);
                    prefab.Init(data);

                    // The chosen position is removed from posList, so no two islands share a spot,
                    // and the loop stops once positions run out.
                    int num = UnityEngine.Random.Range(0, posList.Count);
                    prefab.transform.position = posList[num].transform.position;
                    posList.Remove(posList[num]);
                }
            }
        }

        public void OnClickBack()
        {
            SyncAnimation.OnCloseAnim(this.gameObject, CallbackBackBtn);
        }

        public void CallbackBackBtn()
        {
            UIManager.Instance.Hide<PlunderMapPanel>();
        }
    }
}
