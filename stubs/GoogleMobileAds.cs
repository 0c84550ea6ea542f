// Stand-in for the Google Mobile Ads SDK: no ad is fetched or drawn.
using UnityEngine;

namespace GoogleMobileAds.Api;

public class AdRequest
{
    internal string Extras = "";

    public class Builder
    {
        AdRequest request = new();

        public Builder AddExtra(string key, string value)
        {
            request.Extras += " " + key + "=" + value;
            return this;
        }

        public AdRequest Build()
        {
            return request;
        }
    }
}

public class InterstitialAd
{
    float readyTime = float.PositiveInfinity;

    public event EventHandler<EventArgs> OnAdClosed;

    public InterstitialAd(string adUnitId)
    {
    }

    // Ready a second of game time later.
    public void LoadAd(AdRequest request)
    {
        Console.WriteLine("ad requested" + request.Extras);
        readyTime = Time.time + 1;
    }

    public bool IsLoaded()
    {
        return Time.time >= readyTime;
    }

    // Closed a second later, on another thread, as by a viewer.
    public void Show()
    {
        Console.WriteLine("ad shown");
        readyTime = float.PositiveInfinity;
        Task.Delay(1000).ContinueWith(task => OnAdClosed?.Invoke(this, EventArgs.Empty));
    }
}
