/*
 * Keyed table row holding a currency, a price and a VIP value, with no logic of its own.
 */
using Schema.Enums;
using UnityEngine;


namespace Metadata
{
    public class TrainingSlotOpen : Metadata
    {
        #region fields
        [Metadata.Key]
        public readonly int Id;
        public readonly Enums.Common.Currency Currency;
        public readonly int Price;
        public readonly int VIP;
        #endregion

        // Constructors
        public TrainingSlotOpen()
        {
        }
    }
}
