// Stand-in for the Spine Unity runtime's SkeletonAnimation (Spine.Unity): the component that builds a
// Skeleton and an AnimationState from its SkeletonDataAsset and advances the state every frame.
// Nothing is drawn; the renderer it requires only carries the state the game sets.
using System;
using UnityEngine;

namespace Spine.Unity
{
    [RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
    public class SkeletonAnimation : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public bool loop;
        public float timeScale = 1f;

        [SerializeField]
        string _animationName;

        [NonSerialized]
        public bool valid;
        [NonSerialized]
        public Skeleton skeleton;
        [NonSerialized]
        public AnimationState state;

        /// <summary>Name of the animation on track 0; setting it plays that animation with loop.</summary>
        public string AnimationName
        {
            get
            {
                TrackEntry entry = state == null ? null : state.GetCurrent(0);
                return entry == null ? _animationName : entry.Animation.Name;
            }
            set
            {
                if (value == AnimationName)
                {
                    return;
                }
                _animationName = value;
                if (state == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(value))
                {
                    state.ClearTrack(0);
                }
                else
                {
                    state.SetAnimation(0, value, loop);
                }
            }
        }

        public virtual void Awake()
        {
            Initialize(false);
        }

        /// <summary>
        /// Builds the skeleton and state from skeletonDataAsset (nothing without one). An existing
        /// skeleton is kept unless overwrite is set.
        /// </summary>
        public virtual void Initialize(bool overwrite)
        {
            if (valid && !overwrite)
            {
                return;
            }
            valid = false;
            skeleton = null;
            state = null;
            if (skeletonDataAsset == null)
            {
                return;
            }
            SkeletonData data = skeletonDataAsset.GetSkeletonData(false);
            if (data == null)
            {
                return;
            }
            skeleton = new Skeleton(data);
            state = new AnimationState(data);
            valid = true;
            if (!string.IsNullOrEmpty(_animationName))
            {
                state.SetAnimation(0, _animationName, loop);
            }
        }

        public virtual void Update()
        {
            Update(Time.deltaTime);
        }

        public void Update(float deltaTime)
        {
            if (!valid)
            {
                return;
            }
            state.Update(deltaTime * timeScale);
        }
    }
}
