/*
 * Table row keyed by Lv that holds only loaded values. These are integer levels for pirates, map
 * objects and cannon, a gunpowder recharge value, and one boolean each for every mast, yard and
 * flag-yard size, plus the watch tower.
 */
using Schema.Enums;
using UnityEngine;


namespace Metadata
{
    public class UserLevel : Metadata
    {
        #region fields
        [Metadata.Key]
        public readonly int Lv;
        public readonly int PiratesLv;
        public readonly int MapObjectLv;
        public readonly bool Mast_Short;
        public readonly bool Mast_Middle;
        public readonly bool Mast_Large;
        public readonly bool Mast_WatchTower;
        public readonly bool Yard_Short;
        public readonly bool Yard_Middle;
        public readonly bool Yard_Large;
        public readonly bool FlagYard_Short;
        public readonly bool FlagYard_Middle;
        public readonly bool FlagYard_Large;
        public readonly int CannonLv;
        public readonly int GunpowderRecharge;
        #endregion

        // Constructors
        public UserLevel()
        {
        }
    }
}
