using UnityEngine;
using Xunit;

public class SettingsTests
{
    // Job 11: with sound off no click sounds, with music off no music plays.
    [Fact]
    public void SoundAndMusicOffKeepTheGameSilent()
    {
        SoundController sc = new GameObject("Sound").AddComponent<SoundController>();
        sc.music = sc.gameObject.AddComponent<AudioSource>();
        sc.click = sc.gameObject.AddComponent<AudioSource>();
        sc.click.clip = new AudioClip { name = "click" };
        sc.menuMusic = new AudioClip { name = "menu" };
        PlayerPrefs.SetInt("IsSoundOn", 1);
        PlayerPrefs.SetInt("IsMusicOn", 1);
        sc.ButtonClickPlay();
        sc.MenuMusicPlay();
        Assert.False(sc.click.isPlaying);
        Assert.False(sc.music.isPlaying);

        PlayerPrefs.DeleteAll();
        sc.ButtonClickPlay();
        sc.MenuMusicPlay();
        Assert.True(sc.click.isPlaying);
        Assert.Equal(sc.menuMusic, sc.music.clip);
    }
}
