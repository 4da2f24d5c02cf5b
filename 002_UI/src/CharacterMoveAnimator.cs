using UnityEngine;

/// <summary>
/// Plays a move skill's clip for its owner. The clip moves this object; while it plays, the owner
/// is moved by the same amount (mirrored when the owner faced left at the start). The skill is
/// told when the clip ends.
/// </summary>
public class CharacterMoveAnimator : CharacterClipAnimator
{
    public bool AniStartedOwnerFlip;
    public Vector2 OwnerMoveStartedWorldPos;

    private Character owner;
    private CharacterAnimEventReciver receiver;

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
        Play(clip, owner);
    }

    void FixedUpdate()
    {
        if (!IsPlaying)
        {
            return;
        }
        if (owner == null)
        {
            Stop();
            return;
        }

        Follow(owner, AniStartedOwnerFlip);

        if (Step())
        {
            receiver.OnAnimFinish(this);
        }
    }

    private static bool HasGround(Vector2 pos, float height)
    {
        Vector2 ground = new Vector2();
        return NaviManager.Instance.GetCurMySectorWorldPos(pos + Vector2.up * height, pos - Vector2.up * height, ref ground) != null;
    }
}
