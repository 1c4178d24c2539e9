using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    // An interstitial shows once when loaded, and the banner is requested at the top.
    [Fact]
    public void InterstitialShowsOnlyWhenLoadedAndBannerIsRequested()
    {
        Open();
        adManager ads = adManager.Instance;
        // Discards what opening the scene printed.
        Printed();
        ads.ShowAd();
        // The second call prints nothing, because the first used up the loaded ad.
        ads.ShowAd();
        Assert.Equal(1, Count(Printed(), "ad: interstitial"));
        // After a fresh load exactly one more ad shows.
        ads.LoadAd();
        ads.ShowAd();
        Assert.Equal(1, Count(Printed(), "ad: interstitial"));
        ads.RequestBanner();
        Assert.Contains("ad: banner at Top", Printed());
    }

    // Home loads Main2 anew; the first ad manager carries on, the scene's new one destroys itself.
    [Fact]
    public void HomeLoadsTheSceneAnewWithTheSameAdManager()
    {
        Open();
        adManager ads = adManager.Instance;
        cc.Home();
        Assert.Contains("scene: Main2", Printed());
        // Home only asks for the load. The test builds the scene and runs a frame itself, as the
        // example's Step does.
        Main2.Build();
        Engine.Run(0);
        // A new CanvasController proves the scene really was rebuilt.
        Assert.NotSame(cc, Object.FindObjectOfType<CanvasController>());
        Assert.Same(ads, adManager.Instance);
        Assert.Same(ads, Object.FindObjectOfType<adManager>());
    }

    [Fact]
    public void AdsComeOnTheFirstCharacterPickAndEveryThirdCategoryClick()
    {
        Open();
        Printed();
        cc.CharacterButtonActive(1);
        cc.CharacterButtonActive(4);
        Assert.Equal(1, Count(Printed(), "ad: interstitial"));
        // The first two category clicks show nothing, and the third shows an ad.
        cc.SelectedButton(0);
        cc.SelectedButton(1);
        Assert.DoesNotContain("ad:", Printed());
        cc.SelectedButton(2);
        Assert.Contains("ad: interstitial", Printed());
    }
}
