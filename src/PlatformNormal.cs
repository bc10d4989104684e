/*
 * Fallback backend for the Normal channel and unknown channel ids: each ad call only runs the base
 * behaviour, and exit asks the Java helper to quit when a Java object is present.
 */
using UnityEngine;

public class PlatformNormal : PlatformBase
{
    public PlatformNormal()
    {

    }

    public override void InitAD()
    {
        base.InitAD();
    }

    public override void ShowBanner()
    {
        base.ShowBanner();
    }

    public override void ShowInterstitial(int pos = 0)
    {
        base.ShowInterstitial(pos);
    }
    public override void ShowVideoReward(int pos = 0, string id = "0", int type = 0)
    {
        base.ShowVideoReward();
    }

    public override void ShowOpenScreen()
    {

        base.ShowOpenScreen();
    }

    public override void ExitGame()
    {
        base.ExitGame();
        if (this.ajo == null)
            return;
        this.ajo.CallStatic("exitGame");

        Debug.Log("ExitGame -----------------> ");
    }
}
