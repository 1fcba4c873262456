using UnityEngine;
using Xunit;

// Job 22: the death screen, the score screen and the like, tweet, passed and failed screens.
[Collection("engine")]
public class EndOfLevelTests
{
	const string ZonaContinue = "YOUR_ZONE_ID_CONTINUE";

	static void Die()
	{
		Host.FindAny("UmreoEkran").SetActive(true);
		Host.Step();
	}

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
			Die();
			Host.Tap("UmroEndGameDugme");
		}
		else Host.FindAny("HighscoreEkran").SetActive(true);
		Host.Wait(2);
		Host.Tap("ContinueDugme");
		Host.Step();
	}

	// 22
	[Fact]
	public void DeathRevivesByVideoThenEndsIntoScoreAndFailedScreen()
	{
		GameSceneTests.Open(3);
		PlayerPrefs.SetInt("highscore", 345);
		PlayerPrefs.SetInt("OtkljucanoDo", 4);
		Answer("Online", "da");
		AdColony.HostSetZoneAvailable(ZonaContinue, true);
		Die();
		Assert.Equal(0, Time.timeScale);
		Host.Tap("UmroContinueDugme");
		Assert.Equal(0, MusicVolume());
		Assert.True(AdColony.HostFinishVideo(true));
		Host.Step();
		Assert.False(Game.Active("UmreoEkran"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, MusicVolume());
		Assert.False(UmreoSkripta.PotvrdjenaSmrt);

		Die();
		Host.Tap("UmroEndGameDugme");
		Assert.True(UmreoSkripta.PotvrdjenaSmrt);
		Assert.False(Game.Active("Brus"));
		Host.Wait(2);
		Assert.Equal("345", GameObject.Find("Score").GetComponent<TextMesh>().text);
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
	// death past level 5 the show count leads to the like (1) or tweet (3) prompt, each going on
	// to the failed screen; a passed level unlocks the next, with the Stiven notice first when
	// that first passes 5, and leaves a higher unlock as it is.
	[Fact]
	public void DeathDialogsPromptsAndUnlocks()
	{
		GameSceneTests.Open(6);
		Die();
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

		EndLevel(6, true, ("brojPrikazivanja", 3));
		Assert.True(Game.Active("TweetEkran"));
		Host.Tap("TweetDugme");
		Assert.Contains("Tweet", Host.ActivityCalls);
		Assert.True(PlayerPrefs.HasKey("tvitovano"));
		Assert.True(Game.Active("UmreoSigurnoEkran"));
		Game.AssertCleanLog();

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
}
