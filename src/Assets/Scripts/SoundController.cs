/*
 * Plays the three music clips through one shared music source, each call replacing the last clip,
 * and plays clicks through a second source; Constant's music and sound switches gate each.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    public AudioSource music, click;
    public AudioClip menuMusic, backGround, backGround2;

    public void MenuMusicPlay()
    {
        PlayMusic(menuMusic);
    }

    public void BackGround()
    {
        PlayMusic(backGround);
    }

    public void BackGround2()
    {
        PlayMusic(backGround2);
    }

    public void ButtonClickPlay()
    {
        if (Constant.IsSoundOn())
        {
            click.Play();
        }
    }

    void PlayMusic(AudioClip clip)
    {
        if (Constant.IsMusicOn())
        {
            music.clip = clip;
            music.Play();
        }
    }
}
