// Stand-in for the AdColony SDK (ad service): no zone has a video until the host makes it
// available; the host then finishes the playing video with a result.
using System;
using System.Collections.Generic;

public static class AdColony
{
	public delegate void VideoFinishedDelegate();
	public delegate void V4VCResultDelegate(bool success, string name, int amount);

	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;

	static readonly HashSet<string> configured = new HashSet<string>();
	static readonly HashSet<string> available = new HashSet<string>();
	static string playingZone;

	/// <summary>Host: every zone passed to OfferV4VC/ShowV4VC, in order.</summary>
	public static List<string> HostShown = new List<string>();

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		if (zoneIds == null)
			return;
		foreach (string zone in zoneIds)
			if (zone != null)
				configured.Add(zone);
	}

	public static bool IsV4VCAvailable(string zoneId)
	{
		return zoneId != null && configured.Contains(zoneId) && available.Contains(zoneId);
	}

	public static void OfferV4VC(bool postPopup, string zoneId) { Play(zoneId); }
	public static void ShowV4VC(bool postPopup, string zoneId) { Play(zoneId); }

	static void Play(string zoneId)
	{
		HostShown.Add(zoneId);
		if (IsV4VCAvailable(zoneId))
			playingZone = zoneId;
	}

	/// <summary>Host: makes a zone have (or not have) a video.</summary>
	public static void HostSetZoneAvailable(string zoneId, bool isAvailable)
	{
		if (isAvailable) available.Add(zoneId);
		else available.Remove(zoneId);
	}

	/// <summary>Host: ends the playing video; returns false when none was playing.</summary>
	public static bool HostFinishVideo(bool success, int amount = 1)
	{
		if (playingZone == null)
			return false;
		string zone = playingZone;
		playingZone = null;
		if (OnVideoFinished != null) OnVideoFinished();
		if (OnV4VCResult != null) OnV4VCResult(success, zone, success ? amount : 0);
		return true;
	}

	internal static void HostReset()
	{
		OnVideoFinished = null;
		OnV4VCResult = null;
		configured.Clear();
		available.Clear();
		playingZone = null;
		HostShown.Clear();
	}
}
