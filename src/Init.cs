/*
 * Starts the native services once at scene start by passing the stored appkey to
 * NativeSDK.InitSDK. CaptureScreenshot renders the camera on this object into a texture and writes
 * it as share.png under persistentDataPath.
 */
using System;
using UnityEngine;

using System.IO;

public class Init : MonoBehaviour
{
    public static string appkey="YOUR_UMENG_APPKEY";

    // Use this for initialization
    void Start()
    {
        InitSDK();
        Debug.Log("初始化操作");
    }
    void InitSDK()
    {
       NativeSDK.InitSDK(appkey);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void CaptureScreenshot()
    {
        MakeCameraImg(GetComponent<Camera>(), Screen.width, Screen.height);
    }
    private void MakeCameraImg(Camera mCam, int width, int height)
    {
        // The render target has no depth buffer. The camera points at it only for one Render call
        // and is reset to null afterwards, so it draws to the screen again.
        RenderTexture _tex = new RenderTexture(width, height, 0);
        mCam.pixelRect = new Rect(0, 0, Screen.width, Screen.height);
        mCam.targetTexture = _tex;
        //创建屏幕大小的画布
        var texture = new Texture2D(width, height, TextureFormat.RGB24, false);
        mCam.Render();

        RenderTexture.active = _tex;
        texture.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        mCam.targetTexture = null;
        RenderTexture.active = null;
        UnityEngine.Object.Destroy(_tex);

        // Each capture overwrites the same file, written synchronously on the calling frame.
        byte[] tempbt = texture.EncodeToPNG();
        string path = UnityEngine.Application.persistentDataPath + "/share.png";
        DebugExtension.DebugLog(path);
        File.WriteAllBytes(path, tempbt);
    }
}
