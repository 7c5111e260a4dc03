// Stand-in for the native store/device plugin (the iOS bridge that NativeSDK and ShopListener call).
// Off-device there is no native side: there is no store, so the product list comes back empty and
// every purchase comes back not bought; the device calls are only logged.
using UnityEngine;

/// <summary>
/// Native store and device bridge. Store replies go back to every ShopListener in the scene, as the
/// native side's message would: ShopListener.Products gets "id,price,id,price," (empty: no
/// products), ShopListener.Transaction gets the bought product id (empty: nothing bought).
/// </summary>
public class ExternalManager
{
    /// <summary>
    /// Banner ads are hidden only by the remove-ads buff (shop_controll.BUFF_AD), which the callers
    /// check themselves.
    /// </summary>
    public static bool IsHideBanner()
    {
        return false;
    }

    public static bool IsIphoneX()
    {
        return false;
    }

    public static void GetProducts()
    {
        Debug.Log("ExternalManager.GetProducts: no store on this device");
        foreach (ShopListener listener in Object.FindObjectsOfType<ShopListener>())
        {
            listener.Products(string.Empty);
        }
    }

    public static void BuyProduct(string productId)
    {
        Debug.Log("ExternalManager.BuyProduct " + productId + ": no store on this device, not bought");
        foreach (ShopListener listener in Object.FindObjectsOfType<ShopListener>())
        {
            listener.Transaction(string.Empty);
        }
    }

    public static void RestoreTransaction()
    {
        Debug.Log("ExternalManager.RestoreTransaction: no store on this device, nothing restored");
    }

    public static void LoginGC()
    {
        Debug.Log("ExternalManager.LoginGC");
    }

    public static void ShareApp(string msg, string filePath)
    {
        Debug.Log("ExternalManager.ShareApp " + msg + " " + filePath);
    }

    public static void Record()
    {
        Debug.Log("ExternalManager.Record");
    }

    public static void ShowLeadboard(string leaderboard)
    {
        Debug.Log("ExternalManager.ShowLeadboard " + leaderboard);
    }

    public static void Leaderboard(int score, string leaderboard)
    {
        Debug.Log("ExternalManager.Leaderboard " + leaderboard + " " + score);
    }

    public static void HapticFeedback()
    {
        Debug.Log("ExternalManager.HapticFeedback");
    }

    public static void Rate()
    {
        Debug.Log("ExternalManager.Rate");
    }
}
