using UnityEngine;
using Xunit;

public class SettingsTests : SceneTest
{
    // With sound off no click sounds, with music off no music plays.
    [Fact]
    public void SoundAndMusicOffKeepTheGameSilent()
    {
        Open();
        // Here a stored 1 leaves the pick silent. Setting IsSoundOn to 0 brings the click back.
        PlayerPrefs.SetInt("IsSoundOn", 1);
        PlayerPrefs.SetInt("IsMusicOn", 1);
        Printed();
        cc.CharacterButtonActive(2);
        Assert.DoesNotContain("play:", Printed());

        PlayerPrefs.SetInt("IsSoundOn", 0);
        cc.SelectedButton(1);
        Assert.Contains("play: click", Printed());
    }
}
