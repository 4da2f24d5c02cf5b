using System.Collections.Generic;
using UnityEngine;

namespace UI
{
    /// <summary>
    /// The logbook: the chapter the player is on, its difficulty and whether it is cleared. A
    /// chapter counts as cleared once the player holds a logbook past it: a later chapter at the
    /// same difficulty, or any at a higher one.
    /// </summary>
    [UIManager.UIAtt("LogbookPanel")]
    public class LogbookPanel : UI
    {
        [SerializeField] ChapterInfoPanel chapterInfo;
        [SerializeField] BookInfoPanel bookInfo;

        public Metadata.Logbook CurrentChapter { get; private set; }
        public int CurrentDifficult { get; private set; }
        public bool IsClear { get; private set; }

        public override bool IsStackable()
        {
            return true;
        }

        void Awake()
        {
            chapterInfo.Init(this);
        }

        void Start()
        {
            RefreshUI();
        }

        public override void RefreshUI()
        {
            var current = UserDataManager.Instance.CurrentLogbookMatchDatas;
            CurrentChapter = null;
            CurrentDifficult = 0;
            IsClear = false;
            if (current != null)
            {
                CurrentChapter = current.Data.Metadata;
                CurrentDifficult = current.SchemaData.DifficultLevel;
                foreach (KeyValuePair<uint, SchemaDataMatch<SchemaData.Logbook, Data.Logbook>> pair in UserDataManager.Instance.LogbookDatas)
                {
                    SchemaData.Logbook other = pair.Value.SchemaData;
                    if (other.DifficultLevel > CurrentDifficult
                        || (other.DifficultLevel == CurrentDifficult && other.Chapter > current.SchemaData.Chapter))
                        IsClear = true;
                }
                if (CurrentChapter != null)
                    bookInfo.Init(current.Data);
            }
            chapterInfo.RefreshUI();
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<LogbookPanel>();
        }
    }
}
