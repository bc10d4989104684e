/*
 * OPPO channel backend that maps game positions to OPPO ad unit ids and sends requests to the Java
 * helper. The constructor picks the id set from PlatformManager.PackageType, so it must run after
 * Awake has read that value. Interstitials and rewarded videos both go through the helper's
 * showInterstitial, with the third args field 0 for interstitials and 1 for rewarded videos.
 */
using UnityEngine;

public class PlatformOppo : PlatformBase
{
    /// <summary>
    /// Filled in the constructor; a package type other than 0 or 1 leaves every id empty.
    /// </summary>
    string Interstitial_Id_1 = string.Empty;
    string Interstitial_Id_2 = string.Empty;
    string Interstitial_Id_3 = string.Empty;
    string Interstitial_Id_4 = string.Empty;
    string Interstitial_Id_5 = string.Empty;

    string VideoReward_Id_1 = string.Empty;
    string VideoReward_Id_2 = string.Empty;
    string VideoReward_Id_3 = string.Empty;
    string VideoReward_Id_4 = string.Empty;

    public PlatformOppo()
    {
        this.enableAD = true;
        this.enableTD = true;
        // hasExit lets PlatformManager route the Escape key to ExitGame.
        this.hasExit = true;
        this.channel = "oppo";

        if (PlatformManager.PackageType == 0)
        {
            //插页
            Interstitial_Id_1 = "OPPO_PKG0_INTERSTITIAL_SPLASH_ID";//开屏 
            Interstitial_Id_2 = "OPPO_PKG0_INTERSTITIAL_BATTLE_ID";//战斗页
            Interstitial_Id_3 = "OPPO_PKG0_INTERSTITIAL_BATTLE_PAGE_ID";//战斗页插页
            Interstitial_Id_4 = "OPPO_PKG0_INTERSTITIAL_RETRY_ID";//退出重试
            Interstitial_Id_5 = "OPPO_PKG0_INTERSTITIAL_BATTLE_ID";//复活
            //视频
            VideoReward_Id_1 = "OPPO_PKG0_VIDEO_CHEST_ID";//开宝箱
            VideoReward_Id_2 = "OPPO_PKG0_VIDEO_WEAPON_ID";//解锁武器
            VideoReward_Id_3 = "OPPO_PKG0_VIDEO_REVIVE_ID";//复活
            VideoReward_Id_4 = "OPPO_PKG0_VIDEO_SHOP_ID";//商店福利
        }
        else if (PlatformManager.PackageType == 1)
        {
            //插页
            Interstitial_Id_1 = "OPPO_PKG1_INTERSTITIAL_SPLASH_ID";//开屏 
            Interstitial_Id_2 = "OPPO_PKG1_INTERSTITIAL_BATTLE_ID";//战斗页
            Interstitial_Id_3 = "OPPO_PKG1_INTERSTITIAL_BATTLE_PAGE_ID";//战斗页插页
            Interstitial_Id_4 = "OPPO_PKG1_INTERSTITIAL_RETRY_ID";//退出重试
            Interstitial_Id_5 = "OPPO_PKG1_INTERSTITIAL_BATTLE_ID";//复活
            //视频
            VideoReward_Id_1 = "OPPO_PKG1_VIDEO_CHEST_ID";//开宝箱
            VideoReward_Id_2 = "OPPO_PKG1_VIDEO_WEAPON_ID";//解锁武器
            VideoReward_Id_3 = "OPPO_PKG1_VIDEO_REVIVE_ID";//复活
            VideoReward_Id_4 = "OPPO_PKG1_VIDEO_SHOP_ID";//商店福利
        }
    }

    /// <summary>
    /// 初始化广告
    /// </summary>
    public override void InitAD()
    {
        base.InitAD();
        // Each native call in this class is skipped when the Java object is missing.
        if (this.ajo == null)
            return;
        this.ajo.CallStatic("initAD");
        Debug.Log("initAD -----------------> ");
    }

    /// <summary>
    /// 移除插页广告
    /// </summary>
    public override void RemoveInterstitialAd()
    {
        base.RemoveInterstitialAd();
        if (this.ajo == null)
            return;
        this.ajo.CallStatic("removeInterstitialAd");
        Debug.Log("removeInterstitialAd -----------------> ");
    }

    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public override void ShowInterstitial(int pos = 0)
    {
        base.ShowInterstitial(pos);
        if (this.ajo == null)
            return;
        // Position map: 1 and unlisted positions use Id_2, 2 uses Id_1, 3 uses Id_3, 4 uses Id_5,
        // 5 uses Id_4.
        string id = Interstitial_Id_2;
        if (pos == 1)
        {
            id = Interstitial_Id_2;
        }
        else if (pos == 5)
        {
            id = Interstitial_Id_4;
        }
        else if (pos == 3)
        {
            id = Interstitial_Id_3;
        }
        else if (pos == 4)
        {
            id = Interstitial_Id_5;
        }
        else if (pos == 2) {
            id = Interstitial_Id_1;
        }
        int flag_ = 0;
        // Args layout is pos_id_flag_rewardId_type; for pos 5 this gives "5_" + Interstitial_Id_4
        // + "_0_0_0".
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
        // Position map: 1 uses Id_2, 3 uses Id_3, 4 uses Id_4, and 2 or any other value uses Id_1.
        string VideoReward_Id = VideoReward_Id_1;
        if (pos == 1)
        {
            VideoReward_Id = VideoReward_Id_2;
        }
        else if (pos == 4)
        {
            VideoReward_Id = VideoReward_Id_4;
        }
        else if (pos == 2)
        {
            VideoReward_Id = VideoReward_Id_1;
        }
        else if (pos == 3)
        {
            VideoReward_Id = VideoReward_Id_3;
        }
        int flag_ = 1;
        // Example: pos 3, id "9", type 2 sends "3_" + VideoReward_Id_3 + "_1_9_2"; id and type
        // come from the caller unchanged.
        string args = pos + "_" + VideoReward_Id + "_" + flag_ + "_" + id + "_" + type;
        this.ajo.CallStatic("showInterstitial", args);
        Debug.Log("ShowVideoReward args -----------------> " + args);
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
    }
}
