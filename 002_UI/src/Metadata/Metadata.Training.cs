/*
 * Training table row whose rate per second is derived once loading finishes.
 */
using System.Xml;
using Schema.Enums;
using UnityEngine;


namespace Metadata
{
    public class Training : Metadata
    {
        #region fields
        [Metadata.Key]
        public readonly int Id;
        public readonly int Point;
        public readonly int Duration;
        public readonly Enums.Common.Currency Currency;
        public readonly int Price;
        public float ExpPerSecnd;

        #endregion

        // Constructors
        public Training()
        {
        }

        public override void PostLoad(XmlAttributeCollection attributes)
        {
            // The float cast avoids integer division, so 500 over 300 gives about 1.67 rather than
            // 1; a zero Duration yields infinity or NaN rather than an exception.
            ExpPerSecnd = (float)Point / Duration;
        }
    }
}
