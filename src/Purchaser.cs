/*
 * Sets up in-app purchasing for five coin packs and two one-time unlocks. It saves their localized
 * prices in PlayerPrefs and applies each completed purchase to the saved game state. Start begins
 * store initialization once per process. OnInitialized keeps the controller and fills the static
 * Product fields, and the Buy methods pass those fields to a coroutine that checks the network
 * before starting a purchase. ProcessPurchase credits coins from P1Coins or sets the unlock flags,
 * then refreshes the coin label on the home screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using System;
using UnityEngine.UI;

public class Purchaser : MonoBehaviour, IStoreListener
{
    public static Purchaser instance { get; set; }
    /// <summary>
    /// These are static, so the store connection outlives this component, and a reloaded scene
    /// skips initializing again.
    /// </summary>
    static IStoreController m_StoreController;
    static IExtensionProvider m_StoreExtensionProvider;

    public static string kProductIDConsumable = "com.monsterjeep.coin4000";
    public static string kProductIDConsumable1 = "com.monsterjeep.coin8000";
    public static string kProductIDConsumable2 = "com.monsterjeep.coin12000";
    public static string kProductIDConsumable3 = "com.monsterjeep.coin16000";
    public static string kProductIDConsumable4 = "com.monsterjeep.coin25000";
    public static string RemoveAdnonConsumable = "com.monsterjeep.removeadvertisement";
    public static string UnlockAllnonConsumable = "com.monsterjeep.unlockall_levels";

    /// <summary>
    /// Each field is null until the store has initialized. A buy request made before then reaches
    /// CheckConnection with null and starts no purchase.
    /// </summary>
    public static Product product;
    public static Product product1;
    public static Product product2;
    public static Product product3;
    public static Product product4;
    public static Product removeAds;
    public static Product unloackAll;

    /// <summary>
    /// Coin amounts for the packs, in the same order as the consumable IDs. ProcessPurchase reads
    /// indexes 0 to 4, so the array needs at least five entries. It is hidden in the Inspector, so
    /// its values come from code or from existing serialized data.
    /// </summary>
    [HideInInspector]
    public int[] P1Coins;


    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        // Initialization reports back through OnInitialized, which calls BuyProductID again. The
        // call here only logs if the store is not ready yet.
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
            BuyProductID();
        }
    }
    public void InitializePurchasing()
    {
        // This guard keeps a second Initialize call from being made once the controller and
        // extensions are both set.
        if (IsInitialized())
        {
            return;
        }
        // Every product ID is registered with its type before the builder goes to UnityPurchasing.
        // This object receives the results as the IStoreListener.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(kProductIDConsumable, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable1, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable2, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable3, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable4, ProductType.Consumable);

        builder.AddProduct(RemoveAdnonConsumable, ProductType.NonConsumable);
        builder.AddProduct(UnlockAllnonConsumable, ProductType.NonConsumable);

        // The result arrives later through OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }
    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    /// <summary>
    /// Each Buy method starts the network check for one product field. The five consumable methods
    /// map in order to product through product4.
    /// </summary>
    public void BuyConsumable()//cash5
    {
        print("dmfjvdmkkm------------" + product);
        StartCoroutine(CheckConnection(product));
    }
    public void BuyConsumable1()
    {
        StartCoroutine(CheckConnection(product1));
    }
    public void BuyConsumable2()
    {
        StartCoroutine(CheckConnection(product2));
    }
    public void BuyConsumable3()
    {
        StartCoroutine(CheckConnection(product3));
    }
    public void BuyConsumable4()
    {
        StartCoroutine(CheckConnection(product4));
    }

    /// <summary>
    /// The two unlock methods use removeAds and unloackAll. A non-consumable that was already
    /// bought is handled by the store, not by this class.
    /// </summary>
    public void BuyNonConsumable()//removeAds
    {
        StartCoroutine(CheckConnection(removeAds));
    }
    public void BuyNonConsumable2()
    {
        StartCoroutine(CheckConnection(unloackAll));
    }
    /// <summary>
    /// Despite its name, this starts no purchase. It looks up each product by ID and saves its
    /// localized price under price1 to price7, in the order of the ID fields. A product that is
    /// missing or unavailable keeps whatever price was saved before.
    /// </summary>
    private void BuyProductID()
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            product = m_StoreController.products.WithID(kProductIDConsumable);
            product1 = m_StoreController.products.WithID(kProductIDConsumable1);
            product2 = m_StoreController.products.WithID(kProductIDConsumable2);
            product3 = m_StoreController.products.WithID(kProductIDConsumable3);
            product4 = m_StoreController.products.WithID(kProductIDConsumable4);
            removeAds = m_StoreController.products.WithID(RemoveAdnonConsumable);
            unloackAll = m_StoreController.products.WithID(UnlockAllnonConsumable);



            if (product != null && product.availableToPurchase)
            {
                PlayerPrefs.SetString("price1", product.metadata.localizedPriceString);
                print("product.metadata.localizedPriceString--> " + product.metadata.localizedPriceString);
            }
            if (product1 != null && product1.availableToPurchase)
            {
                PlayerPrefs.SetString("price2", product1.metadata.localizedPriceString);
                print("product1.metadata.localizedPriceString--> " + product1.metadata.localizedPriceString);

            }
            if (product2 != null && product2.availableToPurchase)
            {
                PlayerPrefs.SetString("price3", product2.metadata.localizedPriceString);
                print("product2.metadata.localizedPriceString--> " + product2.metadata.localizedPriceString);
            }
            if (product3 != null && product3.availableToPurchase)
            {
                PlayerPrefs.SetString("price4", product3.metadata.localizedPriceString);
                print("product3.metadata.localizedPriceString--> " + product3.metadata.localizedPriceString);
            }
            if (product4 != null && product4.availableToPurchase)
            {
                PlayerPrefs.SetString("price5", product4.metadata.localizedPriceString);
                print("product4.metadata.localizedPriceString--> " + product4.metadata.localizedPriceString);
            }
            if (removeAds != null && removeAds.availableToPurchase)
            {
                PlayerPrefs.SetString("price6", removeAds.metadata.localizedPriceString);
                print("removeAds.metadata.localizedPriceString--> " + removeAds.metadata.localizedPriceString);
            }
            if (unloackAll != null && unloackAll.availableToPurchase)
            {
                PlayerPrefs.SetString("price7", unloackAll.metadata.localizedPriceString);
                print("unloackAll.metadata.localizedPriceString--> " + unloackAll.metadata.localizedPriceString);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }

        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    // WWW class -> check internet connection
    IEnumerator CheckConnection(Product product)
    {
        // A request to a fixed web address serves as the online test. Any error skips the purchase
        // and shows the third child of the home screen's purchase panel.
        WWW www = new WWW("https://www.google.com");
        yield return www;

        if (www.error == null)
        {
            // do Purchase
            if (product != null)
            {
                // A null product here means the store had not initialized yet or did not return
                // that ID.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                print("product == 0  ---------null---");
            }
        }
        else
        {
            Homemanager.instance.iap_panel.transform.GetChild(2).gameObject.SetActive(true);

        }
    }
    /// <summary>
    /// Unity IAP calls this on success. Now that the controller exists, BuyProductID can fill the
    /// product fields and prices.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
        BuyProductID();
    }
    /// <summary>
    /// The controller stays null, so IsInitialized stays false and every product field stays null.
    /// The next Start tries to initialize again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check InitializationFailureReason for more information.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }
    /// <summary>
    /// Product IDs are compared ordinally, so case must match exactly. Each coin pack adds its
    /// P1Coins entry to TotalCoins. For example, with TotalCoins at 500 and P1Coins[1] at 8000,
    /// buying the second pack saves 8500.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable, StringComparison.Ordinal))
        {
            print("nbjhvsdhvb---->");
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + P1Coins[0]);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + P1Coins[1]);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + P1Coins[2]);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + P1Coins[3]);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable4, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + P1Coins[4]);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, RemoveAdnonConsumable, StringComparison.Ordinal))
        {
            print("MSBVC");
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Ad removal is recorded only as Ads = 1.
            PlayerPrefs.SetInt("Ads", 1);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, UnlockAllnonConsumable, StringComparison.Ordinal))
        {
            print("basguhgah---->nsjkldgf");
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Unlock-all sets UnlockAllLevels and clears the lock keys for levels 0 to 9 in all
            // three modes. It also hides each level button's lock overlay (child 2) in the home
            // screen's Levels hierarchy, using containers 0, 1 and 2 for the three modes. Each
            // loop expects ten buttons in its container.
            PlayerPrefs.SetInt("UnlockAllLevels", 1);

            for (int i = 0; i < 10; i++)

            {
                PlayerPrefs.SetInt("LockLevelID" + i, 0);
                print("purchase LockLevelID" + PlayerPrefs.GetInt("LockLevelID" + i));
                Homemanager.instance.Levels.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(2)
                    .gameObject.SetActive(false);
            }
            for (int i = 0; i < 10; i++)

            {
                PlayerPrefs.SetInt("Mode_2_LockLevelID" + i, 0);
                print("purchase LockLevelID" + PlayerPrefs.GetInt("Mode_2_LockLevelID" + i));
                Homemanager.instance.Levels.transform.GetChild(0).GetChild(0).GetChild(1).GetChild(i).GetChild(2)
                    .gameObject.SetActive(false);
            }
            for (int i = 0; i < 10; i++)

            {
                PlayerPrefs.SetInt("Mode_3_LockLevelID" + i, 0);
                print("purchase LockLevelID" + PlayerPrefs.GetInt("Mode_3_LockLevelID" + i));
                Homemanager.instance.Levels.transform.GetChild(0).GetChild(0).GetChild(2).GetChild(i).GetChild(2)
                    .gameObject.SetActive(false);
            }
        }


        // This runs after every purchase, so the label also refreshes for unlocks.
        // Homemanager.instance must exist when the purchase arrives.
        Homemanager.instance.totalCoin.text = PlayerPrefs.GetInt("TotalCoins").ToString();

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }
    /// <summary>
    /// Logs the store-specific ID and the failure reason. Coins and unlock flags are left
    /// unchanged.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));



    }


}
