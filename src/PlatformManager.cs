/*
 * Picks an ad and exit backend for the Android channel reported by a Java helper, then gates ads
 * on a remote JSON config. Awake asks the helper class for the channel id, ad switch and package
 * type, builds the matching PlatformBase subclass and passes it the Java object through Init.
 * Start then downloads the config for the package type and calls Login. When the config arrives,
 * CheckShowVideoReward sets the static IsReview flag and may show the opening ads. The public
 * methods forward to the chosen platform, and VideoRewardCallback turns an underscore-separated
 * result string into a reward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Values are cast from the integer channel id returned by the Java helper, so their order (0 to 5)
/// must match that numbering.
/// </summary>
public enum PlatformType
{
    Normal,
    Oppo,
    Vivo,
    G3839,
    Mi,
    Huawei
}


/// <summary>
/// Shape of the downloaded JSON config read by JsonUtility, so field names must match the JSON
/// keys; a key missing from the JSON keeps the default false or 0.
/// </summary>
public class PlatformData
{
    //oppo
    public bool oppo_check = false;
    public int oppo_version_code = 0;
    //小米
    public bool mi_check = false;
    public int mi_version_code = 0;
    //vivo
    public bool vivo_check = false;
    public int vivo_version_code = 0;
    //3839
    public bool g3839_check = false;
    public int g3839_version_code = 0;
    //华为
    public bool huawei_check = false;
    public int huawei_version_code = 0;
}

public class PlatformManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; Update and CheckShowVideoReward call through it.
    /// </summary>
    public static PlatformManager Instance;

    public static int ShopAdCount;
    public static int SettingAdCount;
    public static int CancelReviveAdCount;
    public static int PackageType;
    /// <summary>
    /// Overwritten in Awake by the channel id from the helper.
    /// </summary>
    PlatformType CurType = PlatformType.Oppo;

    PlatformBase _platform;
    /// <summary>
    /// Fully qualified Java class whose static methods back the native calls made here and in the
    /// platform classes.
    /// </summary>
    string androidClass = "com.minigame.helper.SDKHelper";

    AndroidJavaObject _ajo;

    public static bool AdEnable = true;
    /// <summary>
    /// Lets the opening interstitial fire only on the first config load with ads on; cleared right
    /// after it is shown.
    /// </summary>
    public static bool FirstGame = true;
    /// <summary>
    /// Starts true and is changed only in CheckShowVideoReward, so until the config loads the
    /// opening ads stay off.
    /// </summary>
    public static bool IsReview = true;
    PlatformData _data;


    /// <summary>
    /// Counts failed config downloads; used only to log an error once.
    /// </summary>
    int _countTry = 0;

    void Awake()
    {
        Instance = this;
        // Attaches the current thread to the JVM before any Java object is created.
        AndroidJNI.AttachCurrentThread();
        Debug.Log("AndroidJavaObject androidClassName ================" + androidClass);
        this._ajo = new AndroidJavaObject(androidClass);
        if (this._ajo != null)     
        {        
            // A channel id outside 0 to 5 casts to an enum value with no name and falls to the
            // default branch, giving PlatformNormal.
            CurType = (PlatformType)this._ajo.CallStatic<int>("getChannelId");
            AdEnable = this._ajo.CallStatic<bool>("getAdEnable");
            PackageType = this._ajo.CallStatic<int>("getPackageType");
            Debug.Log("PlatformManager.AdEnable ================" + AdEnable.ToString());
            Debug.Log("PlatformManager.PackageType ================" + PackageType.ToString());
        }
        
        switch (CurType)
        {
            case PlatformType.Normal:
                _platform = new PlatformNormal();
                break;
            case PlatformType.Oppo:
                _platform = new PlatformOppo();
                break;
            case PlatformType.Vivo:
                _platform = new PlatformVivo();
                break;
            case PlatformType.G3839:
                _platform = new Platform3839();
                break;
            case PlatformType.Mi:
                _platform = new PlatformMi();
                break;
            case PlatformType.Huawei:
                _platform = new PlatformHuawei();
                break;
          
            default:
                _platform = new PlatformNormal();
                break;
        }
     
        // Must follow the switch, since Init hands _ajo to the platform chosen above.
        this.Init();
    }

    void Start()
    {
        string _url = string.Empty;
        // Package type picks which config file to fetch; any other value leaves the URL empty.
        // GetRandomNum is appended as the id query value so repeated launches request a different
        // URL.
        if (PackageType == 0)
        {
            _url = "http://cdn.game-config.example/stickman_platform_config.json?id=" + GetRandomNum();
        }
        else if (PackageType == 1)
        {
            _url = "http://cdn.game-config.example/stickman1_platform_config.json?id=" + GetRandomNum();
        }

        StartCoroutine(LoadPlatformConfig(_url));
        //请求token
        this.Login();
    }
    void Update()
    {
        //监听退出
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("KeyCode.Escape -------------------------> 触发");
            // Unity reports the Android back button as Escape; the exit flow starts only when the
            // platform says it has an exit dialog.
            if (Instance.IsHasExit())
            {
                Debug.Log("PlatformManager.Instance.ExitGame -------------------------> 调用");
                Instance.ExitGame();
            }
        }
    }


    /// <summary>
    /// Downloads and parses the config, then applies it through CheckShowVideoReward. A network
    /// error retries after 0.3 seconds by starting a fresh coroutine and ending this one, with no
    /// cap on attempts. A parse exception or null result ends the load with no retry and leaves
    /// IsReview unchanged.
    /// </summary>
    IEnumerator LoadPlatformConfig(string url)
    {
        using WWW www = new WWW(url);
        yield return www;
      
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            PlatformData data = null;
            try
            {
                data = JsonUtility.FromJson<PlatformData>(www.text);
                Debug.Log("Download platform config successed!");
            }
            catch (System.Exception ex)
            {
                Debug.LogError(ex.Message);
            }
            if (data == null)
            {
                Debug.LogWarning("Json content is empty or incorrect format");
                yield break;
            }
            this._data = data;
            this.CheckShowVideoReward();
        }
        else
        {           
            // _countTry is 1 only on the second failure, so the error is logged once.
            if (this._countTry == 1)
            {
                Debug.LogError("Can't get json content from server");           
            }
            this._countTry += 1;
            yield return new WaitForSeconds(0.3f);
            StartCoroutine(LoadPlatformConfig(url));
        }
    }
    /// <summary>
    /// Reads only the current channel's check flag; Normal has no case, so hasOpen stays false.
    /// Example: oppo_check false and AdEnable true give IsReview false, so the open-screen ad shows
    /// and, on the first load, an interstitial at position 1. oppo_check true, or AdEnable false,
    /// gives IsReview true and no opening ads.
    /// </summary>
    void CheckShowVideoReward()
    {
        if (this._data == null)
            return;
        bool hasOpen = false;
        int version_code = -1;
        switch (CurType)
        {
            case PlatformType.Oppo:
                hasOpen = _data.oppo_check;
                version_code = _data.oppo_version_code;
                break;
            case PlatformType.Vivo:
                hasOpen = _data.vivo_check;
                version_code = _data.vivo_version_code;
                break;
            case PlatformType.G3839:
                hasOpen = _data.g3839_check;
                version_code = _data.g3839_version_code;
                break;
            case PlatformType.Mi:
                hasOpen = _data.mi_check;
                version_code = _data.mi_version_code;
                break;
            case PlatformType.Huawei:
                hasOpen = _data.huawei_check;
                version_code = _data.huawei_version_code;
                break;
           
        }

        if (hasOpen)
        {
            IsReview = true;
        }
        else
        {
            IsReview = false;
        }

        // A disabled ad switch from the helper forces review mode whatever the config says.
        if (!AdEnable) {
           IsReview = true;
        }
     
        Debug.Log("IsReview -------------------- >" + IsReview.ToString());
        //血量
        SceneManager.instance.bloodToggle.SetState();
        //显示开屏广告
        if (!IsReview && AdEnable)
        {
            Instance.ShowOpenScreen();
            if (FirstGame) {
                Instance.ShowInterstitial(1,0.1f);
                FirstGame = false;
            }
        }
        
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        if (this._platform != null)
        {
            this._platform.Init(this._ajo);
        }
    }

    /// <summary>
    /// 登录
    /// </summary>
    public void Login()
    {
        if (this._platform != null)
        {
            this._platform.Login();
        }
    }

    /// <summary>
    /// 显示banner
    /// </summary>
    public void ShowBanner(float time = 0.1f)
    {
        // Like the other forwarding methods, does nothing when no platform was created; the time
        // argument is not passed on.
        if (this._platform != null)
        {
            this._platform.ShowBanner();
        }
    }
    /// <summary>
    /// 移除banner
    /// </summary>
    /// <param name="time"></param>
    public void RemoveBannerAd(float time = 0.1f)
    {
        if (this._platform != null)
        {
            this._platform.RemoveBannerAd();
        }
    }
    /// <summary>
    /// 移除插页广告
    /// </summary>
    /// <param name="time"></param>
    public void RemoveInterstitialAd(float time = 0.1f)
    {
        if (this._platform != null)
        {
            this._platform.RemoveInterstitialAd();
        }
    }
    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public void ShowInterstitial(int pos = 0,float time = 0.1f)
    {
        if (this._platform != null)
        {
            Debug.Log("触发了插屏广告 -----------> " + pos.ToString());
            this._platform.ShowInterstitial(pos);
        }
    }
    /// <summary>
    /// 显示视频奖励广告
    /// </summary>
    public void ShowVideoReward(int pos = 0, string id = "0", int type = 0, float time = 0.1f)
    {
        if (this._platform != null)
        {
            Debug.Log("触发了视频广告 -----------> " + pos.ToString());
            // pos selects the ad unit inside the platform class; id and type are packed into the
            // native args unchanged.
            this._platform.ShowVideoReward(pos, id,type);
        }
    }
    /// <summary>
    /// 显示开屏广告
    /// </summary>
    public void ShowOpenScreen(float time = 0.1f)
    {
        if (this._platform != null)
        {
            this._platform.ShowOpenScreen();
        }
    }
    /// <summary>
    /// 退出
    /// </summary>
    public void ExitGame()
    {
        if (this._platform != null)
        {
            this._platform.ExitGame();
        }
    }
    /// <summary>
    /// 是否有退出弹窗
    /// </summary>
    /// <returns></returns>
    public bool IsHasExit()
    {
        if (this._platform != null)
        {
            // Falls back to false without a platform, so Escape then does nothing.
            return this._platform.IsHasExit();
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 获取渠道
    /// </summary>
    /// <returns></returns>
    public string GetChannel()
    {
        if (this._platform != null)
        {
            return this._platform.GetChannel();
        }
        else
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// 是否开启广告
    /// </summary>
    /// <returns></returns>
    public bool IsEnableAD()
    {
        if (this._platform != null)
        {
            return this._platform.IsEnableAD();
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 显示toast
    /// </summary>
    public void ShowToast(string msg)
    {
        if (this._platform != null)
        {
            this._platform.ShowToast(msg, 0);
        }
    }
    /// <summary>
    /// Needs at least five underscore-separated fields, and fields 0 and 4 must be integers or
    /// int.Parse throws. Field 0 picks the reward: 1 adds 100 coins and shows a toast, 2 unlocks
    /// the item named by field 3, 3 revives, 4 grants the gift; any other value does nothing.
    /// Example: "2_x_1_sword_0" unlocks "sword".
    /// </summary>
    public void VideoRewardCallback(string args) {
        Debug.Log("android to unity args ----------> " + args);
        var array = args.Split('_');
        int flag = int.Parse(array[0]);
        string id = array[3];
        int type = int.Parse(array[4]);
        if (flag == 2) {
            ItemManager.instance.UnlockItem(id);
        }else if (flag == 3) {
            MenuUIController.instance.Revive();
        }else if (flag == 4) {
            MonetizationManager.instance.GetGift();
        }else if (flag == 1) {
            MonetizationManager.instance.AddCoins(100);
            ShowToast("恭喜获得100魂币");
        }

    }

    /// <summary>
    /// 获取随机数
    /// </summary>
    /// <returns></returns>
    public string GetRandomNum()
    {
        // Unity's integer Random.Range excludes the upper bound, so the result is 1 to 9999.
        string number = Random.Range(1, 10000).ToString();
        Debug.Log(number);
        return number;
    }
}
