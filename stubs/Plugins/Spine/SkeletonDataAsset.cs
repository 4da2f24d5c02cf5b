// Stand-in for the Spine Unity runtime's skeleton assets (Spine.Unity): SkeletonDataAsset and its
// AtlasAsset. No skeleton file is read; the asset's SkeletonData is built from its name, and its
// atlas holds one material.
using UnityEngine;

namespace Spine.Unity
{
    public class AtlasAsset : ScriptableObject
    {
        public Material[] materials = new Material[0];
    }

    public class SkeletonDataAsset : ScriptableObject
    {
        public AtlasAsset[] atlasAssets;

        SkeletonData skeletonData;

        public SkeletonDataAsset()
        {
            atlasAssets = new[] { new AtlasAsset { materials = new[] { new Material() } } };
        }

        public SkeletonData GetSkeletonData(bool quiet)
        {
            return skeletonData ?? (skeletonData = new SkeletonData(name));
        }
    }
}
