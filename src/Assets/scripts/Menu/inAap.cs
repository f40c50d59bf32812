/*
 * Starts a store purchase through the AdsManager singleton and, on success, passes a fixed coin
 * amount for each known coin pack to the home manager.
 */
using UnityEngine;

public class inAap : MonoBehaviour {

    void Start() {
    }

    public void Purchase(string sku)
    {
        if (AdsManager.Instance)
        {
            // Removing the handler first keeps only one attached, so repeated calls cannot apply a
            // pack twice.
            AdsManager.Instance.OnPurchaseSucceedCallBack -= AdsManager_Instance_OnPurchaseSucceedCallBack;
            AdsManager.Instance.OnPurchaseSucceedCallBack += AdsManager_Instance_OnPurchaseSucceedCallBack;
            AdsManager.Instance.PurchaseProduct(sku);
        }
    }

    void AdsManager_Instance_OnPurchaseSucceedCallBack(string sku)
    {
        if (sku == "coin_pack1")
        {
            HomeManager._homeManager.ChangeCoin(-5000);
            print("coin_pack1");
        }
        if (sku == "coin_pack2")
        {
            HomeManager._homeManager.ChangeCoin(-20000);
            print("coin_pack2");
        }
        if (sku == "coin_pack3")
        {
            HomeManager._homeManager.ChangeCoin(-50000);
            print("coin_pack3");
        }

        // Unhooks after each success, and an unknown SKU changes no coins.
        AdsManager.Instance.OnPurchaseSucceedCallBack -= AdsManager_Instance_OnPurchaseSucceedCallBack;
    }

    void Update() {
    }
}
