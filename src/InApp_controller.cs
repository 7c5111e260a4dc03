using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

/// <summary>
/// In-app purchases through Unity IAP. A copy sits on each shop prefab that sells for real money
/// (SHOP, CASH_SHOP, cash_sell, HAIR_CLO_PAC_2). The store is set up once for the whole game by the
/// first copy that needs it; a bought product is granted through the game's own methods on the
/// window that sells it, so it does not matter which copy receives the store's answer.
/// </summary>
public class InApp_controller : MonoBehaviour, IStoreListener
{
    static IStoreController m_StoreController;
    static IExtensionProvider m_StoreExtensionProvider;
    static bool initializing;

    /// <summary>
    /// Store ids (made-up names: the game gives none) of the products the game's code buys, all
    /// consumables.
    /// </summary>
    public static string[] ProductID = new string[]
    {
        "costume_item",                                                                      // BuyConsumable7: one hair + clothes (HAIR_CLO_PAC_2)
        "costume_set_girl",                                                                  // BuyConsumable13: girls' theme set (FancyShop) or a contest group set
        "costume_set_boy",                                                                   // BuyConsumable14: boys' theme set (FancyShop)
    };

    /// <summary>
    /// Price label of each product, at the product's index in ProductID; a shop fills only the
    /// labels of what it sells.
    /// </summary>
    public Text[] price_text = new Text[ProductID.Length];

    GameObject Noti;
    GameObject Noti_r;

    public void SetPriceText()
    {
        // The labels are filled in OnInitialized when the store is not ready yet.
        if (!IsInitialized())
        {
            InitializePurchasing();
            return;
        }
        for (int i = 0; i < ProductID.Length && i < price_text.Length; i++)
        {
            Product product = m_StoreController.products.WithID(ProductID[i]);
            if (price_text[i] != null && product != null && product.availableToPurchase)
            {
                price_text[i].text = product.metadata.localizedPriceString;
            }
        }
    }

    public void BuyConsumable7()
    {
        BuyProductID(ProductID[0]);
    }

    public void BuyConsumable13()
    {
        BuyProductID(ProductID[1]);
    }

    public void BuyConsumable14()
    {
        BuyProductID(ProductID[2]);
    }

    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            InitializePurchasing();
            return;
        }
        // Bought-once products would come back through ProcessPurchase; the products above are all consumables.
        m_StoreExtensionProvider.GetExtension<IAppleExtensions>().RestoreTransactions(result =>
        {
            Debug.Log("RestorePurchases continuing: " + result);
        });
    }

    bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    void InitializePurchasing()
    {
        if (IsInitialized() || initializing)
        {
            return;
        }
        initializing = true;
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        for (int i = 0; i < ProductID.Length; i++)
        {
            builder.AddProduct(ProductID[i], ProductType.Consumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);
            if (product != null && product.availableToPurchase)
            {
                Debug.Log("Purchasing product: " + product.definition.id);
                m_StoreController.InitiatePurchase(product);
                return;
            }
            Debug.Log("BuyProductID FAIL. Not purchasing product, either is not found or is not available for purchase: " + productId);
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized: " + productId);
            InitializePurchasing();
        }
        Notification();
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("InApp_controller: OnInitialized PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
        initializing = false;
        foreach (InApp_controller shop in FindObjectsOfType<InApp_controller>())
        {
            shop.SetPriceText();
        }
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("InApp_controller: OnInitializeFailed InitializationFailureReason:" + error);
        initializing = false;
    }

    /// <summary>
    /// A paid product. When the window that grants it is not open the purchase is left pending,
    /// and the store hands it over again later.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        string id = args.purchasedProduct.definition.id;
        Debug.Log("ProcessPurchase: PASS. Product: " + id);
        if (Grant(id))
        {
            return PurchaseProcessingResult.Complete;
        }
        Debug.Log("ProcessPurchase: " + id + " left pending, its window is not open");
        return PurchaseProcessingResult.Pending;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("OnPurchaseFailed: FAIL. Product: " + product.definition.id + ", PurchaseFailureReason: " + failureReason);
        // Cancelling needs no notice.
        if (failureReason != PurchaseFailureReason.UserCancelled)
        {
            Notification();
        }
    }

    bool Grant(string id)
    {
        if (id == "costume_item")
        {
            // HAIR_CLO_PAC_2_Idol.BtnBuy set ResultHair_N and ResultClo_N before buying.
            if (!GameObject.Find("HAIR_CLO_PAC_2(Clone)")) return false;
            HAIR_CLO_PAC_2 pac = GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>();
            pac.CheckHair();
            pac.CheckClo();
            notification_controll.notifi_N = 37;
            pac.Notification();
            return true;
        }

        if (id == "costume_set_girl" || id == "costume_set_boy")
        {
            // The set was chosen (FancyShop.ThemaNumber) before buying: 1..8 the themes, odd for
            // girls and even for boys; 9 the contest group Contest_Group_idol.NowBuyingGroup.
            if (FancyShop.ThemaNumber == 9)
            {
                if (!Contest_Group_idol.NowBuyingGroup || !GameObject.Find("HAIR_CLO_PAC_2(Clone)")) return false;
                Contest_Group_idol.NowBuyingGroup.GetComponent<Contest_Group_idol>().SetGroupResultN();
                notification_controll.notifi_N = 37;
                GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().Notification();
                return true;
            }
            if (!GameObject.Find("FANCY_SHOP")) return false;
            FancyShop fancy = GameObject.Find("FANCY_SHOP").GetComponent<FancyShop>();
            switch (FancyShop.ThemaNumber)
            {
                case 1: fancy.RED_InAppItem_Girl(); return true;
                case 2: fancy.RED_InAppItem_Boy(); return true;
                case 3: fancy.BLACK_InAppItem_Girl(); return true;
                case 4: fancy.BLACK_InAppItem_Boy(); return true;
                case 5: fancy.YELLOW_InAppItem_Girl(); return true;
                case 6: fancy.YELLOW_InAppItem_Boy(); return true;
                case 7: fancy.BLUE_InAppItem_Girl(); return true;
                case 8: fancy.BLUE_InAppItem_Boy(); return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Notice 44: purchasing is not available.
    /// </summary>
    void Notification()
    {
        notification_controll.notifi_N = 44;
        Noti_r = Resources.Load("Prefab/NOTIFICATION") as GameObject;
        Noti = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        Noti.transform.SetParent(GameObject.Find("Money_panel").transform);
        Noti.transform.localPosition = Noti_r.transform.localPosition;
        Noti.transform.localScale = Noti_r.transform.localScale;
    }
}
