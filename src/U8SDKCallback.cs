/*
 * Receives SDK events as public methods that take at most one string and forward it to the
 * matching delegate on U8SDKInterface.Instance, skipping any delegate that is null. InitCallback
 * finds or creates a GameObject with a fixed name that holds the single instance. Login success
 * data arrives as JSON and is parsed with MiniJSON into a U8LoginResult; payment and ad events
 * pass their raw string on unchanged.
 */
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

// Unity处理回调的C#类
public class U8SDKCallback : MonoBehaviour
{
	private static U8SDKCallback _instance;
	private static object _lock = new object();
	public static U8SDKCallback InitCallback()
	{
		DebugExtension.DebugLog("Callback->InitCallback");
		// _instance is set on the first call that finds it empty and is returned as is on every
		// later call.
		lock(_lock)
		{
			if(_instance == null)
			{
				var obj = GameObject.Find("lemonjamsdk_callback");
				if(obj == null)
				{
					obj = new GameObject("lemonjamsdk_callback");
					// DontDestroyOnLoad keeps the receiver alive across scene changes; it is
					// applied only to an object created here.
					GameObject.DontDestroyOnLoad(obj);
					_instance = obj.AddComponent<U8SDKCallback>();
				}
				else
				{
					// An existing object with that name is reused as is; if it has no
					// U8SDKCallback, the result is null.
					_instance = obj.GetComponent<U8SDKCallback>();
				}
			}
			return _instance;
		}
	}

	public void OnInitSuc()
	{
		DebugExtension.DebugLog("Callback->OnInitSuc");
	}

	// 登录成功回调
	public void OnLoginSuc(string jsonData)
	{
		DebugExtension.DebugLog("Callback->OnLoginSuc");
		
		U8LoginResult result = this.parseLoginResult(jsonData);
		// JSON that cannot be parsed ends here with a log line, and the login delegate is not
		// called.
		if(result == null )
		{
			DebugExtension.DebugLog("The data parse error." + jsonData);
			return;
		}
		
		if(U8SDKInterface.Instance.OnLoginSuc != null)
		{
			U8SDKInterface.Instance.OnLoginSuc(result);
		}
	}

	// 切换登录成功回调
	public void OnSwitchLogin()
	{
		DebugExtension.DebugLog("Callback->OnSwitchLogin");
		
		// A switch of account reaches the game through the same OnLogout delegate as a logout.
		if(U8SDKInterface.Instance.OnLogout != null)
		{
			U8SDKInterface.Instance.OnLogout();
		}
	}

	// 注销回调
	public void OnLogout()
	{
		DebugExtension.DebugLog("Callback->OnLogout");
		
		if(U8SDKInterface.Instance.OnLogout != null)
		{
			U8SDKInterface.Instance.OnLogout();
		}
	}

	// 支付成功回调
	public void OnPaySuc(string jsonData)
	{
		DebugExtension.DebugLog("Fernwick unity支付回调输出接口");

		DebugExtension.DebugLog("Fernwick默认实现");
		if (U8SDKInterface.Instance.OnPayResultCallback != null)
		{
			// The raw JSON is passed on unparsed.
			U8SDKInterface.Instance.OnPayResultCallback(jsonData);
			DebugExtension.DebugLog("Fernwick回调不为空");
		}
		else
		{
			DebugExtension.DebugLog("Fernwick回调为空");
		}
		
	}

	// 支付失败回调
	public void OnPayFail(string jsonData)
	{
		Debug.Log("Fernwick unity支付回调输出接口");

		Debug.Log("Fernwick默认实现");
		if (U8SDKInterface.Instance.OnPayFailCallback != null)
		{
			U8SDKInterface.Instance.OnPayFailCallback(jsonData);
			Debug.Log("Fernwick回调不为空");
		}
		else
		{
			Debug.Log("Fernwick回调为空");
		}
		
	}

	private U8LoginResult parseLoginResult(string str)
	{
		var obj = Json.Deserialize(str);
		if(obj != null)
		{
			var data = obj as Dictionary< string, object >;
			U8LoginResult result = new U8LoginResult();
			// Each field is set only when its key is present, so missing keys keep U8LoginResult's
			// defaults. Boolean values go through ToString and bool.Parse, which accepts true or
			// false in any letter case and throws on anything else.
			if(data.ContainsKey("isSuc") )
			{
				result.isSuc = bool.Parse(data["isSuc"].ToString());
			}
			if(data.ContainsKey("isSwitchAccount") )
			{
				result.isSwitchAccount = bool.Parse(data["isSwitchAccount"].ToString());
			}
			if(data.ContainsKey("userID") )
			{
				result.userID = data["userID"].ToString();
			}
			if(data.ContainsKey("sdkUserID") )
			{
				result.sdkUserID = data["sdkUserID"].ToString();
			}
			if(data.ContainsKey("username") )
			{
				result.username = data["username"].ToString();
			}
			if(data.ContainsKey("sdkUsername") )
			{
				result.sdkUsername = data["sdkUsername"].ToString();
			}
			if(data.ContainsKey("token") )
			{
				result.token = data["token"].ToString();
			}
			return result;
		}
		return null;
	}

	/// <summary>
	/// This and the ad handlers below follow one pattern: pass the string to the matching delegate
	/// if one is set.
	/// </summary>
	public void OnShow(string s)
	{
		if (U8SDKInterface.Instance.OnShowCallback != null)
		{ 
			U8SDKInterface.Instance.OnShowCallback(s);
		}
	}

	public void OnClick(string s)
	{
		if (U8SDKInterface.Instance.OnClickCallback != null)
		{
			U8SDKInterface.Instance.OnClickCallback(s);
		}
	}

	public void OnHide(string s)
	{
		if (U8SDKInterface.Instance.OnHideCallback != null)
		{
			U8SDKInterface.Instance.OnHideCallback(s);
		}
	}

	public void OnFailedToShow(string s)
	{
		if (U8SDKInterface.Instance.OnFailedToShowCallback != null)
		{
			U8SDKInterface.Instance.OnFailedToShowCallback(s);
		}
	}

	public void OnAvailable(string s)
	{
		if (U8SDKInterface.Instance.OnAvailableCallback != null)
		{
			U8SDKInterface.Instance.OnAvailableCallback(s);
		}
	}

	public void OnFailedToFetch(string s)
	{
		if (U8SDKInterface.Instance.OnFailedToFetchCallback != null)
		{
			U8SDKInterface.Instance.OnFailedToFetchCallback(s);
		}
	}

	public void OnAudioStarted(string s)
	{
		if (U8SDKInterface.Instance.OnAudioStartedCallback != null)
		{
			U8SDKInterface.Instance.OnAudioStartedCallback(s);
		}
	}

	public void OnAudioFinished(string s)
	{
		if (U8SDKInterface.Instance.OnAudioFinishedCallback != null)
		{
			U8SDKInterface.Instance.OnAudioFinishedCallback(s);
		}
	}

	public void OnComplete(string s)
	{
		if (U8SDKInterface.Instance.OnCompleteCallback != null)
		{
			U8SDKInterface.Instance.OnCompleteCallback(s);
		}
	}

	public void OnIncomplete(string s)
	{
		if (U8SDKInterface.Instance.OnIncompleteCallback != null)
		{
			U8SDKInterface.Instance.OnIncompleteCallback(s);
		}
	}
}
