/*
 * Builds and drives a set of Spine skeletons that act as one figure. SetMainSkelleton must come
 * first: it clears everything and creates the only active main skeleton, which later sub skeletons
 * are parented under by default. Animation requests go through PlayAll, which plays track 0 on the
 * main skeleton and on each active sub skeleton. Speed and alpha are remembered so skeletons
 * created later start with them. Completion callbacks are shared but reach callers only from
 * whichever main skeleton is current.
 */
using System;
using System.Collections.Generic;
using Spine;
using Spine.Unity;
using UnityEngine;

/// <summary>
/// The Spine display of a pirate or map object: a main skeleton (plus alternates that
/// ChangeMainSkeleton swaps in) and sub skeletons (sub body, weapon, tools) parented to the first
/// main one. Sub skeletons play the main animation too. Renderers are kept by instance id so the
/// owner can hide and show them.
/// </summary>
[Serializable]
public class SpineObject
{
    /// <summary>
    /// Null until SetMainSkelleton and again after Clear; the playing and lookup methods check for
    /// that.
    /// </summary>
    public SkeletonAnimation MainSkeleton;
    /// <summary>
    /// Create adds one entry per skeleton, main or sub, keyed by the new GameObject's instance id.
    /// </summary>
    public Util.Dictionary<int, Renderer> renderers = new Util.Dictionary<int, Renderer>();

    private List<SkeletonAnimation> mainSkeletons = new List<SkeletonAnimation>();
    private List<SkeletonAnimation> subSkeletons = new List<SkeletonAnimation>();
    /// <summary>
    /// Combined with += and -=, so a callback added twice runs twice per completion.
    /// </summary>
    private Spine.AnimationState.TrackEntryDelegate completeDelegate;
    /// <summary>
    /// Applied by Create to each new skeleton, so values set before AddSkeleton still take effect.
    /// </summary>
    private float speed = 1.0f;
    private float alpha = 1.0f;

    public SkeletonAnimation SetMainSkelleton(SkeletonDataAsset skeletonData, Transform parent, float size = 1.0f)
    {
        // Clear also drops completion callbacks, so AnimationComplete must be called after this,
        // not before.
        Clear();
        AddMainSkeletons(skeletonData, parent, size);
        // Index 0 is the skeleton just added, because Clear emptied the list, and it is the active
        // one.
        MainSkeleton = mainSkeletons[0];
        return MainSkeleton;
    }

    /// <summary>
    /// Adds an alternate main skeleton, hidden until ChangeMainSkeleton picks it.
    /// </summary>
    public void AddMainSkeletons(SkeletonDataAsset skeletonData, Transform parent, float size)
    {
        SkeletonAnimation skeleton = Create(skeletonData, parent, size);
        // Only the first main skeleton starts active; alternates wait hidden.
        skeleton.gameObject.SetActive(mainSkeletons.Count == 0);
        mainSkeletons.Add(skeleton);
        if (skeleton.state != null)
        {
            // The handler checks MainSkeleton and completeDelegate when the animation completes,
            // so after a ChangeMainSkeleton only the new main reports, and callbacks added later
            // are included.
            skeleton.state.Complete += entry =>
            {
                if (skeleton == MainSkeleton && completeDelegate != null)
                {
                    completeDelegate(entry);
                }
            };
        }
    }

    /// <summary>
    /// Shows main skeleton `index` in place of the current one and carries the animation over.
    /// </summary>
    public void ChangeMainSkeleton(int index)
    {
        // An out-of-range index, or the one already shown, does nothing.
        if (index < 0 || index >= mainSkeletons.Count || mainSkeletons[index] == MainSkeleton)
        {
            return;
        }
        // Read before the switch, since these calls look at the outgoing MainSkeleton.
        string animation = GetAnimationName();
        TrackEntry entry = GetCurrent(MainSkeleton);
        bool loop = entry != null && entry.Loop;

        for (int i = 0; i < mainSkeletons.Count; ++i)
        {
            mainSkeletons[i].gameObject.SetActive(i == index);
        }
        MainSkeleton = mainSkeletons[index];
        if (string.IsNullOrEmpty(animation) == false)
        {
            // Restart is forced, so the new skeleton plays from the animation's start, not from
            // the old one's time.
            Play(MainSkeleton, animation, loop, true);
        }
    }

    /// <summary>
    /// A sub skeleton goes under the first main skeleton unless a parent is given.
    /// </summary>
    public SkeletonAnimation AddSkeleton(SkeletonDataAsset skeletonData, Transform parent = null, float size = 1.0f)
    {
        // With no parent and no main skeleton, Create parents to null, leaving the object at the
        // scene root.
        if (parent == null && mainSkeletons.Count > 0)
        {
            parent = mainSkeletons[0].transform;
        }
        SkeletonAnimation skeleton = Create(skeletonData, parent, size);
        subSkeletons.Add(skeleton);

        // A new sub skeleton joins the main's current animation and loop setting from its
        // beginning.
        string animation = GetAnimationName();
        if (string.IsNullOrEmpty(animation) == false)
        {
            TrackEntry entry = GetCurrent(MainSkeleton);
            Play(skeleton, animation, entry != null && entry.Loop, true);
        }
        return skeleton;
    }

    /// <summary>
    /// Re-enabling restarts the main's animation on the sub, which PlayAll skipped while it was
    /// inactive.
    /// </summary>
    public void EnableSubSkeleton(SkeletonAnimation skeleton)
    {
        if (skeleton == null)
        {
            return;
        }
        skeleton.gameObject.SetActive(true);
        string animation = GetAnimationName();
        if (string.IsNullOrEmpty(animation) == false)
        {
            TrackEntry entry = GetCurrent(MainSkeleton);
            Play(skeleton, animation, entry != null && entry.Loop, true);
        }
    }

    public void DisableSubSkeleton(SkeletonAnimation skeleton)
    {
        if (skeleton == null)
        {
            return;
        }
        skeleton.gameObject.SetActive(false);
    }

    public void AnimationComplete(Spine.AnimationState.TrackEntryDelegate callback)
    {
        completeDelegate += callback;
    }

    public void DeleteAnimationComplete(Spine.AnimationState.TrackEntryDelegate callback)
    {
        completeDelegate -= callback;
    }

    /// <summary>
    /// Does nothing while the same animation with the same loop setting is still playing, so it can
    /// be called every update; a finished single play starts again.
    /// </summary>
    public void SetMainSkeletonAnimation(string name, bool loop)
    {
        PlayAll(name, loop, false);
    }

    /// <summary>
    /// Plays the animation from its start even when it is already playing.
    /// </summary>
    public void SetMainSkeletonAnimationSameAni(string name, bool loop)
    {
        PlayAll(name, loop, true);
    }

    public string GetAnimationName()
    {
        TrackEntry entry = GetCurrent(MainSkeleton);
        return entry == null ? null : entry.Animation.Name;
    }

    public string GetCurAnimationName()
    {
        return GetAnimationName();
    }

    public void SetSpeed(float speed)
    {
        this.speed = speed;
        // ForEach also reaches inactive alternates, so a later ChangeMainSkeleton shows the same
        // speed.
        ForEach(s => s.timeScale = speed);
    }

    public void SetAlpha(float alpha)
    {
        this.alpha = alpha;
        ForEach(s =>
        {
            if (s.skeleton != null)
            {
                s.skeleton.a = alpha;
            }
        });
    }

    public void SetSkeletonRotation(string boneName, float rotation)
    {
        if (MainSkeleton == null || MainSkeleton.skeleton == null)
        {
            return;
        }
        // Only the main skeleton's bone is turned; an unknown name does nothing.
        Bone bone = MainSkeleton.skeleton.FindBone(boneName);
        if (bone != null)
        {
            bone.Rotation = rotation;
        }
    }

    /// <summary>
    /// Destroys every skeleton and forgets the callbacks, speed and alpha.
    /// </summary>
    public void Clear()
    {
        // Unity destroys at the end of the frame, so the objects stay visible until then.
        ForEach(s => UnityEngine.Object.Destroy(s.gameObject));
        mainSkeletons.Clear();
        subSkeletons.Clear();
        renderers.Clear();
        MainSkeleton = null;
        completeDelegate = null;
        speed = 1.0f;
        alpha = 1.0f;
    }

    private SkeletonAnimation Create(SkeletonDataAsset skeletonData, Transform parent, float size)
    {
        GameObject go = new GameObject(skeletonData != null ? skeletonData.name : "Spine");
        go.transform.SetParent(parent, false);
        go.transform.localScale = new Vector3(size, size, size);

        // The data asset is assigned before Initialize(true) so the skeleton and its state are
        // built from it.
        SkeletonAnimation skeleton = go.AddComponent<CustumSpineSkeletonAnimation>();
        skeleton.skeletonDataAsset = skeletonData;
        skeleton.Initialize(true);
        skeleton.timeScale = speed;
        if (skeleton.skeleton != null)
        {
            skeleton.skeleton.a = alpha;
        }
        renderers.Add(go.GetInstanceID(), go.GetComponent<MeshRenderer>());
        return skeleton;
    }

    private void PlayAll(string name, bool loop, bool restart)
    {
        if (MainSkeleton == null)
        {
            return;
        }
        Play(MainSkeleton, name, loop, restart);
        // Inactive sub skeletons are skipped; EnableSubSkeleton catches them up.
        for (int i = 0; i < subSkeletons.Count; ++i)
        {
            if (subSkeletons[i].gameObject.activeSelf)
            {
                Play(subSkeletons[i], name, loop, restart);
            }
        }
    }

    private static void Play(SkeletonAnimation skeleton, string name, bool loop, bool restart)
    {
        if (skeleton == null || skeleton.state == null || string.IsNullOrEmpty(name))
        {
            return;
        }
        TrackEntry entry = skeleton.state.GetCurrent(0);
        // Skips a request that would change nothing: "idle" looping while "idle" loops is ignored,
        // but a one-shot "attack" that has completed is set again, and a loop-setting change
        // always resets.
        if (restart == false && entry != null && entry.Animation.Name == name && entry.Loop == loop && (loop || entry.IsComplete == false))
        {
            return;
        }
        skeleton.state.SetAnimation(0, name, loop);
    }

    private static TrackEntry GetCurrent(SkeletonAnimation skeleton)
    {
        if (skeleton == null || skeleton.state == null)
        {
            return null;
        }
        // Only track 0 is looked at, matching what Play sets.
        return skeleton.state.GetCurrent(0);
    }

    private void ForEach(Action<SkeletonAnimation> action)
    {
        // Unity's null check also skips skeletons whose objects were already destroyed.
        for (int i = 0; i < mainSkeletons.Count; ++i)
        {
            if (mainSkeletons[i] != null)
            {
                action(mainSkeletons[i]);
            }
        }
        for (int i = 0; i < subSkeletons.Count; ++i)
        {
            if (subSkeletons[i] != null)
            {
                action(subSkeletons[i]);
            }
        }
    }
}
