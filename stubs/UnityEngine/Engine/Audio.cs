// Stand-in for the Unity engine's audio: nothing is heard; a source plays for its clip's length, or on while looping.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        // A blank clip (missing art) lasts no time.
        [SerializeField] float m_Length;

        public float length
        {
            get { return m_Length; }
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;
        float startTime;

        public bool isPlaying
        {
            get
            {
                return playing && isActiveAndEnabled
                    && (loop || (clip != null && Time.time - startTime < clip.length));
            }
        }

        public void Play()
        {
            playing = true;
            startTime = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    public sealed class ParticleSystem : Component
    {
        // Unity's default duration of one emission cycle.
        const float Duration = 5f;
        [SerializeField] bool m_Loop = true;
        bool playing;
        float startTime;

        public bool loop
        {
            get { return m_Loop; }
            set { m_Loop = value; }
        }

        public bool isPlaying
        {
            get { return playing && (m_Loop || Time.time - startTime < Duration); }
        }

        public bool isStopped
        {
            get { return !isPlaying; }
        }

        public void Play()
        {
            playing = true;
            startTime = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }
    }
}
