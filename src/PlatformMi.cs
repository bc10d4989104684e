/*
 * Xiaomi channel backend: sets its channel name and ad flags, starts the native ad SDK and sends
 * rewarded-video and exit requests to the Java helper.
 */
using UnityEngine;

public class PlatformMi : PlatformBase
{
    public PlatformMi()
    {
        this.enableAD = true;
        this.enableTD = true;
        this.channel = "xiaomi";
    }
    /// <summary>
    /// 初始化广告
    /// </summary>
    public override void InitAD()
    {
        Debug.Log("initAD================1");
        base.InitAD();
        this.ajo.CallStatic("initAD");
        Debug.Log("initAD================2");
    }

    /// <summary>
    /// 显示视频奖励广告
    /// </summary>
    public override void ShowVideoReward(int pos = 0, string id = "0", int type = 0)
    {

        base.ShowVideoReward();
        if (this.ajo == null)
            return;
        string VideoReward_Id = "0";
        int flag_ = 1;
        // Rewarded video goes through the helper's showInterstitial with flag 1 and ad id "0"; pos
        // 3, id "7", type 0 becomes "3_0_1_7_0".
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
