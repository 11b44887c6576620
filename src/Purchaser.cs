/*
 * Sells in-app products through Unity IAP and pays for them by raising PlayerPrefs values. Start
 * calls InitializePurchasing, which registers fifteen consumable IDs and starts the store
 * asynchronously. OnInitialized stores the controller in static fields, and IsInitialized checks
 * those fields. Until then, Update leaves the price labels alone and BuyProductID only logs a
 * failure. After that, Update writes localized prices into the labels every frame. Each Buy method
 * sends its ID to BuyProductID, and the store later calls ProcessPurchase or OnPurchaseFailed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Each ID is given to AddProduct and compared in ProcessPurchase, but Update uses its own
    /// literal copies, so any rename must be made in both places.
    /// </summary>
    public static string
        xp10 = "10k_xp",
        gold10 = "10_gold",
        gold100 = "100_gold",
        xp150 = "150k_xp",
        gold20 = "20_gold",
        xp20 = "20k_xp",
        gold200 = "200_gold",
        goldxp20 = "20k_xp_20_gold",
        gold2 = "2k_gold",
        gold500 = "500_gold",
        xp70 = "70k_xp",
        goldxp70 = "70k_xp_70_gold",
        xp750 = "750k_xp",
        removeads = "remove_ads",
        benzin = "benzin";

    /// <summary>
    /// There are sixteen labels for fifteen products; benzine and benzine2 both show the "benzin"
    /// price.
    /// </summary>
    public Text xp10e, gold10e, gold100e, xp150e,gold20e,xp20e,gold200e,goldxp20e,gold2e,gold500e,xp70e,goldxp70e,xp750e,removeadse,benzine,benzine2;
    /// <summary>
    /// These fields are static, so an initialized store outlives this component, and Start in a
    /// later Purchaser skips setting it up again.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;
    public static Purchaser Instance { get; set; }
  
    
        private void Awake()
        {
            // Each Awake replaces Instance, so it points to the Purchaser that woke most recently.
            Instance = this;
        }
    
    
    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        // StandardPurchasingModule picks the store backend for the platform being run.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        
            builder.AddProduct(xp10, ProductType.Consumable);
            builder.AddProduct(gold10, ProductType.Consumable);
            builder.AddProduct(gold100, ProductType.Consumable);
            builder.AddProduct(xp150, ProductType.Consumable);
            builder.AddProduct(gold20, ProductType.Consumable);
            builder.AddProduct(xp20, ProductType.Consumable);
            builder.AddProduct(gold200, ProductType.Consumable);
            builder.AddProduct(goldxp20, ProductType.Consumable);
            builder.AddProduct(gold2, ProductType.Consumable);
            builder.AddProduct(gold500, ProductType.Consumable);
            builder.AddProduct(xp70, ProductType.Consumable);
            builder.AddProduct(goldxp70, ProductType.Consumable);
            builder.AddProduct(xp750, ProductType.Consumable);
            builder.AddProduct(removeads, ProductType.Consumable);
            builder.AddProduct(benzin, ProductType.Consumable);




        // The result comes later through OnInitialized or OnInitializeFailed; this call does not
        // block.
        UnityPurchasing.Initialize(this, builder);
    }

    private void Update()
    {
        if (!IsInitialized())
        {
            return;
        }
        // The price text comes from store metadata and is written again on every frame after
        // initialization.
        xp10e.text = m_StoreController.products.WithID("10k_xp").metadata.localizedPriceString.ToString();
        gold10e.text = m_StoreController.products.WithID("10_gold").metadata.localizedPriceString.ToString();
        gold100e.text = m_StoreController.products.WithID("100_gold").metadata.localizedPriceString.ToString();
        xp150e.text = m_StoreController.products.WithID("150k_xp").metadata.localizedPriceString.ToString();
        gold20e.text = m_StoreController.products.WithID("20_gold").metadata.localizedPriceString.ToString();
        xp20e.text = m_StoreController.products.WithID("20k_xp").metadata.localizedPriceString.ToString();
        gold200e.text = m_StoreController.products.WithID("200_gold").metadata.localizedPriceString.ToString();
        goldxp20e.text = m_StoreController.products.WithID("20k_xp_20_gold").metadata.localizedPriceString.ToString();
        gold2e.text = m_StoreController.products.WithID("2k_gold").metadata.localizedPriceString.ToString();
        gold500e.text = m_StoreController.products.WithID("500_gold").metadata.localizedPriceString.ToString();
        xp70e.text = m_StoreController.products.WithID("70k_xp").metadata.localizedPriceString.ToString();
        goldxp70e.text = m_StoreController.products.WithID("70k_xp_70_gold").metadata.localizedPriceString.ToString();
        xp750e.text = m_StoreController.products.WithID("750k_xp").metadata.localizedPriceString.ToString();
        removeadse.text = m_StoreController.products.WithID("remove_ads").metadata.localizedPriceString.ToString();
        benzine.text = m_StoreController.products.WithID("benzin").metadata.localizedPriceString.ToString();
        benzine2.text = m_StoreController.products.WithID("benzin").metadata.localizedPriceString.ToString();
    }


    private bool IsInitialized()
    {
        // Both fields are set together in OnInitialized, so either both are null or both are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// These parameterless public wrappers fit UI button events; each one maps to a single product
    /// ID.
    /// </summary>
    public void Buy10xp()
    {
        BuyProductID(xp10);
    }
    public void Buy10gold()
    {
        BuyProductID(gold10);
    }
    public void Buy100gold()
    {
        BuyProductID(gold100);
    }
    public void Buy150xp()
    {
        BuyProductID(xp150);
    }
    public void Buy20gold()
    {
        BuyProductID(gold20);
    }
    public void Buy20xp()
    {
        BuyProductID(xp20);
    }
    public void Buy200gold()
    {
        BuyProductID(gold200);
    }
    public void Buy20xpgold()
    {
        BuyProductID(goldxp20);
    }
    public void Buy2gold()
    {
        BuyProductID(gold2);
    }
    public void Buy500gold()
    {
        BuyProductID(gold500);
    }
    public void Buy70xp()
    {
        BuyProductID(xp70);
    }
    public void Buy750xp()
    {
        BuyProductID(xp750);
    }
    public void Buyads()
    {
        BuyProductID(removeads);
    }
    public void Buy70xpgold()
    {
        BuyProductID(goldxp70);
    }
    public void Buybenzin()
    {
        BuyProductID(benzin);
    }
  

    void BuyProductID(string productId)
    {

        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            // If the product is missing or not available for purchase, only a log line is written
            // and no purchase starts.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // The outcome comes back later through ProcessPurchase on success or
                // OnPurchaseFailed on failure.
                m_StoreController.InitiatePurchase(product);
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

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    
        
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// The product ID is compared by ordinal match in separate if blocks. Each matching block reads
    /// a PlayerPrefs int, which is 0 if the key is unset, adds the pack amount and writes it back.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {

        if (String.Equals(args.purchasedProduct.definition.id, xp10, StringComparison.Ordinal))
        {

            // Example: if Money is 5000, buying "10k_xp" leaves it at 15000.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 10000);
            

        }
        if (String.Equals(args.purchasedProduct.definition.id, gold10, StringComparison.Ordinal))
        {

            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 10);
            
        }
        if (String.Equals(args.purchasedProduct.definition.id, gold100, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 100);

        }
        if (String.Equals(args.purchasedProduct.definition.id, xp150, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 150000);

        }
        if (String.Equals(args.purchasedProduct.definition.id, gold20, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 20);

        }
        if (String.Equals(args.purchasedProduct.definition.id, xp20, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 20000);

        }
        if (String.Equals(args.purchasedProduct.definition.id, gold200, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 200);

        }
        if (String.Equals(args.purchasedProduct.definition.id, goldxp20, StringComparison.Ordinal))
        {
            // This bundle raises two keys: Money by 20000 and Gold by 20.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 20000);
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 20);

        }
       if(String.Equals(args.purchasedProduct.definition.id, gold2, StringComparison.Ordinal))
        {
            // "2k_gold" adds 2000 Gold, not 2.
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 2000);

        }
       if(String.Equals(args.purchasedProduct.definition.id, gold500, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 500);

        }
       if(String.Equals(args.purchasedProduct.definition.id, xp70, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 70000);

        }
        if(String.Equals(args.purchasedProduct.definition.id, goldxp70, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 70000 );
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 70);

        }
        if(String.Equals(args.purchasedProduct.definition.id, xp750, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 750000);

        }
        if(String.Equals(args.purchasedProduct.definition.id, removeads, StringComparison.Ordinal))
        {
            // Reklam is set to 1 instead of being added to, so repeat purchases leave it at 1.
            PlayerPrefs.SetInt("Reklam", 1);


        }
        if (String.Equals(args.purchasedProduct.definition.id, benzin, StringComparison.Ordinal))
        {
            // Benzin_mik is also set to 1 instead of being increased.
            PlayerPrefs.SetInt("Benzin_mik", 1);


        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Returning Complete tells Unity IAP the purchase is finished, so a consumable can be
        // bought again.
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // The log shows the store-specific ID and the reason the store gave.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
