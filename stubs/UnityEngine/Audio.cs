// Stand-in for UnityEngine's audio: AudioSource plays a blank clip (playing until stopped),
// AudioClip is a blank asset, AudioListener keeps its pause.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;

        public bool isPlaying { get { return playing; } }

        public void Play() { playing = true; }

        public void Stop() { playing = false; }
    }

    public class AudioListener : Behaviour
    {
        /// <summary>Pauses every sound of the game while true.</summary>
        public static bool pause { get; set; }
    }
}
