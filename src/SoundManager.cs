using UnityEngine;

/// <summary>
/// Plays the music and the effects; GameManager's saved Bgm and Effect settings apply at Start.
/// </summary>
public class SoundManager : PersistentSingleton<SoundManager>
{
    public AudioSource bgm;
    public AudioSource bgm2;
    public AudioSource effect;
    // One clip per SoundType, in its order.
    public AudioClip[] clips;

    private void Start()
    {
        if (Singleton<GameManager>.Instance.bgm == 0)
        {
            MuteBgm();
        }
        if (Singleton<GameManager>.Instance.effect == 0)
        {
            MuteEffect();
        }
    }

    public void PlayEffect(SoundType type)
    {
        effect.PlayOneShot(clips[(int)type]);
    }

    public void PlayBgm2(SoundType type, bool loop)
    {
        bgm2.clip = clips[(int)type];
        bgm2.loop = loop;
        bgm2.Play();
    }

    public void MuteBgm()
    {
        bgm.mute = true;
        bgm2.mute = true;
    }

    public void ListenBgm()
    {
        bgm.mute = false;
        bgm2.mute = false;
    }

    public void MuteEffect()
    {
        effect.mute = true;
    }

    public void ListenEffect()
    {
        effect.mute = false;
    }
}
