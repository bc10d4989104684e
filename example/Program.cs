// Does the host's part, as the engine and the Android side do in the game: loads the scene, runs
// its frames while the remote config loads, makes each of PlatformManager's calls once, hands the
// rewarded video's args back as the Java side does, and prints what came of it.
// Usage: Example CHANNEL_ID [PACKAGE_TYPE [AD_ENABLE]], e.g. 2 0 for Vivo and package 0.
using System;
using System.Threading;
using UnityEngine;

AndroidJavaObject.Answers["getChannelId"] = int.Parse(args[0]);
AndroidJavaObject.Answers["getPackageType"] = args.Length > 1 ? int.Parse(args[1]) : 0;
AndroidJavaObject.Answers["getAdEnable"] = args.Length > 2 ? bool.Parse(args[2]) : true;

GameObject scene = new GameObject("Scene");
scene.AddComponent<SceneManager>();
scene.AddComponent<ItemManager>();
scene.AddComponent<MenuUIController>();
scene.AddComponent<MonetizationManager>();
PlatformManager manager = scene.AddComponent<PlatformManager>();
// Two seconds of frames while the config loads.
for (int frame = 0; frame < 100; frame++)
{
    Host.Frame();
    Thread.Sleep(20);
}

manager.ShowBanner();
manager.RemoveBannerAd();
manager.ShowInterstitial();
manager.RemoveInterstitialAd();
// Each reward pos: 1 coins, 2 an item, 3 a revive, 4 a gift.
for (int pos = 1; pos <= 4; pos++)
{
    int sent = AndroidJavaObject.Calls.Count;
    manager.ShowVideoReward(pos, "sword");
    if (AndroidJavaObject.Calls.Count > sent)
        manager.VideoRewardCallback((string)AndroidJavaObject.Calls[^1].Args[0]);
}
manager.ShowToast("hello");
Host.PressKey(KeyCode.Escape);
Host.Frame();

Console.WriteLine();
Console.WriteLine("GetChannel: " + manager.GetChannel());
Console.WriteLine("IsEnableAD: " + manager.IsEnableAD());
Console.WriteLine("IsReview: " + PlatformManager.IsReview);
Console.WriteLine("blood toggle on: " + SceneManager.instance.bloodToggle.isOn);
Console.WriteLine("coins: " + MonetizationManager.instance.coins);
Console.WriteLine("unlocked items: " + string.Join(", ", ItemManager.instance.unlockedItems));
Console.WriteLine("revives: " + MenuUIController.instance.revives);
Console.WriteLine("gifts: " + MonetizationManager.instance.gifts);
Console.WriteLine("helper calls:");
foreach (var call in AndroidJavaObject.Calls)
    Console.WriteLine("  " + call.Method + "(" + string.Join(", ", call.Args) + ")");
