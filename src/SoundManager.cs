using UnityEngine;

/// <summary>
/// The music and effect sources, and a clip for each GameManager.SoundState (NONE has none).
/// </summary>
public class SoundManager : SingeltonBase<SoundManager>
{
    public AudioSource musicSource;
    public AudioSource effectSource;
    public AudioClip[] clips;

    public void MuteMusic()
    {
        musicSource.mute = true;
        effectSource.mute = true;
    }

    public void UnMuteMusic()
    {
        musicSource.mute = false;
        effectSource.mute = false;
    }

    public void muteMusicExceptEffectSource()
    {
        musicSource.mute = true;
    }

    public void PlaySound(GameManager.SoundState soundState)
    {
        if (UserPrefs.isSound && soundState != GameManager.SoundState.NONE)
            effectSource.PlayOneShot(clips[(int)soundState]);
    }
}
