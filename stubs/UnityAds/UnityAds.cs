// Stand-in for the Unity Ads SDK (ad service): stores the game's delegates, has no campaigns by
// default, and lets the host make campaigns available and finish a playing ad.
using System;
using System.Collections.Generic;

public static class UnityAds
{
	static Action campaignsAvailable, hide, showStarted, campaignsFetchFailed, videoStarted;
	static Action<string, bool> videoCompleted;
	static bool available;
	static bool playing;
	static string rewardItemKey = "";

	/// <summary>Host: every zone passed to show, in order.</summary>
	public static List<string> HostShown = new List<string>();

	public static void setCampaignsAvailableDelegate(Action action)
	{
		campaignsAvailable = action;
		if (available && action != null)
			action();
	}

	public static void setHideDelegate(Action action) { hide = action; }
	public static void setShowDelegate(Action action) { showStarted = action; }
	public static void setCampaignsFetchFailedDelegate(Action action) { campaignsFetchFailed = action; }
	public static void setVideoStartedDelegate(Action action) { videoStarted = action; }
	public static void setVideoCompletedDelegate(Action<string, bool> action) { videoCompleted = action; }

	public static bool canShow() { return available; }
	public static bool canShowAds() { return available; }

	public static void setRewardItemKey(string key) { rewardItemKey = key; }

	public static bool show(string zoneId)
	{
		HostShown.Add(zoneId);
		if (!available)
			return false;
		playing = true;
		if (showStarted != null) showStarted();
		if (videoStarted != null) videoStarted();
		return true;
	}

	/// <summary>Host: campaigns finished fetching (true) or are gone (false).</summary>
	public static void HostSetCampaignsAvailable(bool isAvailable)
	{
		available = isAvailable;
		if (available && campaignsAvailable != null)
			campaignsAvailable();
	}

	/// <summary>Host: ends the playing ad; returns false when none was playing.</summary>
	public static bool HostFinishAd(bool skipped)
	{
		if (!playing)
			return false;
		playing = false;
		if (videoCompleted != null) videoCompleted(rewardItemKey, skipped);
		if (hide != null) hide();
		return true;
	}

	internal static void HostReset()
	{
		campaignsAvailable = hide = showStarted = campaignsFetchFailed = videoStarted = null;
		videoCompleted = null;
		available = false;
		playing = false;
		rewardItemKey = "";
		HostShown.Clear();
	}
}
