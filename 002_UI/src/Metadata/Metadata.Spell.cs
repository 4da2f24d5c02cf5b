using UnityEngine;

namespace Metadata
{
    /// <summary>
    /// Spell row: one level of one spell, with its values and effect.
    /// </summary>
    public class Spell : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly global::Spell.Type Type;
        public readonly int Lv;
        [List(new string[] { "Value1", "Value2", "Value3", "Value4", "Value5" })]
        public readonly int[] Values;
        public readonly string Effect2;
        [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect2", true, 1)]
        public GameObject Effect2Prefab;

        /// <summary>
        /// The row of the given spell and level, or null.
        /// </summary>
        public static Spell GetMetadata(global::Spell.Type type, int lv)
        {
            foreach (Spell spell in TableDataManager.GetMetadatas<Spell>())
            {
                if (spell.Type == type && spell.Lv == lv)
                    return spell;
            }
            return null;
        }
    }
}
