/*
 * Delays an area hit after activation, then damages every enemy in the character list. OnActived
 * arms the skill, and UpdateSkill counts it down on each call. When the delay ends, UpdateSkill
 * runs ProcessDamage once on each target that qualifies.
 */
namespace Skill
{
    // ---------------------------------------------------------------------------
    // Sample Skill
    // 광역기로 보상 데미지를 준다.
    // ---------------------------------------------------------------------------

    public class SampleSkill : BaseSkill
    {
        private bool isActive = false;
        private float timer = 0.0f;
        public SampleSkill() : base()
        {
        }

        public override void UpdateSkill()
        {
            base.UpdateSkill();
            if(false == isActive)
            {
                return;
            }

            // Each update adds a fixed 0.04. The delay threshold is Values[0] * 0.01. For example,
            // Values[0] = 150 gives a threshold of 1.5, which is reached after about 38 updates.
            timer += 0.04f;
            if(timer < Metadata.Values[0] * 0.01f)
            {// 스킬 딜레이
                return;
            }
            // The skill is disarmed before the loop, so one activation deals damage only once.
            isActive = false;
            timer = 0.0f;

            for (int i = 0; i < CharacterManager.Instance.CharacterList.Count; i++)
            {
                Character target = CharacterManager.Instance.CharacterList[i];
            
                //for Boss Skill Only
                if(target.GetCurTeam() == Owner.GetCurTeam())
                {//아군일때
                    // Allies are skipped so later enemies in the list still take damage.
                    continue;
                }
                // Characters with a positive EngageDisable are left out.
                if(0 < target.EngageDisable)
                {//돌격인 경우 제외
                    continue;
                }
             
                ProcessDamage(target, Enums.Skill.DamageCancelType.ApplyAllDamage, Metadata.Compatibility);
            }
        }

        public override void OnActived()
        {
            // While a hit is pending, a new activation is ignored. This keeps base.OnActived from
            // running twice and keeps the running timer from being reset.
            if (isActive) return;
            base.OnActived();
            isActive = true;
        }
    }
}
