/*
 * Inspector trigger: adds the skill found for SkillID to the target. An unknown ID returns before
 * the flag clears, so the lookup repeats each frame.
 */
using UnityEngine;

public class _DebugAddSkill : MonoBehaviour {
    public bool active;
    public Character target;
    public int SkillID;

	void Update () {
        if (active && target != null)
        {
            Metadata.Skill meta = TableDataManager.GetMetadata<Metadata.Skill>(SkillID);
            if (meta == null) return;
            target.AddSkill(meta);
        }

        active = false;
	}
}
