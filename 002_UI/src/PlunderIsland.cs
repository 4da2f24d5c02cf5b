/*
 * Fills one island card on the plunder map from a Plunder metadata row, and opens the battle info
 * panel for that row with the user's ship deployment when clicked.
 */
using System;
using Data;
using Message.Module;
using Metadata;
using UI.PiratesManage;
using Schema;
using UnityEngine.Advertisements;
using UnityEngine;
using Object = UnityEngine.Object;

public class PlunderIsland : MonoBehaviour
{
    [SerializeField] private GameObject[] Img;

    [SerializeField] private UI.UIImageText lvCount;
    [SerializeField] private UnityEngine.UI.Text name;
    [SerializeField] private UnityEngine.UI.Text Jewelry;
    private Metadata.Plunder plunderMeta;
    private Message.Module.Plunder.Search.Info plunderInfo;
    public void Init(Metadata.Plunder p)
    {
        plunderMeta = p;
        if (p.mName != null)
        {
            name.text = p.mName.GetText();
        }
        Jewelry.text = p.StartTreasure.ToString();
        lvCount.SetNum(UserDataManager.Instance.UserLevel);

        // Integer Random.Range excludes the upper bound, so num is always a valid index into a
        // nonempty Img.
        int num = UnityEngine.Random.Range(0, Img.Length);
        Img[num].SetActive(true);
    }
    
    public void OnClickInformation()
    {
        if (plunderMeta != null)
        {
            UIManager.Instance.Show<UI.BattleInfoPanel>().Init(UserDataManager.Instance.ShipDeployData, plunderMeta);
        }
    }
}
