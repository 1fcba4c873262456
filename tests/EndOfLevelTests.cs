using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Job 22: the death screen, the score screen and the like, tweet, passed and failed screens.
[Collection("engine")]
public class EndOfLevelTests
{
	const string ZonaContinue = "YOUR_ZONE_ID_CONTINUE";

	/// <summary>The energy left after each monster that reached the player, as the game logged it.</summary>
	static List<int> Hits()
	{
		return Host.Log.FindAll(l => l.Contains("energija: ")).ConvertAll(l => int.Parse(l.Substring(l.LastIndexOf(' ') + 1)));
	}

	/// <summary>Steps until the next monster reaches the player; the energy he has left.</summary>
	static int NextHit()
	{
		int bilo = Hits().Count;
		for (int i = 0; i < 60 * 20 && Hits().Count == bilo; i++) Host.Step();
		return Hits()[bilo];
	}

	static float Distance() { return GameObject.Find("Monsteri").transform.GetChild(0).position.x - GameObject.Find("Brus").transform.position.x; }

	static void Answer(string method, string arg)
	{
		GameObject.Find("Komunikacija").SendMessage(method, arg);
		Host.Step();
	}

	static float MusicVolume() { return Host.FindAny("Muzika1").GetComponent<AudioSource>().volume; }

	/// <summary>Level nivo ends: given up on the death screen, else passed (the score screen opens).</summary>
	static void EndLevel(int nivo, bool umro, params (string, int)[] prefs)
	{
		GameSceneTests.Open(nivo);
		foreach ((string kljuc, int vrednost) in prefs) PlayerPrefs.SetInt(kljuc, vrednost);
		if (umro)
		{
			GameSceneTests.Die();
			Host.Tap("UmroEndGameDugme");
		}
		else GameSceneTests.Pass();
		Host.Wait(2);
		Host.Tap("ContinueDugme");
		Host.Step();
	}

	// 22
	[Fact]
	public void DeathRevivesByVideoThenEndsIntoScoreAndFailedScreen()
	{
		GameSceneTests.Open(3);
		PlayerPrefs.SetInt("OtkljucanoDo", 4);
		GameObject.Find("InstanciranjeMonstera").GetComponent<InstanciranjeMonstera>().BrojMonstera = 9;
		Answer("Online", "da");
		AdColony.HostSetZoneAvailable(ZonaContinue, true);
		Host.Tap("DugmePucaj");
		GameSceneTests.Die();
		Assert.Equal(new[] { 75, 50, 25, 0 }, Hits());
		Assert.False(Prati.ziiivje);
		Assert.Equal(0, Time.timeScale);
		Host.Tap("UmroContinueDugme");
		Assert.Equal(0, MusicVolume());
		Assert.True(AdColony.HostFinishVideo(true));
		Host.Step();
		Assert.False(Game.Active("UmreoEkran"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, MusicVolume());
		Assert.False(UmreoSkripta.PotvrdjenaSmrt);
		Assert.True(Prati.ziiivje);

		GameSceneTests.Die();
		Assert.Equal(new[] { 75, 50, 25, 0 }, Hits().GetRange(4, 4));
		Host.Tap("UmroEndGameDugme");
		Assert.True(UmreoSkripta.PotvrdjenaSmrt);
		Assert.False(Game.Active("Brus"));
		Host.Wait(2);
		Assert.Equal("100", GameObject.Find("Score").GetComponent<TextMesh>().text);
		Host.Tap("ContinueDugme");
		Assert.True(Game.Active("UmreoSigurnoEkran"));
		Assert.Equal(1, PlayerPrefs.GetInt("brojPrikazivanja"));
		Host.Tap("UmreoSigurnoLevelsDugme");
		Host.Step();
		Assert.True(Game.Active("Ekran2"));
		Assert.Equal(new[] { 3, 4 }, new[] { PlayerPrefs.GetInt("nivo"), PlayerPrefs.GetInt("OtkljucanoDo") });
		Game.AssertCleanLog();
	}

	// 22: offline or without a video the death screen says so and an ad still revives; after a
	// death past level 5 the show count leads to the like (1), rate (2) or tweet (3) prompt, each going on
	// to the failed screen; a passed level unlocks the next, with the Stiven notice first when
	// that first passes 5, and leaves a higher unlock as it is.
	[Fact]
	public void DeathDialogsPromptsAndUnlocks()
	{
		GameSceneTests.Open(6);
		GameSceneTests.Die();
		Host.Tap("UmroContinueDugme");
		Assert.True(Game.Active("NijeOnlineEkran"));
		Host.Tap("UmroOkNijeOnlineDugme");
		Answer("Online", "da");
		Host.Tap("UmroContinueDugme");
		Assert.True(Game.Active("NemaOglasaEkran"));
		Assert.Equal(1, MusicVolume());
		Host.Tap("UmroOkNemaOglasaDugme");
		UnityAds.HostSetCampaignsAvailable(true);
		Host.Tap("UmroContinueDugme");
		Assert.True(UnityAds.HostFinishAd(false));
		Host.Step();
		Assert.False(Game.Active("UmreoEkran"));
		Assert.Equal(1, Time.timeScale);
		Game.AssertCleanLog();

		EndLevel(6, true);
		Assert.True(Game.Active("FacebookLike"));
		Host.Tap("NoTnxDugme");
		Assert.True(Game.Active("UmreoSigurnoEkran"));
		Assert.Equal(2, PlayerPrefs.GetInt("brojPrikazivanja"));
		Game.AssertCleanLog();

		foreach ((int broj, string ime, string kljuc) in new[] { (2, "Rate", "rejtovano"), (3, "Tweet", "tvitovano") })
		{
			EndLevel(6, true, ("brojPrikazivanja", broj));
			Assert.True(Game.Active(ime + "Ekran"));
			Host.Tap(ime + "Dugme");
			Assert.Contains(ime, Host.ActivityCalls);
			Assert.True(PlayerPrefs.HasKey(kljuc));
			Assert.True(Game.Active("UmreoSigurnoEkran"));
			Game.AssertCleanLog();
		}

		EndLevel(6, false, ("OtkljucanoDo", 5));
		Assert.True(Game.Active("OtkljucanStiven"));
		Assert.Equal(6, PlayerPrefs.GetInt("OtkljucanoDo"));
		Host.Tap("ProsaoContinueDugme");
		Assert.Equal("Glavna2", Application.loadedLevelName);
		Host.Tap("xDugmeStiven");
		Assert.False(Game.Active("OtkljucanStiven"));
		Host.Tap("ProsaoContinueDugme");
		Host.Step();
		Assert.True(Game.Active("Ekran4"));
		Assert.Equal(7, PlayerPrefs.GetInt("nivo"));
		Game.AssertCleanLog();

		EndLevel(2, false, ("OtkljucanoDo", 8));
		Assert.True(Game.Active("ProsaoNivoEkran"));
		Assert.False(Game.Active("OtkljucanStiven"));
		Host.Tap("ProsaoRestartDugme");
		Host.Step();
		Assert.True(Game.Active("Ekran4"));
		Assert.Equal(new[] { 2, 8 }, new[] { PlayerPrefs.GetInt("nivo"), PlayerPrefs.GetInt("OtkljucanoDo") });
		Game.AssertCleanLog();
	}

	// 22: heal gives back full energy, the shield keeps it for 5 s, the swords kill the monsters
	// within 5 units only.
	[Fact]
	public void BoostersHealShieldAndKill()
	{
		GameSceneTests.Open(1);
		Assert.Equal(75, NextHit());
		Host.Tap("DugmeBoosterHeal");
		Assert.Equal(75, NextHit());
		Host.Tap("DugmeBoosterStit");
		Assert.Equal(75, NextHit());
		Assert.Equal(50, NextHit());
		while (Distance() > 5.5f) Host.Step();
		Host.Tap("DugmeBoosterMacevi");
		Assert.Equal(1, GameObject.Find("Monsteri").transform.childCount);
		while (Distance() > 5) Host.Step();
		Host.Tap("DugmeBoosterMacevi");
		Assert.Contains("Ubijen monster, rezultat: 100", Host.Log);
		Assert.True(Game.Active("HighscoreEkran"));
		Game.AssertCleanLog();
	}

	// 22: the level's end writes its score as "highscore" and publishes it; a pass marks the level
	// with it unless a higher mark is stored and reports the level finished; a death given up does neither.
	[Fact]
	public void LevelEndWritesScoreAndMark()
	{
		foreach (int stored in new[] { 0, 900 })
		{
			GameSceneTests.Open(2);
			if (stored > 0) PlayerPrefs.SetInt("highscoreNivo2", stored);
			GameSceneTests.Pass();
			Assert.Equal(new[] { 500, System.Math.Max(500, stored) }, new[] { PlayerPrefs.GetInt("highscore"), PlayerPrefs.GetInt("highscoreNivo2") });
			Assert.Contains("PublishScore(500)", Host.ActivityCalls);
			Assert.Equal(new[] { "FlurryEventPoceoNivo(2)", "FlurryEventZavrsioNivo(2)" }, Host.ActivityCalls.FindAll(c => c.StartsWith("Flurry")));
		}
		GameSceneTests.Open(2);
		Host.Tap("DugmePucaj");
		GameSceneTests.Die();
		Host.Tap("UmroEndGameDugme");
		Assert.Equal(100, PlayerPrefs.GetInt("highscore"));
		Assert.False(PlayerPrefs.HasKey("highscoreNivo2"));
		Assert.Contains("PublishScore(100)", Host.ActivityCalls);
		Assert.DoesNotContain("FlurryEventZavrsioNivo(2)", Host.ActivityCalls);
		Game.AssertCleanLog();
	}
}
