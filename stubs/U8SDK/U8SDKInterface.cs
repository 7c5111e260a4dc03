// Stand-in for the U8SDK channel SDK's C# interface (U8SDKInterface): the base class of the per-platform
// implementations. Off-device the SDK uses the game's own SDKInterfaceDefault, which answers ads as watched to
// the end and payments at once; Instance finds it by name among the loaded assemblies (this assembly cannot
// name the game's type) and makes it once.
using System;

public abstract class U8SDKInterface
{
    public delegate void LoginSucHandler(U8LoginResult data);
    public delegate void LogoutHandler();
    public delegate void OnPayResult(string result);
    public delegate void OnPayFail(string result);
    public delegate void OnShow(string msg);
    public delegate void OnClick(string msg);
    public delegate void OnHide(string msg);
    public delegate void OnFailedToShow(string msg);
    public delegate void OnAvailable(string msg);
    public delegate void OnFailedToFetch(string msg);
    public delegate void OnAudioStarted(string msg);
    public delegate void OnAudioFinished(string msg);
    public delegate void OnComplete(string msg);
    public delegate void OnIncomplete(string msg);

    public LoginSucHandler OnLoginSuc;
    public LogoutHandler OnLogout;
    public OnPayResult OnPayResultCallback;
    public OnPayFail OnPayFailCallback;
    public OnShow OnShowCallback;
    public OnClick OnClickCallback;
    public OnHide OnHideCallback;
    public OnFailedToShow OnFailedToShowCallback;
    public OnAvailable OnAvailableCallback;
    public OnFailedToFetch OnFailedToFetchCallback;
    public OnAudioStarted OnAudioStartedCallback;
    public OnAudioFinished OnAudioFinishedCallback;
    public OnComplete OnCompleteCallback;
    public OnIncomplete OnIncompleteCallback;

    static U8SDKInterface s_Instance;

    public static U8SDKInterface Instance
    {
        get
        {
            if (s_Instance == null)
            {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = assembly.GetType("SDKInterfaceDefault");
                    if (type == null || !typeof(U8SDKInterface).IsAssignableFrom(type)) continue;
                    s_Instance = (U8SDKInterface)Activator.CreateInstance(type);
                    break;
                }
                if (s_Instance == null) throw new InvalidOperationException("No SDKInterfaceDefault is loaded.");
            }
            return s_Instance;
        }
    }

    public abstract void Init();
    public abstract void Pay(U8PayParams data);
    public abstract void ShowInterstitialAds();
    public abstract void ShowIncentivizeAds();
    public abstract void ShowBannerAds();
    public abstract void LoadBannerAds();
    public abstract void InitAds();
    public abstract void ShowInterstitialVideo();
    public abstract void CloseBanner();
    public abstract string GetChannel();
}
