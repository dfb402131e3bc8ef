/*
 * Checks that the ad, rate and exit controls log through the dummy clients off Android and call
 * the ad SDK through the Android bridge on Android. It also checks that SDK listener callbacks
 * raise the controls' C# events.
 */
using System.Linq;
using SDK.Api;
using UnityEngine;
using Xunit;

public class SdkTests : EngineTest
{
    [Fact]
    public void ControlsReachTheDummyClientsOffAndroidAndTheAdSdkOnAndroid()
    {
        new BannerAdControl().showBanner(2);
        Assert.Contains("Show Banner Ads with activity, position = 2", log.ToString());
        // Off Android nothing goes through the Android bridge.
        Assert.Empty(Host.AndroidCalls);

        Application.platform = RuntimePlatform.Android;
        new BannerAdControl().showBanner(2);
        new InterstitialAdControl().loadAndShowAds("game_over");
        new InterstitialAdControl().LoadAndShowTimeAds();

        // LoadAndShowTimeAds makes two calls, loadAds then showAds. The banner's position is
        // args[1], and the interstitial's placement is args[0].
        Assert.Equal(new[] { "a.a.AdConfig.showBanner", "a.a.AdConfig.loadAndShowAds", "a.a.AdConfig.loadAds", "a.a.AdConfig.showAds" }, Host.AndroidCalls.Select(c => c.call));
        Assert.Equal(2, Host.AndroidCalls[0].args[1]);
        Assert.Equal("game_over", Host.AndroidCalls[1].args[0]);
    }

    [Fact]
    public void AdSdkCallbacksRaiseTheControlsEvents()
    {
        Application.platform = RuntimePlatform.Android;
        InterstitialAdControl interstitial = new InterstitialAdControl();
        string loaded = null;
        interstitial.AdLoaded += (sender, args) => loaded = args.param;
        interstitial.setAdListener();
        RewaredAdControl rewarded = new RewaredAdControl();
        bool finished = false;
        rewarded.AdRewardedFinish += (sender, args) => finished = true;
        rewarded.setRewardedVideoListener();

        // Each control registers a proxy of a.a.AdsListener. Invoking onLoaded passes its
        // placement through to AdLoaded, and onRewarded raises AdRewardedFinish.
        Assert.Equal("a.a.AdsListener", ((AndroidJavaProxy)Host.AndroidCalls[0].args[0]).javaInterface);
        ((AndroidJavaProxy)Host.AndroidCalls[0].args[0]).Invoke("onLoaded", new object[] { "game_over" });
        ((AndroidJavaProxy)Host.AndroidCalls[1].args[0]).Invoke("onRewarded", new object[0]);

        Assert.Equal("game_over", loaded);
        Assert.True(finished);
    }

    [Fact]
    public void RateOpensTheStorePageOfThisPackage()
    {
        Scenes.Open("MainMenu");

        GameObject.Find("MainMenuController").GetComponent<MainMenuController>()._Rate();

        // The rate button opens the market page for Application.identifier and nothing else.
        Assert.Equal(new[] { "market://details?id=" + Application.identifier }, Host.OpenedUrls);
    }

    [Fact]
    public void ExitAppReachesTheClientsExitApp()
    {
        new SDKControl().exitApp();

        Assert.Contains("Dummy exit App", log.ToString());
        // Exiting alone does not start the SDK.
        Assert.DoesNotContain("Dummy start SDK", log.ToString());
    }
}
