using UnityEngine;

/// <summary>
/// Plays a move skill's clip for its owner. The clip moves this object; while it plays, the owner
/// is moved by the same amount (mirrored when the owner faced left at the start). The skill is
/// told when the clip ends. Time steps a fixed 0.04 per update.
/// </summary>
public class CharacterMoveAnimator : MonoBehaviour
{
    public bool AniStartedOwnerFlip;
    public Vector2 OwnerMoveStartedWorldPos;

    private Character owner;
    private CharacterAnimEventReciver receiver;
    private float playTime = -1.0f;
    private float length;
    private Vector3 startPos;
    private Vector3 lastOffset;

    public void Init(Character owner, CharacterAnimEventReciver receiver)
    {
        this.owner = owner;
        this.receiver = receiver;
    }

    /// <summary>
    /// The owner must stand on the navigation.
    /// </summary>
    public bool CheckNavi()
    {
        return owner != null && owner.GetCurSector() != null;
    }

    /// <summary>
    /// Also needs ground within range.y of both points range.x to either side of the owner.
    /// </summary>
    public bool CheckNavi(Vector2 range)
    {
        if (CheckNavi() == false)
        {
            return false;
        }
        Vector2 pos = owner.GetWorldPos();
        return HasGround(pos + new Vector2(range.x, 0f), range.y) && HasGround(pos - new Vector2(range.x, 0f), range.y);
    }

    public void PlayAnim(AnimationClip clip)
    {
        AniStartedOwnerFlip = owner.IsFlip;
        OwnerMoveStartedWorldPos = owner.GetWorldPos();
        length = clip != null ? clip.length : 0.0f;
        playTime = 0.0f;

        Animator animator = GetComponent<Animator>();
        if (animator != null && clip != null)
        {
            animator.Play(clip.name);
        }
        transform.position = startPos = owner.transform.position;
        lastOffset = Vector3.zero;
    }

    void FixedUpdate()
    {
        if (playTime < 0.0f)
        {
            return;
        }
        if (owner == null)
        {
            playTime = -1.0f;
            return;
        }

        Vector3 offset = transform.position - startPos;
        if (AniStartedOwnerFlip)
        {
            offset.x = -offset.x;
        }
        owner.transform.position += offset - lastOffset;
        lastOffset = offset;

        playTime += 0.04f;
        if (playTime >= length)
        {
            playTime = -1.0f;
            receiver.OnAnimFinish(this);
        }
    }

    private static bool HasGround(Vector2 pos, float height)
    {
        Vector2 ground = new Vector2();
        return NaviManager.Instance.GetCurMySectorWorldPos(pos + Vector2.up * height, pos - Vector2.up * height, ref ground) != null;
    }
}
