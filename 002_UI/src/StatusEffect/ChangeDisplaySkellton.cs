/*
 * Shows the Spine skeleton of the card whose ID is values[0] in place of the owner's own. Init
 * adds that skeleton and selects index 1. Enabling or disabling this component switches between
 * index 1 and index 0.
 */
using UnityEngine;

namespace StatusEffect
{
    public class ChangeDisplaySkellton : StatusEffect
    {
        Metadata.Card ChangeTarger;

        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);

            ChangeTarger = TableDataManager.GetMetadata<Metadata.Card>(values[0]);
            ResourceManagerNew.Instance.Load(ChangeTarger);
            Owner.spineCharcter.AddMainSkeletons(ChangeTarger.GetCharacterSpineData(), Owner.transform, 1f);
            Owner.spineCharcter.ChangeMainSkeleton(1);
        }

        void OnEnable()
        {
            // These null checks skip the switch when Owner or its Spine character is not set yet,
            // as happens before Init runs.
            if (Owner == null || Owner.spineCharcter == null)
                return;

            Owner.spineCharcter.ChangeMainSkeleton(1);
        }

        void OnDisable()
        {
            if (Owner == null || Owner.spineCharcter == null)
                return;

            Owner.spineCharcter.ChangeMainSkeleton(0);
        }
    }
}
