/*
 * Region info updates the extension fields and reaches each sector of that region. A refresh sends
 * a fresh RegionInfo request for the region.
 */
using Engine.Framework;
using Message.Module.WorldMap;

namespace Galrolio
{
    public class WorldMap : Schema.Module.WorldMap
    {
        //요청한 지역의 섹터가 받는다.
        protected override void OnRegionInfo(Notifier notifier, RegionInfo msg)
        {
            UserDataManager.Instance.ExtensionRegion = msg.ExtensionRegion;
            UserDataManager.Instance.ExtensionCount = msg.ExtensionCount;
            // The scene is searched on every message, and every sector with a matching RegionNum
            // gets the info. With no match, only the extension fields change.
            foreach (var sector in UnityEngine.Object.FindObjectsOfType<WorldmapSector>())
            {
                if (sector.RegionNum == msg.Region)
                {
                    sector.OnRegionInfo(msg.Info, msg.WorldPvP);
                }
            }
        }

        // A renewed region: its sector asks for the new ships.
        protected override void OnRegionRefresh(Notifier notifier, RegionRefresh msg)
        {
            // Only Region is filled in the request. When a RegionInfo for it arrives, OnRegionInfo
            // above updates the matching sectors.
            Network.Write(new RegionInfo { Region = msg.Region }, true);
        }
    }
}
