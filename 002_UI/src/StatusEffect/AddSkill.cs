/*
 * Grants the owner every skill whose ID is listed in values, loading each skill's resources before
 * adding it. The effect then calls Destroy, so all its work happens in Init.
 */
using UnityEngine;

namespace StatusEffect
{
    [StatusEffectTypeLimit(0, false)]
    public class AddSkill : StatusEffect
    {
        public override void Init(Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
        {
            base.Init(owner, duration, values, caster, castSkill);

            foreach (var skillId in values)
            {
                var skillData = TableDataManager.GetMetadata<Metadata.Skill>(skillId);
                // IDs with no skill table entry are skipped; the rest of the list is still
                // processed.
                if (skillData == null)
                    continue;

                ResourceManagerNew.Instance.Load(skillData);

                Owner.AddSkill(skillData);
            }
            Destroy();
        }
    }
}
