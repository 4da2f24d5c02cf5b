using UnityEngine;


namespace Effect
{
    /// <summary>
    /// BaseEffect의 동작을 그대로 사용하는 이펙트.
    /// </summary>
    /// <see cref="Effect.BaseEffect" />
    public class DelayedEffectCast : BaseEffect
    {}
}
