/*
 * Keeps one persistent object that loads and shows an AdMob interstitial at most once per 40
 * seconds. Awake builds a single request and starts the load. Showing and closing both reload with
 * that request, and public flags report readiness and closure.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {

    public static AdManager Instance { get; set; }
    public bool InterstitialLoaded;
    public bool IntersititialClosed;
    public bool Givehim;

    private const string InterstitialAdId = "ca-app-pub-0000000000000000/0000000000";
    private const string RewardVideoAdId = "";

    InterstitialAd interstitialAd;
    AdRequest request;
    AdRequest request2;
    /// <summary>
    /// Starts at -40 so the first show passes the cooldown check at any time after startup.
    /// </summary>
    float LastShowIntTime = -40;
    
    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);

        interstitialAd = new InterstitialAd(InterstitialAdId);
        // A missing key reads as 0, so requests carry the non-personalized flag unless this value
        // is 1.
        if (PlayerPrefs.GetInt("PR#1#GDPR") == 1)
        {
            request = new AdRequest.Builder().Build();
        }
        else
        {
            request = new AdRequest.Builder().AddExtra("npa", "1").Build();
        }

        interstitialAd.LoadAd(request);
    }

    // Update is called once per frame
    void Update()
    {
        if (Givehim == true)
        {
            print("player is rewarded");
        }
    }

    public void ShowInterstitial()
    {
        if (interstitialAd.IsLoaded())
        {
            InterstitialLoaded = true;
            // Example: after a show at 10 seconds, the next show needs Time.time above 50.
            if (Time.time > LastShowIntTime + 40)
            {
                interstitialAd.Show();
                LastShowIntTime = Time.time;
            }
            
            print("Interstitial Loaded and Showed");
            interstitialAd.LoadAd(request);
        }
        else
        {
            print("not Loaded yet");
        }
            

        // Removing before adding keeps the handler attached once, however often this runs.
        interstitialAd.OnAdClosed -= Interstitial_onAdClosed;
        interstitialAd.OnAdClosed += Interstitial_onAdClosed;
    }

    private void Interstitial_onAdClosed(object sender, EventArgs e)
    {
        interstitialAd.LoadAd(request);
        
        print("interstitial is closed");
        InterstitialLoaded = false;
        IntersititialClosed = true;
    }
}
