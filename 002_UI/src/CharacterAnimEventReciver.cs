/// <summary>
/// Hears a CharacterMoveAnimator's clip events and its end. OnAnimEvent returns true for an event
/// it handled.
/// </summary>
public interface CharacterAnimEventReciver
{
    bool OnAnimEvent(CharacterMoveAnimator caster, string eventName);

    void OnAnimFinish(CharacterMoveAnimator caster);
}
