// Stand-in for the AdColony ad SDK, which is not rebuilt here: only the calls that AdColonyConFig
// makes. It has a rewarded video ready for each zone it was configured with and none for an empty
// zone id; showing one reports it watched to its end, with the zone and one reward.
using System;
using System.Collections.Generic;

public static class AdColony
{
    static readonly HashSet<string> zones = new HashSet<string>();

    /// <summary>Called with success, the zone and the reward when a rewarded video ends.</summary>
    public static Action<bool, string, int> OnV4VCResult;

    public static void Configure(string version, string appId, string zoneId, bool gifs)
    {
        if (!string.IsNullOrEmpty(zoneId)) zones.Add(zoneId);
    }

    public static bool IsVideoReady(string zoneId) => zoneId != null && zones.Contains(zoneId);

    public static void ShowVideo(string zoneId)
    {
        if (IsVideoReady(zoneId)) OnV4VCResult?.Invoke(true, zoneId, 1);
    }
}
