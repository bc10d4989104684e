using UnityEngine;

/// <summary>
/// Base of the channel classes. Its ad calls are the defaults of a channel without that ad, so they
/// call no helper method; the channels override the ones they have.
/// </summary>
public class PlatformBase
{
    protected AndroidJavaObject ajo;
    protected bool enableAD = false;
    protected bool enableTD = false;
    protected bool hasExit = false;
    protected string channel = string.Empty;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(AndroidJavaObject ajo)
    {
        // ajo is kept before InitAD runs, which PlatformMi's InitAD relies on.
        this.ajo = ajo;
        this.InitAD();
    }

    /// <summary>
    /// 初始化广告
    /// </summary>
    public virtual void InitAD()
    {
        Debug.Log("InitAD -----------------> " + this.channel);
    }

    /// <summary>
    /// 显示banner
    /// </summary>
    public virtual void ShowBanner()
    {
    }

    /// <summary>
    /// 移除banner
    /// </summary>
    public virtual void RemoveBannerAd()
    {
    }

    /// <summary>
    /// 移除插页广告
    /// </summary>
    public virtual void RemoveInterstitialAd()
    {
    }

    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public virtual void ShowInterstitial(int pos = 0)
    {
    }

    /// <summary>
    /// 显示视频奖励广告
    /// </summary>
    public virtual void ShowVideoReward(int pos = 0, string id = "0", int type = 0)
    {
    }

    /// <summary>
    /// 显示开屏广告
    /// </summary>
    public virtual void ShowOpenScreen()
    {
        Debug.Log("ShowOpenScreen -----------------> " + this.channel);
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public virtual void ExitGame()
    {
    }

    /// <summary>
    /// 登录: asks the helper for the token.
    /// </summary>
    public void Login()
    {
        if (this.ajo == null)
            return;
        this.ajo.CallStatic("login");
        Debug.Log("login -----------------> ");
    }

    /// <summary>
    /// 显示toast
    /// </summary>
    public void ShowToast(string msg, int duration)
    {
        if (this.ajo == null)
            return;
        this.ajo.CallStatic("showToast", msg, duration);
    }

    /// <summary>
    /// 是否有退出弹窗
    /// </summary>
    public bool IsHasExit()
    {
        return this.hasExit;
    }

    /// <summary>
    /// 获取渠道
    /// </summary>
    public string GetChannel()
    {
        return this.channel;
    }

    /// <summary>
    /// 是否开启广告
    /// </summary>
    public bool IsEnableAD()
    {
        return this.enableAD;
    }
}
