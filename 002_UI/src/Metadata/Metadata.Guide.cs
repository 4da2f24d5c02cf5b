using UnityEngine;

namespace Metadata
{
    /// <summary>
    /// Guide row: its kind, icon, the level that opens it and the stage event it plays.
    /// </summary>
    public class Guide : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly Enums.Ingame.Guide Type;
        public readonly string Icon;
        [ResourceManagerNew.AssetBundle("2d_common.unity3d", "Icon", true)]
        public Sprite IconAsset;
        public readonly int Openlevel;
        public readonly string stageEvent;
    }
}
