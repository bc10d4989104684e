/*
 * vivo channel backend that shows a fixed banner and sends interstitial, rewarded-video and exit
 * requests to the Java helper, skipping each call when the Java object is missing.
 */
using UnityEngine;

public class PlatformVivo : PlatformBase
{
    string Interstitial_Id_1 = "VIVO_INTERSTITIAL_ID_1";
    string Interstitial_Id_2 = "VIVO_INTERSTITIAL_ID_2";

    string BannerId = "VIVO_BANNER_ID";

    public PlatformVivo()
    {
        this.enableAD = true;
        this.enableTD = true;
        // Enables the Escape-key exit path in PlatformManager.
        this.hasExit = true;
        this.channel = "vivo";
    }

    /// <summary>
    /// 初始化广告
    /// </summary>
    public override void InitAD()
    {
        base.InitAD();
        if (this.ajo == null)
        {
            Debug.Log("ajo -----------------> null");
            return;
        }
            
        this.ajo.CallStatic("initAD");
        Debug.Log("initAD -----------------> ");
    }

    /// <summary>
    /// 显示banner
    /// </summary>
    public override void ShowBanner()
    {
        base.ShowBanner();

        if (this.ajo == null)
            return;
        // The banner unit id is passed as the only argument.
        this.ajo.CallStatic("showBanner", BannerId);
        Debug.Log("showBanner BannerId -----------------> " + BannerId);
    }

    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public override void ShowInterstitial(int pos = 0)
    {
        base.ShowInterstitial(pos);
        if (this.ajo == null)
            return;
        // Every position uses Interstitial_Id_2; pos only fills the first args field, so pos 1
        // sends "1_" + Interstitial_Id_2 + "_0_0_0".
        string id = Interstitial_Id_2;
        int flag_ = 0;
        string args = pos + "_" + id + "_" + flag_ + "_" + 0 + "_" + 0;
        this.ajo.CallStatic("showInterstitial", args);
        Debug.Log("ShowInterstitial args -----------------> " + args);
    }

    /// <summary>
    /// 显示视频奖励广告
    /// </summary>
    public override void ShowVideoReward(int pos = 0, string id = "0", int type = 0)
    {

        base.ShowVideoReward();
        if (this.ajo == null)
            return;
        // Rewarded video uses Interstitial_Id_1 as its unit id and sends flag 1 through the same
        // showInterstitial call, with the caller's id and type as fields four and five.
        string VideoReward_Id = Interstitial_Id_1;
        int flag_ = 1;
        string args = pos + "_" + VideoReward_Id + "_" + flag_ + "_" + id + "_" + type;
        this.ajo.CallStatic("showInterstitial", args);
        Debug.Log("ShowVideoReward args -----------------> " + args);
    }

    /// <summary>
    /// 移除banner
    /// </summary>
    public override void RemoveBannerAd()
    {
        base.RemoveBannerAd();
        if (this.ajo == null)
            return;
        this.ajo.CallStatic("removeBannerAd");
        Debug.Log("RemoveBannerAd -----------------> ");
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public override void ExitGame()
    {
        base.ExitGame();
        if (this.ajo == null)
            return;
        this.ajo.CallStatic("exitGame");

        Debug.Log("ExitGame -----------------> ");
    }
}
