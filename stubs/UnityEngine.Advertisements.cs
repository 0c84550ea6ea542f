// Stand-in: AdManager only names Unity Ads.
namespace UnityEngine.Advertisements;
