using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share PlatformManager's statics and the host's scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        // Awake sets Instance, AdEnable and PackageType anew; these two are set once a process.
        PlatformManager.FirstGame = true;
        PlatformManager.IsReview = true;
    }

    /// <summary>
    /// Loads the scene as the game does, the helper answering with the channel, package type and
    /// ad switch.
    /// </summary>
    protected static PlatformManager Load(PlatformType channel, int packageType = 0, bool adEnable = true)
    {
        AndroidJavaObject.Answers["getChannelId"] = (int)channel;
        AndroidJavaObject.Answers["getPackageType"] = packageType;
        AndroidJavaObject.Answers["getAdEnable"] = adEnable;
        GameObject scene = new GameObject("Scene");
        scene.AddComponent<SceneManager>();
        scene.AddComponent<ItemManager>();
        scene.AddComponent<MenuUIController>();
        scene.AddComponent<MonetizationManager>();
        return scene.AddComponent<PlatformManager>();
    }

    /// <summary>
    /// The first argument of each call that the helper was sent under this method name.
    /// </summary>
    protected static List<object> Sent(string method)
    {
        return AndroidJavaObject.Calls.Where(call => call.Method == method).Select(call => call.Args.FirstOrDefault()).ToList();
    }
}
