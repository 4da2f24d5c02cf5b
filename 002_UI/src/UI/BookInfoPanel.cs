/*
 * Shows a logbook's name and explanation text, both taken from the metadata of the Logbook passed
 * to Init.
 */
using UnityEngine;

namespace UI
{
    using Util;
    using Data;
    using Enums;

    public class BookInfoPanel : UI
    {
        [SerializeField]
        TableText logbookNameText = null;

        [SerializeField]
        TableText logbookExplainText = null;

        public BookInfoPanel()
        {
        }

        /// <summary>
        /// Fills both text fields in one call, so it must run again whenever a different logbook is
        /// shown.
        /// </summary>
        public void Init(Logbook logbookData)
        {
            logbookNameText.Init(logbookData.Metadata.Name);

            logbookExplainText.Init(logbookData.Metadata.Explain);
        }

        /// <summary>
        /// Adds nothing to the base refresh, because the texts are set only in Init.
        /// </summary>
        public override void RefreshUI()
        {
            base.RefreshUI();
        }
    }
}
