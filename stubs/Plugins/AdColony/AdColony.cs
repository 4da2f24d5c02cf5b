// Stand-in for the AdColony plug-in: a video is available in every configured zone and plays to the
// end at once.
using System;
using System.Collections.Generic;

public static class AdColony
{
    public static Action OnVideoStarted;
    public static Action<bool> OnVideoFinished;

    static readonly List<string> zones = new List<string>();

    public static void Configure(string appVersion, string appId, params string[] zoneIds)
    {
        zones.Clear();
        zones.AddRange(zoneIds);
    }

    public static bool IsVideoAvailable(string zoneId)
    {
        return zones.Contains(zoneId);
    }

    public static bool ShowVideoAd(string zoneId)
    {
        if (!IsVideoAvailable(zoneId))
        {
            return false;
        }
        OnVideoStarted?.Invoke();
        OnVideoFinished?.Invoke(true);
        return true;
    }
}
