// Stand-in for the AdColony ad service, which is not rebuilt: no advert is fetched or shown. A zone
// that Configure was given always has a video, and showing it finishes it at once as watched.
using System;
using System.Collections.Generic;

public static class AdColony
{
    public delegate void VideoFinishedDelegate(bool ad_was_shown);

    public static VideoFinishedDelegate OnVideoFinished;

    static readonly HashSet<string> zones = new HashSet<string>();

    public static void Configure(string app_version, string app_id, params string[] zone_ids) => zones.UnionWith(zone_ids);

    public static bool IsVideoAvailable(string zone_id) => zones.Contains(zone_id);

    public static void ShowVideoAd(string zone_id)
    {
        Console.WriteLine("AdColony video " + zone_id);
        OnVideoFinished?.Invoke(true);
    }
}
