/*
 * Describes one status effect row; the two effect prefabs are tied by attribute to an asset bundle
 * and to the name columns Effect and Effect2.
 */
using UnityEngine;

namespace Metadata
{
    /// <summary>
    /// Status effect row: the StatusEffect class it makes, its duration, values and effects.
    /// </summary>
    public class StatusEffect : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        [TypeSpace("StatusEffect")]
        public readonly System.Type Type;
        [MultiPly(0.01f)]
        public readonly float Duration;
        public readonly int VariationType;
        /// <summary>
        /// The ten named columns fill Values in order, so Values[0] comes from Value1 and Values[9]
        /// from Value10.
        /// </summary>
        [List(new string[] { "Value1", "Value2", "Value3", "Value4", "Value5", "Value6", "Value7", "Value8", "Value9", "Value10" })]
        public readonly int[] Values;
        public readonly string Effect;
        public readonly string Effect2;
        [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect", true, 1)]
        public GameObject EffectPrefab;
        [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect2", true, 1)]
        public GameObject Effect2Prefab;
    }
}
