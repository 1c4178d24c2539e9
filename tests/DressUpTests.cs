using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class DressUpTests : SceneTest
{
    /// <summary>
    /// Indices of the active objects in ascending order, or an empty array when none is active.
    /// </summary>
    static int[] ShownIn(GameObject[] objects)
    {
        return Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
    }

    [Fact]
    public void OpeningShowsCharacterOneThenClosesThePanelsAndShowsTheHand()
    {
        // The prefs value 2, set before Open, leaves the locks at 2 and 3 shown.
        PlayerPrefs.SetInt("locks", 2);
        Open();
        Assert.Equal(new[] { 2, 3 }, ShownIn(cc.locks));
        Assert.True(On("Chr[0]") && On("CharItems[0]") && On("txt[0]"));
        Assert.Contains("play: menu\nplay: background\n", Printed());
        adManager.Instance.ShowAd();
        Assert.Contains("ad: interstitial", Printed());
        // Times add up: the panels and hand are off by 0.6 s, the hand shows by 1.6 s and is gone
        // by 4.6 s.
        Engine.Run(0.6f);
        Assert.False(On("MainPanel") || On("PlayButtons") || On("hand"));
        Engine.Run(1f);
        Assert.True(On("hand"));
        Engine.Run(3f);
        Assert.False(On("hand"));
    }

    // On a narrow screen
    [Fact]
    public void CategoryShowsItsBarAndButtonAndZoomsForThreeToFive()
    {
        Open();
        Printed();
        cc.SelectedButton(3);
        Assert.Contains("play: click", Printed());
        Assert.Equal(new[] { 3 }, ShownIn(cc.ShowBar2));
        // Keeps indices whose shown state equals their oddness; as every pair shows its even
        // button except pair 3, which shows 7 and hides 6, only 6 and 7 pass.
        Assert.Equal(new[] { 6, 7 }, Enumerable.Range(0, 16).Where(i => cc.UIButtons[i].activeSelf == (i % 2 == 1)));
        Assert.True(On("DoneButtons[0]"));
        Assert.False(On("txt[0]") || On("pos1") || On("pos2") || On("pos3"));
        Engine.Run(2);
        Assert.Equal(2.4f, cc.startMarker7.localScale.x);
        Assert.Equal(cc.endMarker11.position.x, cc.startMarker11.position.x, 2);
    }

    [Fact]
    public void WideScreenZoomsToFourAndOtherCategoriesGoBack()
    {
        // Set before Open, overriding the constructor's narrow screen.
        Screen.SetResolution(1920, 1080, true);
        Open();
        cc.SelectedButton(4);
        Engine.Run(0);
        Assert.Equal(4f, cc.startMarker8.localScale.x);
        Assert.Equal(3.2f, cc.startMarker9.localScale.x);
        cc.SelectedButton(6);
        Engine.Run(0);
        Assert.Equal(1.2f, cc.startMarker8.localScale.x);
    }

    [Fact]
    public void PickingButtonTwoShowsCharacterThree()
    {
        Open();
        Engine.Run(5);
        Printed();
        cc.CharacterButtonActive(2);
        string printed = Printed();
        Assert.Contains("ad: interstitial", printed);
        Assert.Contains("play: background2", printed);
        Assert.Equal(new[] { 2 }, ShownIn(cc.Chr));
        Assert.True(On("CharItems[2]") && On("txt[2]") && On("PlayButtons"));
        Engine.Run(1.6f);
        Assert.True(On("hand"));
    }

    [Fact]
    public void EachButtonSwapsToItsCharacterWithItsBarAndMusic()
    {
        Open();
        // Button n shows character[n - 1], so buttons 2 and 3 swap to characters 3 and 2.
        int[] character = { 1, 3, 2, 4, 5 };
        GameObject[][] bars = { cc.ShowBar2, cc.ShowBar, cc.ShowBar3, cc.ShowBar4, cc.ShowBar5 };
        for (int n = 1; n <= 5; n++)
        {
            cc.CharacterButtonActive(n);
            cc.SelectedButton(n);
            int c = character[n - 1];
            // The picked button's pair shows its odd entry and the rest their even one: for n = 2
            // that is 0, 3, 4, 6, 8.
            Assert.Equal(Enumerable.Range(0, 5).Select(k => k == n - 1 ? 2 * k + 1 : 2 * k), ShownIn(cc.ChrButtons));
            Assert.Equal(new[] { n - 1 }, ShownIn(cc.ChrPanels));
            Assert.Equal(new[] { c - 1 }, ShownIn(cc.Chr));
            Assert.Equal(new[] { n }, ShownIn(bars[c - 1]));
            Assert.Equal(c == 3 ? "background2" : "background", Object.FindObjectOfType<SoundController>().music.clip.name);
        }
    }

    // With two options put on before the undo
    [Fact]
    public void OptionGoesOnAloneAndUndoPutsBackTheOneWornBefore()
    {
        Open();
        GameManager gm = Object.FindObjectOfType<GameManager>();
        cc.CharacterButtonActive(2);
        cc.SelectedButton(5);
        gm.OptionNum = 1;
        gm.Replacement();
        Assert.Equal(new[] { 1 }, ShownIn(Options("Chr[2]/5/")));
        gm.OptionNum = 2;
        gm.Replacement();
        cc.undoButton();
        Assert.Equal(new[] { 1 }, ShownIn(Options("Chr[2]/5/")));
    }

    /// <summary>
    /// Names hold the object's path, so this gathers what lies under it, such as the options of
    /// Chr[2]'s part 5.
    /// </summary>
    static GameObject[] Options(string part)
    {
        return Main2.Objects.Where(go => go.name.StartsWith(part)).ToArray();
    }

    [Fact]
    public void LockedItemDialogueOpensOverTheBoxAndCloses()
    {
        Open();
        cc.ActiveDialogue(2);
        Assert.Equal(new[] { 2 }, ShownIn(cc.locksDialouge));
        Assert.True(On("panelBox"));
        cc.deactiveDialogue();
        Assert.Empty(ShownIn(cc.locksDialouge));
        Assert.False(On("panelBox"));
    }

    [Fact]
    public void TapHidesTheHandWhichComesBackAfterFifteenQuietSeconds()
    {
        Open();
        Engine.Run(1.6f);
        // Hidden the frame after the tap, still hidden after 15 s, back by 30 s.
        Engine.Tap();
        Engine.Run(0);
        Assert.False(On("hand"));
        Engine.Run(15);
        Assert.False(On("hand"));
        Engine.Run(15);
        Assert.True(On("hand"));
    }
}
