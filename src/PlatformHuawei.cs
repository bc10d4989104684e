using UnityEngine;

/// <summary>
/// The 华为 channel follows PlatformMi: rewarded video goes through the Java showInterstitial entry
/// point with flag 1.
/// </summary>
public class PlatformHuawei : PlatformBase
{
    public PlatformHuawei()
    {
        this.enableAD = true;
        this.enableTD = true;
        this.channel = "huawei";
    }

    /// <summary>
    /// 初始化广告
    /// </summary>
    public override void InitAD()
    {
        base.InitAD();
        if (this.ajo == null)
            return;
        this.ajo.CallStatic("initAD");
        Debug.Log("initAD -----------------> ");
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
