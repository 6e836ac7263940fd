// Stand-in for Unity's AudioSource: no sound, only its state and the last clip played.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;

        public bool isPlaying { get; private set; }

        public AudioClip lastPlayed { get; private set; }

        public void Play()
        {
            isPlaying = true;
            lastPlayed = clip;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            lastPlayed = clip;
        }
    }
}
