using UnityEngine;

/// <summary>
/// Base of the move skill animators: a clip moves this object and, while it plays, a character is
/// moved by the same amount (mirrored for a flipped start). Time steps a fixed 0.04 per update.
/// </summary>
public abstract class CharacterClipAnimator : MonoBehaviour
{
    private float playTime = -1.0f;
    private float length;
    private Vector3 startPos;
    private Vector3 lastOffset;

    protected bool IsPlaying
    {
        get { return playTime >= 0.0f; }
    }

    /// <summary>
    /// Starts the clip with this object where the moved character stands.
    /// </summary>
    protected void Play(AnimationClip clip, Character moved)
    {
        length = clip != null ? clip.length : 0.0f;
        playTime = 0.0f;

        Animator animator = GetComponent<Animator>();
        if (animator != null && clip != null)
        {
            animator.Play(clip.name);
        }
        transform.position = startPos = moved.transform.position;
        lastOffset = Vector3.zero;
    }

    /// <summary>
    /// Moves the character by what this object moved since the last call.
    /// </summary>
    protected void Follow(Character moved, bool flip)
    {
        Vector3 offset = transform.position - startPos;
        if (flip)
        {
            offset.x = -offset.x;
        }
        moved.transform.position += offset - lastOffset;
        lastOffset = offset;
    }

    /// <summary>
    /// Advances the clip by one update; true when that ends it.
    /// </summary>
    protected bool Step()
    {
        playTime += 0.04f;
        if (playTime >= length)
        {
            playTime = -1.0f;
            return true;
        }
        return false;
    }

    protected void Stop()
    {
        playTime = -1.0f;
    }
}
