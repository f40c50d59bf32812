using OnePF;
using UnityEngine;
using Xunit;

public class PurchaseTests
{
    [Fact]
    public void PurchaseProductReportsOnlyAPaidPurchaseAndQueriesTheInventory()
    {
        AdsManager ads = Scene.Reset();
        string reported = null;
        AdsManager.OnPurchaseSucceed report = sku => reported = sku;
        ads.OnPurchaseSucceedCallBack += report;
        Assert.Contains("purchaseFailedEvent: unpaid", Scene.Log(() => ads.PurchaseProduct("remove_ads")));
        Assert.Null(reported);

        OpenIAB.StorePays = true;
        string log = Scene.Log(() => ads.PurchaseProduct("remove_ads"));
        ads.OnPurchaseSucceedCallBack -= report;
        Assert.Equal("remove_ads", reported);
        Assert.Matches(@"queryInventorySucceededEvent: \[.*remove_ads", log);
    }

    [Fact]
    public void CoinPackIsCreditedOnceAfterAnUnpaidTry()
    {
        Scene.Reset();
        int coins = PlayerPrefs.GetInt("Coin");
        Scene.Shop.Purchase("coin_pack2");
        Assert.Equal(coins, PlayerPrefs.GetInt("Coin"));

        OpenIAB.StorePays = true;
        Scene.Shop.Purchase("coin_pack2");
        Assert.Equal(coins + 20000, PlayerPrefs.GetInt("Coin"));
    }

    [Fact]
    public void ConsumeProductConsumesWhatTheInventoryHolds()
    {
        AdsManager ads = Scene.Reset();
        OpenIAB.StorePays = true;
        ads.PurchaseProduct("unlock_levels");
        Assert.Contains("consumePurchaseSucceededEvent: unlock_levels", Scene.Log(() => ads.ConsumeProduct("unlock_levels")));
        // The inventory was queried before the purchase was consumed: the store refuses it again.
        Assert.Contains("consumePurchaseFailedEvent", Scene.Log(() => ads.ConsumeProduct("unlock_levels")));

        ads.QueryInventory("unlock_levels");
        Assert.Equal("", Scene.Log(() => ads.ConsumeProduct("unlock_levels")));
    }
}
