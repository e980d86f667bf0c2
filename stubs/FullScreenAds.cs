// Stand-in for the ad network behind AdsUtilityManager.showFullAds: it serves no ad and only logs
// the request.
using UnityEngine;

public static class FullScreenAds
{
    public static void Show()
    {
        Debug.Log("Full-screen ad requested: none served (stand-in)");
    }
}
