using UnityEngine;
#if UNITY_EDITOR
using UnityEngine.UI;
#endif

using UnityEngine.SceneManagement;

using System;
using System.Collections.Generic;

using ChartboostSDK;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

using OnePF;
public class AdsManager : MonoBehaviour, IRewardedVideoAdListener, AdsPlacement
{
    [Header("Appodeal ID")]
    public string appkey;

    [Header("Chartboost IDs")]
    public string AppID;
    public string AppSignature;

    [Header("Base64 key")]
    public string base64Key;
    private bool _isInitialized = false;
    private Inventory _inventory;

    public delegate void OnPurchaseSucceed(string sku);
    public event OnPurchaseSucceed OnPurchaseSucceedCallBack;

    public delegate void OnRewardedVideo(int _valueOfReward, string _rewardAmountType);
    public event OnRewardedVideo OnRewardedVideoCallBack;

    protected static AdsManager _instance = null;

    public static AdsManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(AdsManager)) as AdsManager;
            }

            return _instance;
        }
    }
    static bool ObjCreated = false;
    void Awake()
    {
        if (!ObjCreated)
        {
            DontDestroyOnLoad(this.gameObject);
            ObjCreated = true;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    void OnEnable()
    {
        OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
        OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
        OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
        OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
        OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
        StartChartboost();
    }

    void OnDisable()
    {
        OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
        OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
        OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
        OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
        OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
    }

    void Start()
    {
        OpenIAB.mapSku("remove_ads", OpenIAB_Android.STORE_GOOGLE, "remove_ads");
        OpenIAB.mapSku("unlock_levels", OpenIAB_Android.STORE_GOOGLE, "unlock_levels");

        OpenIAB.mapSku("cashpack1", OpenIAB_Android.STORE_GOOGLE, "cashpack1");
        OpenIAB.mapSku("cashpack2", OpenIAB_Android.STORE_GOOGLE, "cashpack2");
        OpenIAB.mapSku("cashpack3", OpenIAB_Android.STORE_GOOGLE, "cashpack3");
        OpenIAB.mapSku("cashpack4", OpenIAB_Android.STORE_GOOGLE, "cashpack4");

        if (!_isInitialized)
        {
            InitializeOpenIAB();
            _isInitialized = true;
        }

        Appodeal.disableLocationPermissionCheck();
        Appodeal.disableNetwork("chartboost");
        Chartboost.cacheInterstitial(CBLocation.Default);
        Chartboost.cacheRewardedVideo(CBLocation.Default);

        Appodeal.initialize(appkey, Appodeal.BANNER | Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
        Appodeal.setRewardedVideoCallbacks(this);
    }

    void InitializeOpenIAB()
    {
        string key = base64Key;
        string key2 = base64Key;
        string key3 = base64Key;
        Options opt = new Options();
        opt.checkInventoryTimeoutMs = 60000;
        opt.discoveryTimeoutMs = 10000;
        opt.checkInventory = false;
        opt.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;
        opt.prefferedStoreNames = new string[] { OpenIAB_Android.STORE_GOOGLE };
        opt.availableStoreNames = new string[] { OpenIAB_Android.STORE_GOOGLE };
        opt.storeKeys = new Dictionary<string, string>{
            {OpenIAB_Android.STORE_GOOGLE, key},
            {OpenIAB_Android.STORE_YANDEX, key2},
            {OpenIAB_Android.STORE_SLIDEME, key3 }
        };
        opt.storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT;

        OpenIAB.init(opt);
    }

    public void PurchaseProduct(string sku)
    {
        OpenIAB.purchaseProduct(sku, string.Empty);
    }

    public void ConsumeProduct(string sku)
    {
        if (_inventory != null && _inventory.HasPurchase(sku))
        {
            OpenIAB.consumeProduct(_inventory.GetPurchase(sku));
        }
    }

    public void QueryInventory(string sku)
    {
        OpenIAB.queryInventory(new string[] { sku });
    }

    /// <summary>
    /// Show Ads
    /// </summary>
    public void ShowBanner()
    {
        if (PlayerPrefs.GetString("RemoveAds").Equals("true"))
        {
            return;
        }

        if (Appodeal.isLoaded(Appodeal.BANNER))
            Appodeal.show(Appodeal.BANNER_BOTTOM);
    }

    /// <summary>
    /// Hide Ads
    /// </summary>
    public void HideBanner()
    {
        Appodeal.hide(Appodeal.BANNER);
    }
    private void ShowInterstitial()
    {
        if (PlayerPrefs.GetString("RemoveAds").Equals("true"))
        {
            return;
        }

        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
        }
    }

    [HideInInspector]
    public int rewardAmount;

    [HideInInspector]
    public string rewardAmountType = "rewardType";

    public void ShowRewardedVideo(int reward, string rewardType)
    {
        if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
        {
            rewardAmount = reward;
            rewardAmountType = rewardType;
            Appodeal.show(Appodeal.REWARDED_VIDEO);
        }
    }

    public void onRewardedVideoLoaded()
    {

    }

    public void onRewardedVideoFailedToLoad()
    {

    }

    public void onRewardedVideoShown()
    {

    }

    public void onRewardedVideoClosed()
    {

    }

    public void onRewardedVideoFinished(int amount, string name)
    {
        if (OnRewardedVideoCallBack != null)
            OnRewardedVideoCallBack(rewardAmount, rewardAmountType);
    }

    public void onRewardedVideoClosed(bool Finished)
    {

    }

    void StartChartboost()
    {
        Chartboost.CreateWithAppId(AppID, AppSignature);
        // optional
        Chartboost.setAutoCacheAds(true);
        // cache interstitial
        Chartboost.cacheInterstitial(CBLocation.Default);
        // cache rewarded video
        Chartboost.cacheRewardedVideo(CBLocation.Default);
        // subscribe for intertitial close event
        Chartboost.didCloseInterstitial += Chartboost_didCloseInterstitial;
    }

    void Chartboost_didCloseInterstitial(CBLocation obj)
    {
        // cache interstitial
        Chartboost.cacheInterstitial(CBLocation.Default);
        // cache rewarded video
        Chartboost.cacheRewardedVideo(CBLocation.Default);
        print("CloseChartBoost_Interstitial");
    }
    void ShowChartBoost_Interstitial()
    {
        if (PlayerPrefs.GetString("RemoveAds").Equals("true"))
        {
            return;
        }
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
            print("ShowChartBoost_Interstitial");
        }
    }

    bool HasChartBoostInterstitial()
    {
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    void SpecialAds_AppodealPriority()
    {
        if (PlayerPrefs.GetString("RemoveAds").Equals("true"))
        {
            return;
        }
        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
        }
        else
        {
            ShowChartBoost_Interstitial();
        }
    }

    void SpecialAds_ChartboostPriority()
    {
        if (PlayerPrefs.GetString("RemoveAds").Equals("true"))
        {
            return;
        }

        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        else if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
        }
    }

    void SpecialAds_RandomPriority()
    {
        if (PlayerPrefs.GetString("RemoveAds").Equals("true"))
        {
            return;
        }

        int rndVariation = UnityEngine.Random.Range(0, 2);
        if (rndVariation == 0)
        {
            if (Chartboost.hasInterstitial(CBLocation.Default))
            {
                Chartboost.showInterstitial(CBLocation.Default);
            }
        }
        else
        {
            if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
            {
                Appodeal.show(Appodeal.INTERSTITIAL);
            }
        }
    }

    #region Purchase Callback
    private void billingSupportedEvent()
    {
        _isInitialized = true;
        Debug.Log("billingSupportedEvent");
    }

    private void billingNotSupportedEvent(string error)
    {
        Debug.Log("billingNotSupportedEvent: " + error);
    }

    private void queryInventorySucceededEvent(Inventory inventory)
    {
        Debug.Log("queryInventorySucceededEvent: " + inventory);
        if (inventory != null)
        {
            _inventory = inventory;
        }
    }

    private void queryInventoryFailedEvent(string error)
    {
        Debug.Log("queryInventoryFailedEvent: " + error);
    }

    private void purchaseSucceededEvent(Purchase purchase)
    {
        Debug.Log("purchaseSucceededEvent: " + purchase.Sku);

        if (OnPurchaseSucceedCallBack != null)
            OnPurchaseSucceedCallBack(purchase.Sku);

        OpenIAB.queryInventory();
    }

    private void purchaseFailedEvent(int errorCode, string errorMessage)
    {
        Debug.Log("purchaseFailedEvent: " + errorMessage);
    }

    private void consumePurchaseSucceededEvent(Purchase purchase)
    {
        Debug.Log("consumePurchaseSucceededEvent: " + purchase);
    }

    private void consumePurchaseFailedEvent(string error)
    {
        Debug.Log("consumePurchaseFailedEvent: " + error);
    }
    #endregion

    #region Premade Calls
    public void OnGamePause()
    {
        SpecialAds_AppodealPriority();
    }

    public void OnGameComplete()
    {
        SpecialAds_AppodealPriority();
    }

    public void OnGameFail()
    {
        SpecialAds_ChartboostPriority();
    }

    public void OnMoreGames()
    {
        SpecialAds_ChartboostPriority();
    }

    public void OnSettings()
    {
        SpecialAds_ChartboostPriority();
    }

    public void OnReplayButton()
    {
        SpecialAds_AppodealPriority();
    }

    public void OnMainMenuButton()
    {
        SpecialAds_AppodealPriority();
    }

    public void OnNextButton()
    {
        SpecialAds_AppodealPriority();
    }

    public void OnLoadingGameplay()
    {
        SpecialAds_AppodealPriority();
    }

    public void OnExit()
    {
        SpecialAds_ChartboostPriority();
    }
    #endregion
}
