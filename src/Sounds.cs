/*
 * Plays sounds through static helpers, each of which does nothing while the saved mute value is
 * non-zero. Start caches the seventh and eighth AudioSource on this object for PlayClick and
 * PlayBuy. This object therefore needs at least eight sources, and those two calls need Start to
 * have run first.
 */
using UnityEngine;
using UnityEngine.Audio;

public class Sounds : MonoBehaviour
{
    private static AudioSource click;
    private static AudioSource buy;
    //audio pool
    void Start()
    {
        click = GetComponents<AudioSource>()[6];
        buy = GetComponents<AudioSource>()[7];
    }

    //play sounds once
    public static void PlayOnce(AudioSource audio)
    {
        if (PlayerPrefs.GetInt("mute") == 0)
        {
            audio.PlayOneShot(audio.clip);
        }
    }
    
    public static void PlayClick()
    {
        if (PlayerPrefs.GetInt("mute") == 0)
        {
            click.PlayOneShot(click.clip);
        }
    }

    public static void PlayBuy()
    {
        if (PlayerPrefs.GetInt("mute") == 0)
        {
            buy.PlayOneShot(buy.clip);
        }
    }
    //play sounds once with pitch random range
    public static void PlayOncePitchRandom(AudioSource audio)
    {
        if (PlayerPrefs.GetInt("mute") == 0)
        {
            // The pitch stays set on the source afterwards, so a later PlayOnce on the same source
            // plays at that pitch.
            audio.pitch = Random.Range(0.98f, 1.02f);
            audio.PlayOneShot(audio.clip);
        }
    }

    //allow looping of background sounds
    public static void PlaySound(AudioSource audio)
    {
        if (PlayerPrefs.GetInt("mute") == 0)
        {
            // Unlike PlayOneShot, Play honours the source's loop setting, and it restarts the
            // source if it is already playing.
            audio.Play();
        }
    }
}
