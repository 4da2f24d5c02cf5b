using System;

namespace StatusEffect
{
    /// <summary>
    /// How many effects of the marked type one character may carry (0 for no limit), and whether a
    /// new one then replaces the oldest instead of being refused.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class StatusEffectTypeLimit : Attribute
    {
        public readonly int Limit;
        public readonly bool IsOverride;

        public StatusEffectTypeLimit(int limit, bool isOverride)
        {
            Limit = limit;
            IsOverride = isOverride;
        }
    }
}
