using System;
using System.IO;
using AppodealAds.Unity.Api;
using ChartboostSDK;
using OnePF;
using UnityEngine;
using Xunit;

// AdsManager keeps static state, so all tests share one scene and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    public static readonly AdsManager Ads = new GameObject().AddComponent<AdsManager>();
    public static readonly AdsManager Second = new GameObject().AddComponent<AdsManager>();
    public static readonly HomeManager Home = new GameObject().AddComponent<HomeManager>();
    public static readonly inAap Shop = new GameObject().AddComponent<inAap>();
    public static readonly int LoadedAtStart = Appodeal.Loaded;
    public static readonly bool InterstitialCachedAtStart = Chartboost.hasInterstitial(CBLocation.Default);

    // Every ad loaded and cached, none showing, ads not removed, the store unpaid.
    public static AdsManager Reset()
    {
        PlayerPrefs.SetString("RemoveAds", "");
        Appodeal.Loaded = Appodeal.BANNER | Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO;
        Appodeal.Showing = 0;
        Chartboost.cacheInterstitial(CBLocation.Default);
        OpenIAB.StorePays = false;
        return Ads;
    }

    // What the scene's scripts and the stand-ins log while a click runs.
    public static string Log(Action click)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            click();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}

public class SceneTests
{
    [Fact]
    public void SceneStartKeepsOneAdsManagerAndStartsTheAds()
    {
        Assert.False(Scene.Second);
        Assert.Same(Scene.Ads, AdsManager.Instance);
        int ads = Appodeal.BANNER | Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO;
        Assert.Equal(ads, Scene.LoadedAtStart & ads);
        Assert.True(Scene.InterstitialCachedAtStart);
    }
}
