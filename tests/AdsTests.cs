using AppodealAds.Unity.Api;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class AdsTests
{
    [Fact]
    public void ShowBannerShowsTheBottomBannerAndHideBannerHidesIt()
    {
        AdsManager ads = Scene.Reset();
        ads.ShowBanner();
        Assert.Equal(Appodeal.BANNER, Appodeal.Showing);
        ads.HideBanner();
        Assert.Equal(0, Appodeal.Showing);
    }

    [Fact]
    public void RemoveAdsShowsNoBannerAndNoInterstitial()
    {
        AdsManager ads = Scene.Reset();
        PlayerPrefs.SetString("RemoveAds", "true");
        string log = Scene.Log(() => { ads.ShowBanner(); ads.OnGamePause(); ads.OnGameFail(); });
        Assert.Equal("", log);
        Assert.Equal(0, Appodeal.Showing);
    }

    [Fact]
    public void RewardedVideoReportsTheRewardAskedFor()
    {
        AdsManager ads = Scene.Reset();
        string reported = null;
        AdsManager.OnRewardedVideo report = (reward, type) => reported = reward + " " + type;
        ads.OnRewardedVideoCallBack += report;
        ads.ShowRewardedVideo(50, "coins");
        Assert.Equal("50 coins", reported);

        reported = null;
        Appodeal.Loaded = Appodeal.BANNER | Appodeal.INTERSTITIAL;
        ads.ShowRewardedVideo(10, "fuel");
        ads.OnRewardedVideoCallBack -= report;
        Assert.Null(reported);
    }

    [Fact]
    public void AppodealFirstPlacementFallsBackToChartboost()
    {
        AdsManager ads = Scene.Reset();
        Assert.Equal("Appodeal shows interstitial\n", Scene.Log(ads.OnGamePause));

        Scene.Reset();
        Appodeal.Loaded = Appodeal.BANNER;
        Assert.Contains("Chartboost shows interstitial", Scene.Log(ads.OnGamePause));
        Assert.Equal(0, Appodeal.Showing);
    }

    [Fact]
    public void ChartboostFirstPlacementCachesTheNextAndFallsBackToAppodeal()
    {
        AdsManager ads = Scene.Reset();
        string log = Scene.Log(ads.OnGameFail);
        Assert.Contains("Chartboost shows interstitial", log);
        Assert.Contains("CloseChartBoost_Interstitial", log);
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
        Assert.Equal(0, Appodeal.Showing);

        Chartboost.Interstitials.Clear();
        ads.OnGameFail();
        Assert.Equal(Appodeal.INTERSTITIAL, Appodeal.Showing);
    }
}
