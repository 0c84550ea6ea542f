/*
 * Drives AdManager through the stub engine and checks what it writes to the console. xUnit builds
 * a fresh class instance per test, so the constructor redirects output and resets the static
 * Instance and clock each time.
 */
using UnityEngine;
using Xunit;

public class AdManagerTests
{
    StringWriter output = new();

    public AdManagerTests()
    {
        Console.SetOut(output);
        // A manager left from an earlier test would otherwise count as the first copy.
        AdManager.Instance = null;
        Time.time = 0;
    }

    static AdManager Awake()
    {
        var manager = new AdManager();
        manager.SendMessage("Awake");
        return manager;
    }

    string[] Lines()
    {
        return output.ToString().Split(Environment.NewLine);
    }

    [Fact]
    public void FirstCopyStaysInstance()
    {
        var first = Awake();
        Awake();
        Assert.Same(first, AdManager.Instance);
        Assert.Single(Lines(), line => line.EndsWith(" destroyed"));
    }

    [Theory]
    [InlineData(0, " npa=1")]
    [InlineData(1, "")]
    public void EveryRequestFollowsConsent(int consent, string extra)
    {
        PlayerPrefs.SetInt("PR#1#GDPR", consent);
        var manager = Awake();
        Time.time = 2;
        manager.ShowInterstitial();
        Assert.True(SpinWait.SpinUntil(() => manager.IntersititialClosed, 5000));
        // Exact line matches mean all three requests carry npa=1 when consent is 0, and none
        // carries an extra when it is 1.
        Assert.Equal(3, Lines().Count(line => line == "ad requested" + extra));
    }

    [Fact]
    public void ShowsAtMostOnceIn40Seconds()
    {
        var manager = Awake();
        manager.ShowInterstitial();
        Assert.Contains("not Loaded yet", Lines());
        // A load made at time 0 is ready from time 1 in the stub, so by 2 one ad can show.
        Time.time = 2;
        manager.ShowInterstitial();
        Time.time = 20;
        manager.ShowInterstitial();
        Assert.Single(Lines(), "ad shown");
        Assert.True(SpinWait.SpinUntil(() => manager.IntersititialClosed, 5000));
        Assert.False(manager.InterstitialLoaded);
    }

    [Fact]
    public void UpdateRewardsWhileGivehimIsSet()
    {
        var manager = new AdManager();
        manager.SendMessage("Update");
        manager.Givehim = true;
        manager.SendMessage("Update");
        Assert.Single(Lines(), "player is rewarded");
    }
}
