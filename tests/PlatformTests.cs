/*
 * Loads the scene for each channel and checks PlatformManager against the helper calls recorded in
 * AndroidJavaObject.Calls: which channel an id picks, when login and exit are sent, which
 * arguments the banner and interstitial calls carry, and how handed-back reward args change the
 * game's state.
 */
using UnityEngine;
using Xunit;

public class PlatformTests : GameTest
{
    [Theory]
    [InlineData(PlatformType.Normal, "", false)]
    [InlineData(PlatformType.Oppo, "oppo", true)]
    [InlineData(PlatformType.Vivo, "vivo", true)]
    [InlineData(PlatformType.G3839, "3839", true)]
    [InlineData(PlatformType.Mi, "xiaomi", true)]
    [InlineData(PlatformType.Huawei, "huawei", true)]
    [InlineData((PlatformType)99, "", false)]
    public void ChannelIdPicksTheChannelWhichInitsItsAds(PlatformType id, string channel, bool initAD)
    {
        // An unknown id, 99 here, is expected to act like Normal: an empty channel name and no
        // initAD call.
        PlatformManager manager = Load(id);
        Assert.Equal(channel, manager.GetChannel());
        Assert.Equal(initAD ? 1 : 0, Sent("initAD").Count);
    }

    [Fact]
    public void StartLogsIn()
    {
        Load(PlatformType.Vivo);
        // Loading runs only Awake, so login is expected only once the first frame has run Start.
        Assert.Empty(Sent("login"));
        Host.Frame();
        Assert.Single(Sent("login"));
    }

    [Theory]
    [InlineData(PlatformType.Oppo, true)]
    [InlineData(PlatformType.Vivo, true)]
    [InlineData(PlatformType.Mi, false)]
    [InlineData(PlatformType.Normal, false)]
    public void EscapeExitsWhereTheChannelHasAnExitDialog(PlatformType id, bool exits)
    {
        Load(id);
        // The escape key is down only in the frame after PressKey, so a later frame is needed to
        // see it.
        Host.Frame();
        Assert.Empty(Sent("exitGame"));
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.Equal(exits ? 1 : 0, Sent("exitGame").Count);
    }

    [Fact]
    public void VivoShowsAndRemovesTheBanner()
    {
        PlatformManager manager = Load(PlatformType.Vivo);
        manager.ShowBanner();
        manager.RemoveBannerAd();
        Assert.Equal(new object[] { "VIVO_BANNER_ID" }, Sent("showBanner"));
        Assert.Single(Sent("removeBannerAd"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void OppoInterstitialUnitFollowsPosAndPackageType(int packageType)
    {
        PlatformManager manager = Load(PlatformType.Oppo, packageType);
        manager.ShowInterstitial(5);
        manager.RemoveInterstitialAd();
        // With pos 5 and package type 1, the expected argument is
        // 5_OPPO_PKG1_INTERSTITIAL_RETRY_ID_0_0_0: pos first, then the unit that the package type
        // selects.
        Assert.Equal(new object[] { "5_OPPO_PKG" + packageType + "_INTERSTITIAL_RETRY_ID_0_0_0" }, Sent("showInterstitial"));
        Assert.Single(Sent("removeInterstitialAd"));
    }

    [Fact]
    public void VideoRewardArgsHandedBackGiveTheReward()
    {
        PlatformManager manager = Load(PlatformType.Mi);
        // Flags 1 to 4 each give their reward once; 5 gives nothing.
        for (int pos = 1; pos <= 5; pos++)
        {
            manager.ShowVideoReward(pos, "sword");
            // The first argument of the last recorded call is the underscore-joined args string,
            // handed back as the Java side would.
            manager.VideoRewardCallback((string)AndroidJavaObject.Calls[^1].Args[0]);
        }
        Assert.Equal(100, MonetizationManager.instance.coins);
        Assert.Equal(new object[] { "恭喜获得100魂币" }, Sent("showToast"));
        Assert.Equal(new[] { "sword" }, ItemManager.instance.unlockedItems);
        Assert.Equal(1, MenuUIController.instance.revives);
        Assert.Equal(1, MonetizationManager.instance.gifts);
        // Four fields, where ShowVideoReward sends five, so the callback is expected to throw
        // IndexOutOfRangeException.
        Assert.Throws<System.IndexOutOfRangeException>(() => manager.VideoRewardCallback("1_0_1_sword"));
    }
}
