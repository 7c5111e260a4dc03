// Stand-in for the U8SDK channel SDK: U8LoginResult, the login answer the game's U8SDKCallback fills from JSON.
public class U8LoginResult
{
    public bool isSuc;
    public bool isSwitchAccount;
    public string userID;
    public string sdkUserID;
    public string username;
    public string sdkUsername;
    public string token;
}
