// Stand-in for the Unity engine's Animator and state machine behaviours. The controllers are not written: a state
// the game plays runs for StateLength, with the controller's behaviours told when it is entered and left.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string m_Name;

        public bool IsName(string name)
        {
            return m_Name == name;
        }
    }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    public sealed class AnimationClip : Object
    {
        // A blank clip (missing art) lasts no time.
        [SerializeField] float m_Length;

        public float length
        {
            get { return m_Length; }
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>How long a played state runs, the clips being blank.</summary>
        public const float StateLength = 1f;

        static readonly List<Animator> playing = new List<Animator>();

        readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        string state;
        int layer;
        float stateStart;

        /// <summary>The behaviours of that type on the controller; the first request puts one there, as the
        /// controller asset would carry it.</summary>
        public T[] GetBehaviours<T>() where T : StateMachineBehaviour
        {
            var found = new List<T>();
            foreach (StateMachineBehaviour b in behaviours)
            {
                if (b is T)
                {
                    found.Add((T)b);
                }
            }
            if (found.Count == 0 && !typeof(T).IsAbstract)
            {
                var b = (T)Activator.CreateInstance(typeof(T), true);
                b.name = typeof(T).Name;
                behaviours.Add(b);
                found.Add(b);
            }
            return found.ToArray();
        }

        public void Play(string stateName)
        {
            Play(stateName, -1);
        }

        public void Play(string stateName, int layer)
        {
            ExitState();
            state = stateName;
            this.layer = layer < 0 ? 0 : layer;
            stateStart = Time.time;
            if (!playing.Contains(this))
            {
                playing.Add(this);
            }
            var info = new AnimatorStateInfo { m_Name = state };
            foreach (StateMachineBehaviour b in behaviours.ToArray())
            {
                b.OnStateEnter(this, info, this.layer);
            }
        }

        void ExitState()
        {
            if (state == null)
            {
                return;
            }
            var info = new AnimatorStateInfo { m_Name = state };
            state = null;
            playing.Remove(this);
            foreach (StateMachineBehaviour b in behaviours.ToArray())
            {
                b.OnStateExit(this, info, layer);
            }
        }

        // Called at each frame start: ends the states that have run their length on enabled animators.
        internal static void StandInFrame()
        {
            foreach (Animator animator in playing.ToArray())
            {
                if (animator == null)
                {
                    playing.Remove(animator);
                }
                else if (animator.isActiveAndEnabled && Time.time - animator.stateStart >= StateLength)
                {
                    animator.ExitState();
                }
            }
        }
    }
}
