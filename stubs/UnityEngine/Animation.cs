// Stand-in for UnityEngine.Animation, AnimationState and Animator: every clip asked for is a blank
// clip (one second unless the scene gives its length) whose time runs from the moment it plays
// (worked out when read, at its speed); a clip plays until time has run it past an end, then stops
// and rewinds as a Once clip does.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        float length { get { return Animation.ClipLengths.TryGetValue(name, out float l) ? l : 1f; } }
        float baseTime, baseAt, rate = 1f;
        bool playing;

        internal string name;

        /// <summary>The clip's time now; a clip that time has run past an end stops here.</summary>
        float Now()
        {
            if (!playing) return baseTime;
            float t = baseTime + (Time.time - baseAt) * rate;
            bool ran = Time.time > baseAt;
            if (ran && ((rate > 0 && t >= length) || (rate < 0 && t <= 0)))
            {
                Stop();
                return baseTime;
            }
            return t;
        }

        public float time
        {
            get { return Now(); }
            set
            {
                baseTime = value;
                baseAt = Time.time;
            }
        }

        public float normalizedTime
        {
            get { return time / length; }
            set { time = value * length; }
        }

        public float speed
        {
            get { return rate; }
            set
            {
                time = Now();
                rate = value;
            }
        }

        internal bool IsPlaying
        {
            get
            {
                Now();
                return playing;
            }
        }

        internal void Start()
        {
            if (IsPlaying) return;
            time = baseTime;
            playing = true;
        }

        internal void Stop()
        {
            playing = false;
            baseTime = 0f;
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        /// <summary>The lengths in seconds of the scenes' clips, by name, where a script reads past one second.</summary>
        public static readonly Dictionary<string, float> ClipLengths = new Dictionary<string, float>();

        readonly List<AnimationState> states = new List<AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s = states.Find(x => x.name == name);
                if (s == null) states.Add(s = new AnimationState { name = name });
                return s;
            }
        }

        /// <summary>Plays the clip from where it stands (a playing clip goes on) and stops the others.</summary>
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            foreach (AnimationState other in states) if (other != s) other.Stop();
            s.Start();
            return true;
        }

        /// <summary>As Play; the others stop at once instead of fading out.</summary>
        public void CrossFade(string animation) { Play(animation); }

        public void Stop() { foreach (AnimationState s in states) s.Stop(); }

        public bool IsPlaying(string name)
        {
            AnimationState s = states.Find(x => x.name == name);
            return s != null && s.IsPlaying;
        }

        public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
    }

    public class Animator : Behaviour
    {
        string state;

        /// <summary>Plays the named state of the controller (kept as the current state).</summary>
        public void Play(string stateName) { state = stateName; }
    }
}
