/*
 * Table row keyed by Id that holds a step number and a script string, with no behaviour.
 */
using Schema.Enums;
using UnityEngine;


namespace Metadata
{
    public class TutorialStep : Metadata
    {
        #region fields
        [Metadata.Key]
        public readonly int Id;
        public readonly int Step;
        public readonly string Script;
        #endregion

        // Constructors
        public TutorialStep()
        {
        }
    }
}
