// Stand-in for the Spine runtime's AnimationState, TrackEntry and Event (Spine namespace): tracks play
// animations by time, queue the next ones, and raise Start, Complete and End as time passes.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class EventData
    {
        public EventData(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Event
    {
        public Event(float time, EventData data)
        {
            Time = time;
            Data = data;
        }

        public EventData Data { get; private set; }

        public float Time { get; private set; }

        public override string ToString()
        {
            return Data.Name;
        }
    }

    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }

        public Animation Animation { get; internal set; }

        public bool Loop { get; set; }

        public float TimeScale { get; set; } = 1f;

        /// <summary>For a queued entry: the time on the current entry at which this one starts.</summary>
        public float Delay { get; set; }

        public float TrackTime { get; set; }

        public TrackEntry Next { get; internal set; }

        public bool IsComplete
        {
            get { return TrackTime >= Animation.Duration; }
        }

        public event AnimationState.TrackEntryDelegate Start, End, Complete;

        public event AnimationState.TrackEntryEventDelegate Event;

        internal void OnStart() { Start?.Invoke(this); }

        internal void OnEnd() { End?.Invoke(this); }

        internal void OnComplete() { Complete?.Invoke(this); }

        public override string ToString()
        {
            return Animation == null ? "<none>" : Animation.Name;
        }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public AnimationState(SkeletonData data)
        {
            Data = data;
        }

        public event TrackEntryDelegate Start, End, Complete;

        public event TrackEntryEventDelegate Event;

        public SkeletonData Data { get; private set; }

        public float TimeScale { get; set; } = 1f;

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex >= 0 && trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return SetAnimation(trackIndex, Find(animationName), loop);
        }

        /// <summary>Replaces the track's entry and drops its queue; End then Start are raised at once.</summary>
        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            if (animation == null)
            {
                throw new ArgumentNullException("animation");
            }
            var entry = new TrackEntry { TrackIndex = trackIndex, Animation = animation, Loop = loop };
            SetCurrent(trackIndex, entry);
            return entry;
        }

        /// <summary>
        /// Queues an animation after the track's last entry. A delay of 0 or less counts from the end of
        /// the entry before it. On an empty track it starts at once.
        /// </summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var entry = new TrackEntry { TrackIndex = trackIndex, Animation = Find(animationName), Loop = loop };
            TrackEntry last = GetCurrent(trackIndex);
            if (last == null)
            {
                SetCurrent(trackIndex, entry);
                return entry;
            }
            while (last.Next != null)
            {
                last = last.Next;
            }
            entry.Delay = delay > 0f ? delay : Math.Max(0f, last.Animation.Duration + delay);
            last.Next = entry;
            return entry;
        }

        public void ClearTracks()
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                ClearTrack(i);
            }
        }

        public void ClearTrack(int trackIndex)
        {
            TrackEntry current = GetCurrent(trackIndex);
            if (current != null)
            {
                tracks[trackIndex] = null;
                RaiseEnd(current);
            }
        }

        /// <summary>
        /// Advances every track by delta seconds (scaled). Complete is raised each time an entry reaches
        /// the end of its animation (each loop when looping); a queued entry then takes over once its
        /// delay has passed.
        /// </summary>
        public void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry entry = tracks[i];
                if (entry == null)
                {
                    continue;
                }
                float before = entry.TrackTime;
                float after = before + delta * TimeScale * entry.TimeScale;
                entry.TrackTime = after;

                float duration = entry.Animation.Duration;
                bool completed = duration <= 0f
                    ? before == 0f || entry.Loop
                    : entry.Loop ? Math.Floor(after / duration) > Math.Floor(before / duration) : before < duration && after >= duration;
                if (completed)
                {
                    entry.OnComplete();
                    Complete?.Invoke(entry);
                }

                TrackEntry next = entry.Next;
                if (tracks[i] == entry && next != null && entry.TrackTime >= next.Delay)
                {
                    next.TrackTime = entry.TrackTime - next.Delay;
                    next.Delay = 0f;
                    SetCurrent(i, next);
                }
            }
        }

        Animation Find(string animationName)
        {
            if (string.IsNullOrEmpty(animationName))
            {
                throw new ArgumentException("animationName is empty", "animationName");
            }
            return Data.FindAnimation(animationName);
        }

        void SetCurrent(int trackIndex, TrackEntry entry)
        {
            while (tracks.Count <= trackIndex)
            {
                tracks.Add(null);
            }
            TrackEntry old = tracks[trackIndex];
            tracks[trackIndex] = entry;
            if (old != null)
            {
                RaiseEnd(old);
            }
            entry.OnStart();
            Start?.Invoke(entry);
        }

        void RaiseEnd(TrackEntry entry)
        {
            entry.OnEnd();
            End?.Invoke(entry);
        }
    }
}
