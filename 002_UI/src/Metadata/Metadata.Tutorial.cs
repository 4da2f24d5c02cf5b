/*
 * Table row keyed by Id that pairs a scene name with a script string and only holds loaded values.
 */
using System.Xml.Serialization;
using Schema.Enums;
using UnityEngine;


namespace Metadata
{
    public class Tutorial : Metadata
    {
        #region fields
        [Metadata.Key] 
        public readonly int Id;
        public readonly string Scene;
        public readonly string Script;
        #endregion

        // Constructors
        public Tutorial()
        {
        }
    }
}
