using UnityEngine;

namespace Effect
{
    /// <summary>
    /// Told by a BaseEffect when it starts, reaches its target or one of its TimeEvents, and
    /// finishes. IsNull lets a receiver that is gone (a destroyed Unity object) be skipped.
    /// </summary>
    public interface EffectEventReceiver
    {
        void OnEffectReachedTargetObject(BaseEffect effect, GameObject target);
        void OnEffectReachedEventTime(BaseEffect effect, int eventIndex, BaseEffect.TimeEvent timeEvent = null);
        void OnEffectStarted(BaseEffect effect);
        void OnEffectFinished(BaseEffect effect);
        bool IsNull();
    }
}
