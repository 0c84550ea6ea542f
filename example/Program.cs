// The start: plays the engine's part.
using UnityEngine;

if (args.Length > 0)
{
    PlayerPrefs.SetInt("PR#1#GDPR", int.Parse(args[0]));
}
new AdManager().SendMessage("Awake");
// A second copy, which the tests expect to be destroyed while the first stays Instance.
new AdManager().SendMessage("Awake");
foreach (float time in new float[] { 0, 2, 20, 45 })
{
    // The stub engine never advances time itself.
    Time.time = time;
    AdManager.Instance.ShowInterstitial();
    Thread.Sleep(1500);
}
AdManager.Instance.Givehim = true;
AdManager.Instance.SendMessage("Update");
