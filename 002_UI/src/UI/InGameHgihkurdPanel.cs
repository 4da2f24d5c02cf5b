/*
 * Builds the in-game panel for this mode. It shows the current stage against the stage count, a
 * level number, and one SkillInfo entry per skill. Everything is set in a single Init call, and
 * nothing is updated later.
 */
using Effect;
using Enums;
using Metadata;
using Scene;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Data;
using Random = UnityEngine.Random;
using Util;

namespace UI
{
    [UIManager.UIAtt("InGameHgihkurdPaner")]
    public class InGameHgihkurdPanel : UI
    {
        [SerializeField]
        private SkillInfo skillInfoPrefap;

        [SerializeField]
        private Transform list;

        [SerializeField]
        private UIImageText nowStageImageText;

        [SerializeField]
        private UIImageText stageCountImageText;

        [SerializeField]
        private UIImageText LevelNum;

        public InGameHgihkurdPanel()
        {
        }

        /// <summary>
        /// Level defaults to 0 when the caller gives none. Each call instantiates new entries
        /// without removing existing children of list, so a second call adds to the skills already
        /// shown.
        /// </summary>
        public void Init(int nowStage, int stageCount, List<Metadata.Skill> skillList, int level = 0)
        {
            nowStageImageText.SetNum(nowStage);
            stageCountImageText.SetNum(stageCount);

            LevelNum.SetNum(level);
            foreach (var v in skillList)
            {
                var skillInfo = MonoBehaviour.Instantiate(skillInfoPrefap);
                // Every skill is shown with source type Awake and false for the last flag,
                // whatever the skill is.
                skillInfo.Init(v, Enums.Skill.SkillSourceType.Awake, false);
                // Passing false keeps the prefab's local layout values under list instead of
                // keeping its world position.
                skillInfo.transform.SetParent(list, false);
                skillInfo.gameObject.SetActive(true);
            }
        }
    }
}
