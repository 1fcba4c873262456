/*
 * Walks the menu scene PrvaScena from launch through the level strip, character choice and
 * pre-level screen. Each test checks active screens, PlayerPrefs, activity calls and how often
 * each menu sound played. Launch seeds prefs before loading, and the small helpers read positions,
 * counts and sounds. ToEkran3 and ToEkran4 chain the taps that reach the later screens, so a test
 * can begin partway in. Replies the activity would send arrive through Answer, and gamepad input
 * through Pad after Moga_Input.HostConnect.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 1 to 5: start-up, main menu, level select, character select, pre-level screen.
[Collection("engine")]
public class MenuScreensTests
{
	// A launch of the menu with these prefs (name, value pairs) already stored.
	static void Launch(params object[] prefs)
	{
		// The arguments alternate name and value; an int value goes to SetInt and anything else is
		// cast to string, so an odd count or a value that is neither int nor string throws.
		Game.Reset();
		for (int i = 0; i < prefs.Length; i += 2)
			if (prefs[i + 1] is int) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
			else PlayerPrefs.SetString((string)prefs[i], (string)prefs[i + 1]);
		Host.LoadScene("PrvaScena");
		// Three steps run the start-up frames before any assertion.
		Host.Step(3);
	}

	// ZvuciPrviMeni's sources: 0 button, 1 locked level, 2 door.
	static AudioSource Zvuk(int i) { return Host.FindAny("ZvuciPrviMeni").GetComponent<ZvuciPrviMeni>().Izvori[i]; }
	/// <summary>
	/// E2 searches the scene again on every read, so it never holds a component from an earlier
	/// load.
	/// </summary>
	static Ekran2 E2 { get { return Host.FindAny("Ekran2").GetComponent<Ekran2>(); } }
	static float X(string name) { return Host.FindAny(name).transform.position.x; }
	/// <summary>
	/// Only exact matches count, so "Reklame(napocetku)" and "Reklame(naonresume)" are tallied
	/// apart.
	/// </summary>
	static int Calls(string call) { return Host.ActivityCalls.Count(c => c == call); }
	static void Answer(string method, string arg) { GameObject.Find("Komunikacija").SendMessage(method, arg); Host.Step(); }

	static void Pad(string button)
	{
		Moga_Input.HostPress(button);
		Host.Step();
		Moga_Input.HostRelease(button);
		Host.Step();
	}

	static void Swipe(float from, float to)
	{
		Host.Press(new Vector3(from, 0, 0));
		Host.MoveTo(new Vector3(to, 0, 0));
		Host.Release(new Vector3(to, 0, 0));
		// The three-second wait lets the strip finish moving before AssertPage reads positions.
		Host.Wait(3);
	}

	static void ToEkran3() { Host.Tap("Play"); Host.Tap("Level1"); }
	static void ToEkran4() { ToEkran3(); Host.Tap("BrusDugme"); }

	static void AssertPage(int page)
	{
		// Page 1 puts Levels at x 0 and page 2 at -24; the dot of the current page has full scale
		// and the other half scale in x and y.
		Assert.Equal(page == 1 ? 0 : -24, X("Levels"));
		Assert.Equal(page == 1 ? Vector3.one : new Vector3(0.5f, 0.5f, 1), E2.TackicaLevo.localScale);
		Assert.Equal(page == 2 ? Vector3.one : new Vector3(0.5f, 0.5f, 1), E2.TackicaDesno.localScale);
	}

	// Job 1
	[Fact]
	public void FirstLaunchWritesTheDefaultsAndOpensTheMainMenu()
	{
		Game.Load("PrvaScena");
		Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sounds"));
		Assert.Equal(1, PlayerPrefs.GetInt("PaljenjePoRedu"));
		Assert.True(Game.Active("Ekran1"));
		Assert.False(Game.Active("FacebookEkran"));
		// A first launch asks for no ad of any kind.
		Assert.DoesNotContain(Host.ActivityCalls, c => c.StartsWith("Reklame"));
		Game.AssertCleanLog();
	}

	// Job 1
	[Fact]
	public void SixthLaunchPromptsFacebookAndAdsAreAskedOnlyWhenDue()
	{
		// A stored 5 becomes 6 on this launch; UpaliReklame 1 makes the start-up ad request happen
		// once and the pref move to 2.
		Launch("PaljenjePoRedu", 5, "UpaliReklame", 1);
		Assert.Equal(6, PlayerPrefs.GetInt("PaljenjePoRedu"));
		Assert.True(Game.Active("FacebookEkran"));
		Assert.False(Game.Active("Ekran1"));
		Assert.Equal(1, Calls("Reklame(napocetku)"));
		Assert.Equal(2, PlayerPrefs.GetInt("UpaliReklame"));

		// The reload with UpaliReklame at 2 opens Ekran1 and adds no second start-up request.
		Host.LoadScene("PrvaScena");
		Host.Step(3);
		Assert.True(Game.Active("Ekran1"));
		Assert.Equal(1, Calls("Reklame(napocetku)"));

		// The start-up ad left FB at 1: the first return skips the resume ad, the next asks for it.
		Host.ApplicationPause(true);
		Host.ApplicationPause(false);
		Assert.Equal(0, Calls("Reklame(naonresume)"));
		Host.ApplicationPause(true);
		Host.ApplicationPause(false);
		Assert.Equal(1, Calls("Reklame(naonresume)"));
		Game.AssertCleanLog();
	}

	// Job 2
	[Fact]
	public void MainMenuHeartAsksForALifeAndPlayOpensTheLevelSelect()
	{
		Game.Load("PrvaScena");
		Host.Tap("Srce");
		Assert.Equal(1, Calls("ProveriOnline"));
		Assert.True(Game.Active("EkranGledajVideoDaDobijesZivot"));
		// The tap plays the button sound, source 0, once.
		Assert.Equal(1, Zvuk(0).playCount);

		Host.Key(KeyCode.Escape);
		// Escape on the dialog only closes it; it does not quit.
		Assert.False(Host.QuitRequested);
		Assert.False(Game.Active("EkranGledajVideoDaDobijesZivot"));

		Host.Tap("Play");
		Assert.True(Game.Active("Ekran2"));
		Assert.False(Game.Active("Ekran1"));
		Game.AssertCleanLog();
	}

	// Job 2
	[Fact]
	public void LeaderboardFollowsTheGoogleLoginButtonsAreSilentWithSoundsOffAndBackQuits()
	{
		Game.Load("PrvaScena");
		Host.Tap("Leaderboard");
		Assert.True(Game.Active("LeaderBoardEkran"));
		Assert.False(Game.Active("Ekran1"));
		// Without a Google login, Leaderboard opens the login prompt and makes no Leaderboard
		// call.
		Assert.Equal(0, Calls("Leaderboard"));

		// Launch resets all prefs; with GoogleLogovan set the leaderboard is asked directly, and
		// with Sounds 0 the button sound never plays.
		Launch("GoogleLogovan", "a", "Sounds", 0);
		Host.Tap("Leaderboard");
		Assert.Equal(1, Calls("Leaderboard"));
		Assert.True(Game.Active("Ekran1"));
		Assert.Equal(0, Zvuk(0).playCount);

		Host.Key(KeyCode.Escape);
		// Escape on the bare main menu is the one case here that requests a quit.
		Assert.True(Host.QuitRequested);
		Game.AssertCleanLog();
	}

	// Job 3
	[Fact]
	public void LevelSelectStartsAnUnlockedLevelAndRefusesALockedOne()
	{
		Game.Load("PrvaScena");
		Host.Tap("Play");
		AssertPage(1);

		// A locked level plays source 1, stays on Ekran2 and writes no nivo.
		Host.Tap("Level2");
		Assert.Equal(1, Zvuk(1).playCount);
		Assert.True(Game.Active("Ekran2"));
		Assert.False(PlayerPrefs.HasKey("nivo"));

		Host.Tap("Level1");
		Assert.Equal(1, PlayerPrefs.GetInt("nivo"));
		Assert.True(Game.Active("Ekran3"));
		Assert.False(Game.Active("Ekran2"));
		Game.AssertCleanLog();
	}

	// Job 3
	[Fact]
	public void LevelStripShowsStarsPagesBySwipeAndOpensPageTwoForACloudResultOfSixOrMore()
	{
		Launch("OtkljucanoDo", 2, "highscoreNivo1", 900);
		Host.Tap("Play");
		// With level 1 scored, its CheckCmarCi entry shows and level 2's does not.
		Assert.True(E2.CheckCmarCi[0].activeSelf);
		Assert.False(E2.CheckCmarCi[1].activeSelf);

		// An 8-unit swipe to the left turns to page 2, and the reverse swipe returns to page 1.
		Swipe(3, -5);
		AssertPage(2);
		Swipe(-5, 3);
		AssertPage(1);

		// A cloud result of 6 turns to page 2 and draws SliciceNivoi[6] in opaque white.
		Answer("CloudSaveVraca", "6");
		AssertPage(2);
		Assert.Equal(new Color(1, 1, 1, 1), E2.SliciceNivoi[6].renderer.material.color);
		// A result past the last level counts as the last level.
		Answer("CloudSaveVraca", "12");
		Assert.Equal(new Color(1, 1, 1, 1), E2.SliciceNivoi[11].renderer.material.color);
		Assert.Contains("playpulse", E2.Nivoi[11].animation.played);
		Game.AssertCleanLog();
	}

	// Job 4
	[Fact]
	public void CharacterSelectOpensTheUnlockDialogAndAGrantedStevenIsPlayable()
	{
		Game.Load("PrvaScena");
		ToEkran3();
		Host.Tap("StivenDugme");
		// Tapping a locked Stiven opens the locked dialog and checks online status once.
		Assert.True(Game.Active("EkranZaStivenaLocked"));
		Assert.False(Game.Active("Ekran3"));
		Assert.Equal(1, Calls("ProveriOnline"));

		Answer("KupioStivena", "");
		Assert.Equal("otkljucan", PlayerPrefs.GetString("StivenKupljen"));
		Assert.True(Game.Active("EkranZaStivenaUnlocked"));
		Host.Tap("OKEkranZaStivenaUnlocked");
		Assert.True(Game.Active("Ekran3"));
		Assert.False(Game.Active("Kljuc"));

		Host.Tap("StivenDugme");
		// Karakter holds 2 for Stiven and 1 for Brus, rewritten on each pick.
		Assert.Equal(2, PlayerPrefs.GetInt("Karakter"));
		Assert.True(Game.Active("Ekran4"));
		Host.Key(KeyCode.Escape);
		Host.Tap("BrusDugme");
		Assert.Equal(1, PlayerPrefs.GetInt("Karakter"));
		Assert.True(Game.Active("Ekran4"));
		Game.AssertCleanLog();
	}

	// Job 4
	[Fact]
	public void UnlockDialogAsksForOneVideoAtATimeClosesLockedAndLevelSixUnlocksSteven()
	{
		Game.Load("PrvaScena");
		Answer("Online", "da");
		ToEkran3();
		Host.Tap("StivenDugme");
		Host.Key(KeyCode.Escape);
		Assert.True(Game.Active("Ekran3"));
		Assert.False(Game.Active("EkranZaStivenaLocked"));

		Host.Tap("StivenDugme");
		Host.Tap("UnlockNowDugme");
		// The second tap makes no second video call while the first is pending.
		Host.Tap("UnlockNowDugme");
		Assert.Equal(1, Calls("PustiVunglu(Stiven)"));
		Host.Tap("xDugme");
		Assert.True(Game.Active("Kljuc"));

		// The pref is set straight into storage and takes effect when the level is picked again.
		PlayerPrefs.SetInt("OtkljucanoDo", 6);
		Host.Key(KeyCode.Escape);
		Host.Tap("Level7");
		Host.Tap("StivenDugme");
		Assert.Equal(2, PlayerPrefs.GetInt("Karakter"));
		Assert.True(Game.Active("Ekran4"));
		Game.AssertCleanLog();
	}

	// Job 5
	[Fact]
	public void PreLevelScreenShowsCountsAsksForABoosterVideoAndStartsTheLevel()
	{
		Launch("OtkljucanoDo", 2);
		Answer("Online", "da");
		Host.Tap("Play");
		Host.Tap("Level3");
		Host.Tap("BrusDugme");
		Host.Key(KeyCode.Escape);
		Host.Key(KeyCode.Escape);
		Host.Tap("Level1");
		Host.Tap("BrusDugme");
		Assert.Equal("Level 1", Host.FindAny("Ekran4").GetComponent<Ekran4>().NivoTekst.text);
		// A fresh launch shows 4 of each booster and 5 lives.
		foreach (string t in new[] { "TextBooster1", "TextBooster2", "TextBooster3" })
			Assert.Equal("4", Host.FindAny(t).GetComponent<TextMesh>().text);
		Assert.Equal("5", Host.FindAny("Ekran4").GetComponent<Ekran4>().ZivotiSrce.text);
		Assert.False(Game.Active("NagradniEkranZaBoostere"));

		Host.Tap("Booster2");
		Assert.True(Game.Active("BoosterZaVideoSlicica2"));
		Assert.False(Game.Active("BoosterZaVideoSlicica1"));
		Host.Tap("OKEkranPredReklameDugme");
		// OK plays the video for booster 2 and closes the ad dialog.
		Assert.Equal(1, Calls("PustiVunglu(b2)"));
		Assert.False(Game.Active("EkranPredReklame"));

		// At 0 lives PlayFinal opens NoMoreLivesEkran and asks again whether the game is online.
		PlayerPrefs.SetInt("BrojZivota", 0);
		Host.Tap("PlayFinal");
		Assert.True(Game.Active("NoMoreLivesEkran"));
		Assert.Equal(2, Calls("ProveriOnline"));
		Host.Key(KeyCode.Escape);
		PlayerPrefs.SetInt("BrojZivota", 1);
		Host.Tap("PlayFinal");
		Assert.Equal(1, Zvuk(2).playCount);
		// After the door sound the load is waited for, for up to 90 frames, so a slow scene change
		// fails here and does not hang the test.
		for (int i = 0; i < 90 && Application.loadedLevelName == "PrvaScena"; i++) Host.Step();
		Assert.Equal("PreloaderScena", Application.loadedLevelName);
		Game.AssertCleanLog();
	}

	// Job 5: the daily reward screen, opened on a new day, and each way out of it.
	[Fact]
	public void DailyRewardOpensOnceADayAndEveryWayOutBringsEkran4Back()
	{
		Launch("nagradnibooster", 1, "godinabooster", DateTime.Now.Year - 1);
		Answer("Online", "da");
		ToEkran4();
		// nextDay moves godinabooster back a year, then leaves and re-enters Ekran4 so the daily
		// check runs again.
		Action nextDay = () => { PlayerPrefs.SetInt("godinabooster", DateTime.Now.Year - 1); Host.Key(KeyCode.Escape); Host.Tap("BrusDugme"); };
		Action<int> closed = videos =>
		{
			Assert.False(Game.Active("NagradniEkranZaBoostere"));
			Assert.Equal(0, X("Ekran4"));
			Assert.Equal(3, MogaPrvaScena.MogaAktivanEkran);
			Assert.Equal(videos, Host.ActivityCalls.Count(c => c.StartsWith("PustiVunglu(b")));
		};
		Assert.True(Game.Active("NagradniEkranZaBoostere"));
		// While the reward shows, Ekran4 sits at x 200 and the pad screen index is 14; each way
		// out restores 0 and 3.
		Assert.Equal(200, X("Ekran4"));
		Assert.Equal(14, MogaPrvaScena.MogaAktivanEkran);
		Host.Tap("NagradniZatvori");
		closed(0);

		Host.Key(KeyCode.Escape);
		Host.Tap("BrusDugme");
		// Re-entering on the same day does not show the reward again.
		Assert.False(Game.Active("NagradniEkranZaBoostere"));

		nextDay();
		Host.Tap("NagradniGledajVideo");
		closed(1);

		nextDay();
		Moga_Input.HostConnect();
		Host.Step();
		// A on the pad takes the video path, raising the count to 2.
		Pad("A");
		closed(2);

		nextDay();
		// Start closes the reward with no video, so the count stays at 2.
		Pad("Start");
		closed(2);
		Game.AssertCleanLog();
	}
}
