/// <summary>
/// Implements U8SDKInterface without a platform SDK. Most calls only log, and GetChannel returns a
/// fixed channel string. Pay and ShowIncentivizeAds immediately call the registered pay-result and
/// completion callbacks with an empty string, so game code continues as if the payment or ad had
/// succeeded.
/// </summary>
public class SDKInterfaceDefault : U8SDKInterface
{
	/// <summary>
	/// Remembers whether sound was already off before the ad, so ending the ad does not switch on
	/// sound the player had turned off.
	/// </summary>
	private static bool _preSoundOff = false;
	public SDKInterfaceDefault()
	{
	}
	override public void Init() { DebugExtension.DebugLog("SDK默认实现Init"); }
    override public void Pay( U8PayParams data ) 
    { 
        DebugExtension.DebugLog("默认实现");
        if(U8SDKInterface.Instance.OnPayResultCallback != null)
        {
            // The payload is an empty string, so receivers get no order data.
            U8SDKInterface.Instance.OnPayResultCallback(string.Empty);
            DebugExtension.DebugLog("回调不为空");
        }
        else
        {
            DebugExtension.DebugLog("回调为空");
        }
    }

    override public void ShowInterstitialAds() { DebugExtension.DebugLog("Unity默认实现ShowInterstitialAds"); }
    override public void ShowIncentivizeAds()
    {
        DebugExtension.DebugLog("默认实现");
        // Sound setting 1 is recorded as already off; otherwise sound is switched off for the ad and
        // switched on again once it has ended.
        if (setting_controll.GetSoundInt() == 1)
        {
            _preSoundOff = true;
        }
        else
        {
            _preSoundOff = false;
            setting_controll.SoundOff();
        }
        if (U8SDKInterface.Instance.OnCompleteCallback != null)
        {
            // The completion callback runs synchronously here while sound is off, and sound is
            // restored right after it returns.
            U8SDKInterface.Instance.OnCompleteCallback(string.Empty);
            DebugExtension.DebugLog("回调不为空");
        }
        else
        {
            DebugExtension.DebugLog("回调为空");
        }
        if (!_preSoundOff)
        {
            setting_controll.SoundOn();
        }
    }
    override public void ShowBannerAds() { DebugExtension.DebugLog("Unity默认实现ShowBannerAds"); }
    override public void LoadBannerAds() { DebugExtension.DebugLog("Unity默认实现LoadBannerAds"); }
    override public void InitAds() { DebugExtension.DebugLog("Unity默认实现InitAds"); }

    override public void ShowInterstitialVideo() { DebugExtension.DebugLog("Unity默认实现ShowInterstitialVideo"); }

    override public void CloseBanner() { DebugExtension.DebugLog("close banner"); }

    override public string GetChannel() { return "offical"; }

}
