// Stand-in for the Unity engine's audio (AudioClip, AudioSource, UnityEngine.Audio mixers): no sound, keeps what was played.
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public float spatialBlend;
        public float reverbZoneMix = 1f;
        public AudioMixerGroup outputAudioMixerGroup;
        // Every clip started by Play or PlayOneShot, in order.
        public List<AudioClip> Played = new List<AudioClip>();
        bool playing;

        // No clip ever ends by itself here: Play keeps playing until Stop or Pause.
        public bool isPlaying { get { return playing && isActiveAndEnabled; } }

        public void Play()
        {
            if (!isActiveAndEnabled) return;
            playing = true;
            Played.Add(clip);
        }

        public void Stop() { playing = false; }
        public void Pause() { playing = false; }

        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!isActiveAndEnabled) return;
            Played.Add(clip);
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }

    public class AudioMixerGroup : Object
    {
    }

    public class AudioMixerSnapshot : Object
    {
        // The snapshot last transitioned to.
        public static AudioMixerSnapshot Active;

        public void TransitionTo(float timeToReach) { Active = this; }
    }
}
