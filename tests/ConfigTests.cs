using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class ConfigTests : GameTest, IClassFixture<ConfigServerFixture>
{
    readonly ConfigServerFixture server;
    readonly StringWriter log = new StringWriter();

    public ConfigTests(ConfigServerFixture server)
    {
        this.server = server;
        lock (server.Lines)
            server.Lines.Clear();
        // The server's own config files: package 0 has every check false, package 1 Vivo's true.
        foreach (string file in new[] { "stickman_platform_config.json", "stickman1_platform_config.json" })
            File.Copy(Path.Combine(AppContext.BaseDirectory, file), Path.Combine(server.Folder, file), true);
        Console.SetOut(this.log);
    }

    int Logged(string text)
    {
        return this.log.ToString().Split(text).Length - 1;
    }

    /// <summary>
    /// Runs frames until done, for 10 s at the most; gives the frame clock then.
    /// </summary>
    static double RunUntil(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.Elapsed.TotalSeconds < 10)
        {
            Host.Frame();
            Thread.Sleep(10);
        }
        Assert.True(done());
        return Host.Time;
    }

    [Theory]
    [InlineData(0, true, false)]
    [InlineData(1, true, true)]
    [InlineData(0, false, true)]
    public void ServedConfigSwitchesReviewMode(int packageType, bool adEnable, bool review)
    {
        Load(PlatformType.Vivo, packageType, adEnable);
        RunUntil(() => this.Logged("IsReview -") == 1);
        Assert.Equal(review, PlatformManager.IsReview);
        Assert.Equal(!review, SceneManager.instance.bloodToggle.isOn);
        Assert.Equal(review ? 0 : 1, this.Logged("ShowOpenScreen"));
        string file = packageType == 0 ? "stickman_platform_config.json" : "stickman1_platform_config.json";
        Assert.Equal(1, this.server.Count("http://cdn.game-config.example/" + file + "?id="));
        // A second load of the scene shows the first-game interstitial no more.
        Load(PlatformType.Vivo, packageType, adEnable);
        RunUntil(() => this.Logged("IsReview -") == 2);
        Assert.Equal(review ? new object[0] : new object[] { "1_VIVO_INTERSTITIAL_ID_2_0_0_0" }, Sent("showInterstitial"));
    }

    [Fact]
    public void MalformedConfigLeavesReviewAsItWas()
    {
        File.WriteAllText(Path.Combine(this.server.Folder, "stickman_platform_config.json"), "{\"vivo_check\": fal");
        Load(PlatformType.Vivo);
        RunUntil(() => this.Logged("incorrect format") == 1);
        Assert.True(PlatformManager.IsReview);
        Assert.Equal(0, this.Logged("IsReview -"));
    }

    [Fact]
    public void FailedRequestIsTriedAgainAfterTheWait()
    {
        File.Delete(Path.Combine(this.server.Folder, "stickman_platform_config.json"));
        int open = this.server.Connections();
        Load(PlatformType.Vivo);
        double first = RunUntil(() => this.server.Count(" 404") == 1);
        double second = RunUntil(() => this.server.Count(" 404") == 2);
        // The server's line may be seen a frame after the failure is.
        Assert.True(second - first >= 0.3 - Host.Step);
        Assert.True(PlatformManager.IsReview);
        // Each failed attempt's request is released: only the latest holds a connection.
        RunUntil(() => this.server.Count(" 404") == 3);
        Assert.True(this.server.Connections() <= open + 1);
    }
}
