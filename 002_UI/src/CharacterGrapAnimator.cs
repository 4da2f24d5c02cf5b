using UnityEngine;

/// <summary>
/// Plays a move skill's grab clip on the grabbed character: the clip moves this object and the
/// target is moved by the same amount (mirrored when the grabber faced left at the start) until
/// the clip ends. Time steps a fixed 0.04 per update.
/// </summary>
public class CharacterGrapAnimator : MonoBehaviour
{
    public Character TargetCharacter { get; private set; }

    private Character owner;
    private CharacterGrapedAnimEventReciver receiver;
    private float playTime = -1.0f;
    private float length;
    private bool flip;
    private Vector3 startPos;
    private Vector3 lastOffset;

    public void Init(Character owner, CharacterGrapedAnimEventReciver receiver)
    {
        this.owner = owner;
        this.receiver = receiver;
    }

    public void PlayAnim(Character target, AnimationClip clip)
    {
        TargetCharacter = target;
        flip = owner.IsFlip;
        length = clip != null ? clip.length : 0.0f;
        playTime = 0.0f;

        Animator animator = GetComponent<Animator>();
        if (animator != null && clip != null)
        {
            animator.Play(clip.name);
        }
        transform.position = startPos = target.transform.position;
        lastOffset = Vector3.zero;
    }

    void FixedUpdate()
    {
        if (playTime < 0.0f)
        {
            return;
        }

        if (TargetCharacter != null)
        {
            Vector3 offset = transform.position - startPos;
            if (flip)
            {
                offset.x = -offset.x;
            }
            TargetCharacter.transform.position += offset - lastOffset;
            lastOffset = offset;
        }

        playTime += 0.04f;
        if (playTime >= length)
        {
            playTime = -1.0f;
            TargetCharacter = null;
            receiver.OnAnimFinish(this);
        }
    }
}
