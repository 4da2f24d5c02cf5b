/*
 * Base for spells driven by effect callbacks. Each subclass loads its level's metadata in its
 * constructor and overrides only the callbacks it needs. Those are usually OnEffectStarted or
 * OnEffectReachedEventTime. The rest are left as these no-op defaults.
 */
using UnityEngine;

public abstract class Spell : Effect.EffectEventReceiver
{
    /// <summary>
    /// The enum values are used to look up spell metadata by type and level. Their order gives Heal
    /// 1 through Haste 5, and MAX is fixed at 99.
    /// </summary>
    public enum Type
    {
        Unknown = 0,
        Heal,//회복 스킬
        Electronic,//전기 데미지 스킬
        Thunder,//벼락 범위 데미지 스킬
        Gunpowder,//건파우더 획득
        Haste,//독자 함선 모든 캐릭 공속 상승
        MAX = 99,
    }
    
    /// <summary>
    /// Filled by subclass constructors. Handlers check it for null before using it.
    /// </summary>
    public Metadata.Spell Metadata;

    protected Spell()
        : base()
    {}

    public virtual void Init()
    {
        return;
    }

    public virtual void OnEffectReachedTargetObject(Effect.BaseEffect effect, GameObject targer)
    {
        return;
    }
    public virtual void OnEffectReachedEventTime(Effect.BaseEffect effect, int eventIndex,Effect.BaseEffect.TimeEvent timeEvent = null)
    {
        return;
    }

    public virtual void OnEffectStarted(Effect.BaseEffect effect)
    {
        return;
    }
    public virtual void OnEffectFinished(Effect.BaseEffect effect)
    {
        return;
    }
    public virtual bool IsNull()
    {
        return null == this;
    }
}
