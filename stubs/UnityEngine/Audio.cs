// Stand-in for the Unity engine (AudioSource, AudioClip): no sound is made; what is played is recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        // The clip names that every source played, in order, since the host last reset the engine.
        public static readonly List<string> played = new List<string>();

        public AudioClip clip;

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null) played.Add(clip.name);
        }
    }
}
