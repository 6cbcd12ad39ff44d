using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{
    private static Purchaser instance;
    private static IStoreController store_controller;

    // jewels1-4 are the jewels packs of the donate menu, sp and sap the two special packs
    private static readonly string[] jewels_products = new string[] { "jewels1", "jewels2", "jewels3", "jewels4" };
    private static readonly string[] packs_products = new string[] { "sp", "sap" };

    public static event Action<string> OnPurchaseConsumable;

    public static Purchaser Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("Purchaser").AddComponent<Purchaser>();
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string id in jewels_products) builder.AddProduct(id, ProductType.Consumable);
        foreach (string id in packs_products) builder.AddProduct(id, ProductType.Consumable);
        UnityPurchasing.Initialize(this, builder);
    }

    // reads the store's prices into the model
    public void m_LoadBoostsInAnotherVer()
    {
        if (store_controller == null)
        {
            return;
        }
        for (int i = 0; i < jewels_products.Length; i++)
        {
            Model.model.boostersinfo_boosters_cost[i] = store_controller.products.WithID(jewels_products[i]).metadata.localizedPriceString;
        }
        for (int i = 0; i < packs_products.Length; i++)
        {
            Model.model.boostersinfo_packs_cost[i] = store_controller.products.WithID(packs_products[i]).metadata.localizedPriceString;
        }
        Model.model.boostersinfo_prices_loaded = true;
    }

    // the donate buttons buy a product by its id
    public void BuyProductID(string product_id)
    {
        if (store_controller != null)
        {
            store_controller.InitiatePurchase(product_id);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        store_controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (OnPurchaseConsumable != null)
        {
            OnPurchaseConsumable(args.purchasedProduct.definition.id);
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }
}
