using Engine.Framework;
using Message.Module.WorldMap;

namespace Schema.Module
{
    /// <summary>
    /// The WorldMap messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class WorldMap : Engine.Framework.Module
    {
        protected WorldMap()
        {
            Bind<RegionInfo>(OnRegionInfo);
            Bind<RegionRefresh>(OnRegionRefresh);
        }

        protected virtual void OnRegionInfo(Notifier notifier, RegionInfo msg) { }
        protected virtual void OnRegionRefresh(Notifier notifier, RegionRefresh msg) { }
    }
}
