// A stand-in for the Unity engine: clips and sources. Nothing is heard: a source keeps what it was told to play.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();
        public AudioClip clip;
        float end;

        public bool isPlaying => Time.time < end;

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
            end = Math.Max(end, Time.time + clip.length);
        }

        public void Play() => PlayOneShot(clip);

        public void Stop() => end = 0;
    }
}
