/*
 * Table row keyed by Id that ties a level and a wanted point value to an event string, holding
 * data only.
 */
using System;
using Schema.Enums;
using UnityEngine;


namespace Metadata
{
    public class WantedEvent : Metadata
    {
        #region fields
        [Metadata.Key] 
        public readonly int Id;
        public readonly int Lv;
        public readonly int WantedPoint;

        public readonly String Event;
        #endregion

        // Constructors
        public WantedEvent()
        {
        }
    }
}
