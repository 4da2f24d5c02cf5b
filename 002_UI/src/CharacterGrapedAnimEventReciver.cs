/// <summary>
/// Hears a CharacterGrapAnimator's clip events and its end.
/// </summary>
public interface CharacterGrapedAnimEventReciver
{
    void OnAnimEvent(CharacterGrapAnimator caster, string eventName);

    void OnAnimFinish(CharacterGrapAnimator caster);
}
