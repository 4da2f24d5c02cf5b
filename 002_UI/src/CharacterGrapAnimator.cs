using UnityEngine;

/// <summary>
/// Plays a move skill's grab clip on the grabbed character: the clip moves this object and the
/// target is moved by the same amount (mirrored when the grabber faced left at the start) until
/// the clip ends.
/// </summary>
public class CharacterGrapAnimator : CharacterClipAnimator
{
    public Character TargetCharacter { get; private set; }

    private Character owner;
    private CharacterGrapedAnimEventReciver receiver;
    private bool flip;

    public void Init(Character owner, CharacterGrapedAnimEventReciver receiver)
    {
        this.owner = owner;
        this.receiver = receiver;
    }

    public void PlayAnim(Character target, AnimationClip clip)
    {
        TargetCharacter = target;
        flip = owner.IsFlip;
        Play(clip, target);
    }

    void FixedUpdate()
    {
        if (!IsPlaying)
        {
            return;
        }

        if (TargetCharacter != null)
        {
            Follow(TargetCharacter, flip);
        }

        if (Step())
        {
            TargetCharacter = null;
            receiver.OnAnimFinish(this);
        }
    }
}
