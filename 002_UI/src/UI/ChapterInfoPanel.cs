/*
 * Draws the chapter header for a LogbookPanel: its name and one clear mark for the current
 * difficulty. Init stores the owning panel, and RefreshUI reads the panel's state each time it
 * runs. Because it keeps no copy of that state, calling RefreshUI again after the panel changes
 * chapter or difficulty updates the header.
 */
using UnityEngine;
using Enums;

namespace UI
{
    using Util;
    using Metadata;
    using Scene;
    using UnityEngine.UI;
    using Data;
    using PathologicalGames;

    /// <summary>
    /// 리전 정보 보여주는 cs
    /// </summary>
    public class ChapterInfoPanel : UI
    {
        [SerializeField]
        TableText chapterNameText = null;

        [SerializeField]
        GameObject normalClearMark = null;

        [SerializeField]
        GameObject hardClearMark = null;

        [SerializeField]
        Image image;

        LogbookPanel logPanel;

        public ChapterInfoPanel()
        {
        }

        /// <summary>
        /// Must run before RefreshUI, which reads IsClear, CurrentDifficult and CurrentChapter from
        /// this panel.
        /// </summary>
        public void Init(LogbookPanel logPanel)
        {
            this.logPanel = logPanel;
        }

        public override void RefreshUI()
        {
            // Hiding both marks first means only the mark for the current difficulty can stay
            // visible after a refresh.
            normalClearMark.SetActive(false);
            hardClearMark.SetActive(false);

            if (logPanel.IsClear)
            {
                // Difficulty 0 shows the normal mark and 1 shows the hard mark. Any other value
                // leaves both hidden, even when the chapter is cleared.
                switch (logPanel.CurrentDifficult)
                {
                    case 0:
                        normalClearMark.SetActive(true);
                        break;

                    case 1:
                        hardClearMark.SetActive(true);
                        break;
                }
            }

            // With no current chapter, the name text keeps whatever it showed last.
            if (logPanel.CurrentChapter != null)
            {
                chapterNameText.Init(logPanel.CurrentChapter.Name);
            }
        }
    }
}
