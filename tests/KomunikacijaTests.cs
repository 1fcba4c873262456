using System;
using UnityEngine;
using Xunit;

// Jobs 11 (Komunikacija, the Android bridge and rewards) and 12 (AdColonyRenvoria).
[Collection("engine")]
public class KomunikacijaTests
{
	const string ZonaZivoti = "YOUR_ZONE_ID_ZIVOTI";

	static void Answer(string method, string arg = "")
	{
		GameObject.Find("Komunikacija").SendMessage(method, arg);
		Host.Step();
	}

	/// <summary>A later launch that opens Ekran4 (as on a return from a level) with that many lives.</summary>
	static Ekran4 OpenEkran4(int lives)
	{
		Game.Reset();
		PlayerPrefs.SetInt("PaljenjePoRedu", 1);
		PlayerPrefs.SetInt("BrojZivota", lives);
		GlavnaPrviMeni.UcitajSta = 3;
		Host.LoadScene("PrvaScena");
		Host.Step(3);
		return Host.FindAny("Ekran4").GetComponent<Ekran4>();
	}

	static void WatchForLife()
	{
		Host.Tap("Srce");
		Host.Tap("OKEkranGledajVideoDaDobijesZivot");
	}

	static float Music() { return Host.FindAny("PozadinskaMuzika").GetComponent<AudioSource>().volume; }

	// Job 11: the music plays on after a grant with no video before it.
	[Fact]
	public void GrantsWriteTheirPrefsAndShowOnTheOpenScreen()
	{
		Ekran4 e4 = OpenEkran4(2);
		Answer("KupioZivotV");
		Assert.Equal(3, PlayerPrefs.GetInt("BrojZivota"));
		Assert.Equal(1, Music());
		Assert.Equal("3", e4.ZivotiSrce.text);
		Answer("KupioB1V");
		Answer("KupioB2V");
		Answer("KupioB3V");
		Assert.Equal(new[] { 5, 5, 5 }, new[] { PlayerPrefs.GetInt("booster1"), PlayerPrefs.GetInt("booster2"), PlayerPrefs.GetInt("booster3") });
		Assert.Equal("5 5 5", e4.TextBooster1.text + " " + e4.TextBooster2.text + " " + e4.TextBooster3.text);

		// The revive, in the game scene: the death screen closes and play goes on.
		GameSceneTests.Open(1);
		GameSceneTests.Die();
		GameObject umreo = GameObject.Find("UmreoEkran");
		Answer("KupioContinueV");
		Assert.False(umreo.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Game.AssertCleanLog();
	}

	// Job 11: the refill moment that PauseMenu saves at 0 lives gives one life once it has
	// passed, shown on the open screen, and none before.
	[Fact]
	public void RefillMomentGivesOneLifeOnceItHasPassed()
	{
		foreach (int minutes in new[] { 10, -1 })
		{
			Game.Reset();
			DateTime t = DateTime.Now.AddMinutes(minutes);
			int[] parts = { t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second };
			string[] keys = { "godina", "mesec", "dan", "sat", "minut", "sekunda" };
			for (int i = 0; i < 6; i++) PlayerPrefs.SetInt(keys[i], parts[i]);
			PlayerPrefs.SetInt("PaljenjePoRedu", 1);
			PlayerPrefs.SetInt("BrojZivota", 0);
			Host.LoadScene("PrvaScena");
			Host.Wait(3);
			int lives = minutes < 0 ? 1 : 0;
			Assert.Equal(lives, PlayerPrefs.GetInt("BrojZivota"));
			Assert.Equal(lives.ToString(), Host.FindAny("Ekran1").GetComponent<Ekran1>().ZivotiSrce.text);
			Assert.Equal(minutes > 0, PlayerPrefs.HasKey("godina"));
		}
		Game.AssertCleanLog();
	}

	// Job 11: a completed Unity Ads video pays the item tagged before its show, a skipped one
	// nothing; the music is muted while it plays and restored after.
	[Fact]
	public void UnityAdsPaysTheTaggedItemOnlyWhenCompletedWithMusicMutedMeanwhile()
	{
		Ekran4 e4 = OpenEkran4(2);
		UnityAds.HostSetCampaignsAvailable(true);
		Answer("Online", "da");
		WatchForLife();
		Assert.Equal(0, Music());
		UnityAds.HostFinishAd(false);
		Host.Step();
		Assert.Equal(1, Music());
		Assert.Equal(3, PlayerPrefs.GetInt("BrojZivota"));
		Assert.Equal("3", e4.ZivotiSrce.text);
		Assert.Equal(4, PlayerPrefs.GetInt("booster1"));

		Host.Tap("Booster1");
		Host.Tap("OKEkranPredReklameDugme");
		UnityAds.HostFinishAd(false);
		Host.Step();
		Assert.Equal(5, PlayerPrefs.GetInt("booster1"));
		Assert.Equal("5", e4.TextBooster1.text);
		Assert.Equal(3, PlayerPrefs.GetInt("BrojZivota"));

		WatchForLife();
		UnityAds.HostFinishAd(true);
		Host.Step();
		Assert.Equal(3, PlayerPrefs.GetInt("BrojZivota"));
		Assert.True(Game.Active("EkranNemaVideoOglasa"));
		Assert.Equal(1, Music());
		Game.AssertCleanLog();
	}

	// Job 11: only "da" and "ne" change the online state; a cloud save restores the level and,
	// above 5, Steven.
	[Fact]
	public void OnlyDaAndNeChangeTheOnlineStateAndCloudSaveRestoresTheLevel()
	{
		Game.Load("PrvaScena");
		Answer("Online", "da");
		Answer("Online", "mozda");
		WatchForLife();
		Assert.Contains("PustiVunglu(zivot)", Host.ActivityCalls);
		Assert.False(Game.Active("EkranNijeOnline"));
		Answer("Online", "ne");
		WatchForLife();
		Assert.True(Game.Active("EkranNijeOnline"));

		Answer("CloudSaveVraca", "5");
		Assert.Equal(5, PlayerPrefs.GetInt("OtkljucanoDo"));
		Assert.False(PlayerPrefs.HasKey("StivenKupljen"));
		Answer("CloudSaveVraca", "6");
		Assert.Equal(6, PlayerPrefs.GetInt("OtkljucanoDo"));
		Assert.Equal("otkljucan", PlayerPrefs.GetString("StivenKupljen"));
		Game.AssertCleanLog();
	}

	// Job 12: an available zone shows and pays its reward through Komunikacija, a failed video
	// pays nothing and gives the music back, an unavailable zone falls back to Unity Ads.
	[Fact]
	public void AdColonyPaysItsZoneAndFallsBackToUnityAds()
	{
		Ekran4 e4 = OpenEkran4(2);
		Answer("Online", "da");
		AdColony.HostSetZoneAvailable(ZonaZivoti, true);
		WatchForLife();
		Assert.Equal(new[] { ZonaZivoti }, AdColony.HostShown);
		Assert.Equal(0, Music());
		AdColony.HostFinishVideo(true);
		Host.Step();
		Assert.Equal(3, PlayerPrefs.GetInt("BrojZivota"));
		Assert.Equal("3", e4.ZivotiSrce.text);
		Assert.Equal(1, Music());

		WatchForLife();
		AdColony.HostFinishVideo(false);
		Host.Wait(1.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("BrojZivota"));
		Assert.Equal(1, Music());
		Assert.Contains("DozvoliPauzuPlejera", Host.ActivityCalls);

		AdColony.HostSetZoneAvailable(ZonaZivoti, false);
		UnityAds.HostSetCampaignsAvailable(true);
		WatchForLife();
		Assert.Equal(2, AdColony.HostShown.Count);
		Assert.Equal(new[] { "Key1385475296345" }, UnityAds.HostShown);
		Game.AssertCleanLog();
	}
}
