// Stand-in for the Unity engine (not Unity's code): there is no sound device here, so a clip plays
// nothing; mute is kept for the scripts to set and read.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute;

        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
