using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
/// <summary>
/// Receives Unity IAP callbacks for one store setup that is shared through static fields and kept
/// across scene loads.
/// </summary>
public class InappController : MonoBehaviour, IStoreListener
{
    private static InappController singleton;
    private static bool created;
    public static IStoreController m_StoreController;
    public static IExtensionProvider m_StoreExtensionProvider;
    public const string coin_6000 = "com.privirex.superhero.armor.6000coin";
    public const string coin_30000 = "com.privirex.superhero.armor.30000coin";
    public const string coin_20000 = "com.privirex.superhero.armor.20000coin";
    public const string gem_60 = "com.privirex.superhero.armor.60gem";
    public const string gem_200 = "com.privirex.superhero.armor.200gem";
    public const string mPackage = "com.privirex.superhero.armor.mpackage";
    public const string gPackage = "com.privirex.superhero.armor.gpackage";

    public const string raccoonPackage = "com.privirex.superhero.armor.wildfire";
    public const string vulturePackage = "com.privirex.superhero.armor.dazzler";
    public const string hornetPackage = "com.privirex.superhero.armor.aqua2";
    public const string leaderboardID = "YOUR_LEADERBOARD_ID";
    public static bool _isInit = false;
    public delegate void BuyIAPSuccess(int type);
    public static event BuyIAPSuccess BuySuccessfully;

    private static System.Action<bool> callbackNavite;

    private static MNPopup.MNPopupAction callback_in_app_ios_payment_fail_fr;
    private static MNPopup.MNPopupAction callback_in_app_ios_payment_fail_en;

    private static MNPopup.MNPopupAction callback_in_app_android_payment_fail_en;
    private static MNPopup.MNPopupAction callback_in_app_android_payment_fail_fr;

    private static System.Collections.Generic.Dictionary<string, int> listUserReward;

    private static MNPopup.MNPopupAction callback_in_app_restore_ios_en;
    private static MNPopup.MNPopupAction callback_in_app_restore_ios_fr;

    /// <summary>
    /// Keeps the first instance. A later copy destroys its own GameObject and returns before it can
    /// replace the singleton.
    /// </summary>
    void Awake()
    {
        if (singleton != null)
        {
            Destroy(this.gameObject);
            return;
        }
        singleton = this;
        DontDestroyOnLoad(gameObject);
    }
    // Use this for initialization

    void Start()
    {
        // The controller is static, so once a first instance has initialized the store, no later
        // instance starts it again.
        if (m_StoreController == null)
        {
            Init();
        }
    }

    /// <summary>
    /// Registers all ten product IDs and starts the asynchronous Unity IAP setup. The outcome
    /// arrives in OnInitialized or OnInitializeFailed.
    /// </summary>
    public void Init()
    {
        if (IsInitialized())
        {
            return;
        }
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Consumables can be bought again and credit each time.
        builder.AddProduct(coin_6000, ProductType.Consumable);
        builder.AddProduct(coin_30000, ProductType.Consumable);
        builder.AddProduct(coin_20000, ProductType.Consumable);
        builder.AddProduct(gem_60, ProductType.Consumable);
        builder.AddProduct(gem_200, ProductType.Consumable);

        // Non-consumables are bought once per account, and they are the products that an Apple
        // restore delivers again.
        builder.AddProduct(mPackage, ProductType.NonConsumable);
        builder.AddProduct(gPackage, ProductType.NonConsumable);
        builder.AddProduct(raccoonPackage, ProductType.NonConsumable);
        builder.AddProduct(vulturePackage, ProductType.NonConsumable);
        builder.AddProduct(hornetPackage, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Both references are set together in OnInitialized, so either one being null means the store
    /// is not ready.
    /// </summary>
    public static bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        //// Purchasing initialization has failed. Inspect the InitializationFailureReason for more information    
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Restores the purchases.
    /// </summary>
    /// 
    public static void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }
        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");
            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                MNPopup popup = new MNPopup("Successful", "Your in-app purchases restore completed!");

                popup.AddAction("Ok", delegate
                {
                    return;
                });
                popup.AddDismissListener(delegate
                {
                    return;
                });

                popup.Show();

                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    /// <summary>
    /// This will be called when a purchase completes.
    /// </summary>
    /// 
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        var success = true;
        // If we wanted to validate the receipt  
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
        // Only IAPSecurityException is caught. Any other exception thrown by Validate leaves
        // ProcessPurchase without crediting anything or returning a result.
        try
        {
            // On Google Play, result has a single product ID.
            // On Apple stores, receipts contain multiple products.
            var result = validator.Validate(e.purchasedProduct.receipt);
            // For informational purposes, we list the receipt(s)
            Debug.Log("Receipt is valid. Contents:");
            foreach (IPurchaseReceipt x in result)
            {
                Debug.Log(x.productID);
                Debug.Log(x.purchaseDate);
                Debug.Log(x.transactionID);
            }
        }
        catch (IAPSecurityException)
        {
            Debug.Log("Invalid receipt, not unlocking content");
            success = false;
        }

        //Call back
        if (success)
        {
            // Credits by the product's general ID, not by the IDs in the receipt, and only after
            // validation succeeded.
            BuySuccess(e.purchasedProduct.definition.id);
        }
        else if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            MNPopup popup = new MNPopup("Không thành công!", "Có vẻ bạn đang cố gắng thanh toán bằng một phương thức không hợp lệ!!!");

            popup.AddAction("Ok", delegate
            {
                return;
            });
            popup.AddDismissListener(delegate
            {
                return;
            });

            popup.Show();
        }
        else
        {
            MNPopup popup = new MNPopup("Error!", "Payment failed!!!");

            popup.AddAction("Ok", delegate
            {
                return;
            });
            popup.AddDismissListener(delegate
            {
                return;
            });

            popup.Show();

        }
        // Complete is returned on both the valid and the invalid path. The store therefore treats
        // the transaction as finished and does not deliver it to ProcessPurchase again.
        return PurchaseProcessingResult.Complete;
    }
    /// <summary>
    /// This will be called is an attempted purchase fails.
    /// </summary>
    ///
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

    /// <summary>
    /// Start an In-App purchase process
    /// </summary>
    /// <param name="productId">Product identifier</param>
    public static void Buy(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);
            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }
    /// <summary>
    /// Starts a purchase exactly as Buy does. The outcome arrives through ProcessPurchase or
    /// OnPurchaseFailed.
    /// </summary>
    public static void ConsumedProduct(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);
            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    /// <summary>
    /// Adds the reward for one product ID to the static totals in GameManager.
    /// </summary>
    public static void BuySuccess(string inAppID)
    {
        switch (inAppID)
        {
            case coin_6000:
                GameManager.totalCoin += 6000;
                break;
            case coin_30000:
                GameManager.totalCoin += 50000;
                break;
            case coin_20000:
                GameManager.totalCoin += 30000;
                break;
            case gem_60:
                GameManager.totalGem += 80;
                break;
            case gem_200:
                GameManager.totalGem += 300;
                break;
            case mPackage:
                GameManager.totalCoin += 15000;
                GameManager.totalGem += 150;
                GameManager.totalPoint += 2000;
                GameManager.numberBookExp[2] += 2;
                break;
            case gPackage:
                GameManager.totalCoin += 30000;
                GameManager.totalGem += 300;
                GameManager.totalPoint += 3000;
                GameManager.numberBookExp[2] += 3;
                break;
            // Setting levelPlayer to 1 unlocks the hero at that index. Indices 2, 3 and 4 are
            // Raccoon, Vulture and Hornet in nameHero. The package constant names, not their store
            // ID strings, give this mapping.
            case raccoonPackage:
                GameManager.levelPlayer[2] = 1;
                GameManager.totalCoin += 10000;
                GameManager.totalPoint += 1000;
                GameManager.totalGem += 100;
                GameManager.numberBookExp[2] += 1;
                break;
            case vulturePackage:
                GameManager.levelPlayer[3] = 1;
                GameManager.totalCoin += 28000;
                GameManager.totalPoint += 2800;
                GameManager.totalGem += 200;
                GameManager.numberBookExp[2] += 3;
                break;
            case hornetPackage:
                GameManager.levelPlayer[4] = 1;
                GameManager.totalCoin += 20000;
                GameManager.totalPoint += 2000;
                GameManager.totalGem += 150;
                GameManager.numberBookExp[2] += 2;
                break;
            // Unknown IDs add nothing, yet the save below still runs.
            default:
                break;
        }

        //luu lai toan bo danh sach phan thuong
        SaveGameController.SaveAllGame();
    }
}
