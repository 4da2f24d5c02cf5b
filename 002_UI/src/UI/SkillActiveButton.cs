/*
 * Forwards a skill button press to the character set by Init.
 */
using Scene;
using Enums;
using Effect;
using UnityEngine;
using Metadata;

namespace UI
{
    [UIManager.UIAtt("SkillActiveButton")]
    public class SkillActiveButton : UI
    {
        public Character Owner;
        public SkillActiveButton()
        {
        }
        
        /// <summary>
        /// Must run before the first click, because OnClick calls the owner without a null check.
        /// </summary>
        public void Init(Character owner)
        {
            Owner = owner;
        }

        public void OnClick()
        {
            Owner.OnSkillButtonClick();
        }
    }
}
