// Stand-in for Unity Ads, which AdManager only names.
namespace UnityEngine.Advertisements;
