/*
 * Holds one mast theme row. It has readonly prefab names for each mast and yard size, plus
 * writable GameObject fields for the prefabs themselves.
 */
using UnityEngine;

namespace Metadata
{
    /// <summary>
    /// Mast theme row: the prefab name of each mast and yard part; MastThemePool sets the prefabs.
    /// </summary>
    public class MastTheme : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly int OpenLv;
        public readonly string Mast_Short;
        public readonly string Mast_Middle;
        public readonly string Mast_Large;
        public readonly string Mast_WatchTower;
        public readonly string Yard_Short;
        public readonly string Yard_Middle;
        public readonly string Yard_Large;
        public readonly string FlagYard_Short;
        public readonly string FlagYard_Middle;
        public readonly string FlagYard_Large;
        /// <summary>
        /// Each Prefab field pairs with the name field of the same stem, for example
        /// Mast_ShortPrefab with Mast_Short. These fields are not readonly, so they can be assigned
        /// after the row is built, and they stay null until then.
        /// </summary>
        public GameObject Mast_ShortPrefab;
        public GameObject Mast_MiddlePrefab;
        public GameObject Mast_LargePrefab;
        public GameObject Mast_WatchTowerPrefab;
        public GameObject Yard_ShortPrefab;
        public GameObject Yard_MiddlePrefab;
        public GameObject Yard_LargePrefab;
        public GameObject FlagYard_ShortPrefab;
        public GameObject FlagYard_MiddlePrefab;
        public GameObject FlagYard_LargePrefab;
    }
}
