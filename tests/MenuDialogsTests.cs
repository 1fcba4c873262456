/*
 * Exercises the main-menu dialogs of PrvaScena: the settings toggles and notification slider, the
 * language choice and its flag, the credits scroller, the login prompts, and the life and ad
 * notices. Each test drives taps, drags and keys through the host. Answer injects the replies the
 * activity would send by messaging the Komunikacija object. The tests then read back which objects
 * are active, TextMesh texts, PlayerPrefs and the calls recorded in Host.ActivityCalls. Every test
 * starts from Game.Reset or Game.Load so no prefs carry over, and each ends with
 * Game.AssertCleanLog.
 */
using UnityEngine;
using Xunit;

// Jobs 6 to 10 of the main menu: settings, languages, credits, login prompts, life and ad dialogs.
[Collection("engine")]
public class MenuDialogsTests
{
	static string Tekst(string name) { return Host.FindAny(name).GetComponent<TextMesh>().text; }

	static void Answer(string method, string arg = "")
	{
		// GameObject.Find only returns an active object, and SendMessage invokes the named method
		// on every script attached to it; the step after it lets the reply's effects show before
		// the test reads them.
		GameObject.Find("Komunikacija").SendMessage(method, arg);
		Host.Step();
	}

	/// <summary>
	/// The flag is compared by reference with Resources.Load, so the material must hold that very
	/// asset and not merely a texture that looks alike.
	/// </summary>
	static Texture Flag() { return Host.FindAny("Zastava").renderer.material.mainTexture; }

	// Job 6
	[Fact]
	public void SettingsTogglesAreSavedAndShownAndSignInTextsFollowTheLogin()
	{
		Game.Load("PrvaScena");
		Host.Tap("Settings");
		Assert.Equal("Sign in", Tekst("googleTekst"));
		Assert.Equal("Log in", Tekst("facebookTekst"));
		// Any argument counts as a login; only the button texts are checked to change.
		Answer("UlogovaoSeNaGoogle", "x");
		Answer("UlogovaoSeNaFacebook", "x");
		Assert.Equal("Sign out", Tekst("googleTekst"));
		Assert.Equal("Log out", Tekst("facebookTekst"));

		Host.Tap("Music");
		Host.Tap("Sounds");
		Host.Tap("Vibration");
		// Each tap flips one toggle away from its first-launch default: Music and Sounds from 1 to
		// 0, Vibration from 0 to 1.
		Assert.Equal(new[] { 0, 0, 1 }, new[] { PlayerPrefs.GetInt("Music"), PlayerPrefs.GetInt("Sounds"), PlayerPrefs.GetInt("Vibration") });
		Assert.True(Game.Active("MusicOffDugme") && Game.Active("SoundOffDugme") && Game.Active("VibrationOn"));
		Assert.False(Game.Active("MusicOn") || Game.Active("SoundOn") || Game.Active("VibrationOffDugme"));
		Assert.Equal(0, Host.FindAny("PozadinskaMuzika").GetComponent<AudioSource>().volume);
		Assert.Equal(0, Host.FindAny("Dugme").GetComponent<AudioSource>().volume);

		// A tap sends the slider to +0.84 with Crveno shown within 0.3 seconds, but the
		// notification pref is written only when the screen closes.
		Host.Tap("Slider");
		Host.Wait(0.3f);
		Assert.Equal(0.84f, Host.FindAny("Slider").transform.localPosition.x);
		Assert.True(Game.Active("Crveno"));
		Assert.False(Game.Active("Zeleno"));
		Assert.False(PlayerPrefs.HasKey("notification"));
		Host.Tap("BackDugme");
		Assert.False(Game.Active("SettingsEkran"));
		// Back writes "off" and also reports NotificationsOff to the activity.
		Assert.Equal("off", PlayerPrefs.GetString("notification"));
		Assert.Contains("NotificationsOff", Host.ActivityCalls);
		Game.AssertCleanLog();
	}

	// Job 6: stored values are shown on opening; a slider dragged past the middle snaps there and
	// Escape saves it as Back does, leaving the menu open.
	[Fact]
	public void SettingsShowStoredValuesAndEscapeSavesADraggedSlider()
	{
		Game.Reset();
		// These stored values must already be reflected when Settings first opens, before any
		// toggle is touched.
		PlayerPrefs.SetInt("Music", 0);
		PlayerPrefs.SetInt("Sounds", 0);
		PlayerPrefs.SetString("notification", "off");
		Host.LoadScene("PrvaScena");
		Host.Step(3);
		Host.Tap("Settings");
		Host.Step();
		Assert.True(Game.Active("MusicOffDugme") && Game.Active("SoundOffDugme") && Game.Active("Crveno"));
		Assert.False(Game.Active("Zeleno"));
		Assert.Equal(0, Host.FindAny("PozadinskaMuzika").GetComponent<AudioSource>().volume);

		Vector3 start = Host.PointOf("Slider");
		Host.Press(start);
		Host.Wait(0.3f);
		// A 1.2-unit drag to the left, past the middle, lands on -0.84, the opposite end from the
		// tap case above.
		Host.MoveTo(start - new Vector3(1.2f, 0, 0));
		Host.Wait(0.2f);
		Host.Release(start - new Vector3(1.2f, 0, 0));
		Host.Wait(0.2f);
		Assert.Equal(-0.84f, Host.FindAny("Slider").transform.localPosition.x);
		Assert.True(Game.Active("Zeleno"));
		Assert.False(Game.Active("Crveno"));
		// Escape closes Settings and saves exactly as Back does; it does not request a quit,
		// because the menu stays open on Ekran1.
		Host.Key(KeyCode.Escape);
		Assert.False(Game.Active("SettingsEkran"));
		Assert.True(Game.Active("Ekran1"));
		Assert.False(Host.QuitRequested);
		Assert.Equal("on", PlayerPrefs.GetString("notification"));
		Assert.Contains("NotificationsOn", Host.ActivityCalls);
		Game.AssertCleanLog();
	}

	// Job 7 (with the localiser and slip 6: Settings shows the Vietnamese flag, "flags/15").
	[Fact]
	public void ChosenLanguageIsSavedShownByItsFlagAndRelocalisesSettings()
	{
		Game.Load("PrvaScena");
		Host.Tap("Settings");
		Host.Tap("Language");
		// Zastavica15 stores vietnamski, closes the language list and sets flags/15 on Settings at
		// once.
		Host.Tap("Zastavica15");
		Assert.False(Game.Active("JeziciEkran"));
		Assert.Equal("vietnamski", PlayerPrefs.GetString("SetovanJezik"));
		Assert.Same(Resources.Load("flags/15"), Flag());
		Host.Tap("BackDugme");
		Host.Tap("Settings");
		Assert.Same(Resources.Load("flags/15"), Flag());
		Assert.Equal("Đăng nhập", Tekst("googleTekst"));
		Assert.Equal("Đăng nhập", Tekst("facebookTekst"));
		Game.AssertCleanLog();
	}

	// Job 7: with no language stored the localiser asks the system's once; its answer localises
	// Settings (Arabic shaped for display) at once and picks its flag.
	[Fact]
	public void SystemLanguageIsAskedForOnceAndUsedUntilOneIsChosen()
	{
		Game.Load("PrvaScena");
		// With no SetovanJezik stored, the first load asks the activity for the system language.
		Assert.Contains("KojiJezikEclipse", Host.ActivityCalls);
		Answer("JezikIzSistemaJe", "arapski");
		Host.Tap("Settings");
		// The expected text is built with ArabicFixer.Fix rather than written out, so the check
		// follows whatever shaping that library applies.
		Assert.Equal(ArabicSupport.ArabicFixer.Fix("\u062A\u0633\u062C\u064A\u0644 \u0627\u0644\u062F\u062E\u0648\u0644", true, true), Tekst("googleTekst"));
		Assert.Same(Resources.Load("flags/7"), Flag());
		Host.LoadScene("PrvaScena");
		Host.Step(3);
		// Reloading the scene must not ask a second time; Assert.Single requires exactly one
		// KojiJezikEclipse in the recorded calls.
		Assert.Single(Host.ActivityCalls, "KojiJezikEclipse");
		Game.AssertCleanLog();
	}

	// Job 8
	[Fact]
	public void CreditsScrollByThemselvesAndByADragAndBackReturnsToTheMenu()
	{
		Game.Load("PrvaScena");
		Host.Tap("Credits");
		Assert.False(Game.Active("Ekran1") || Game.Active("MonsteriInterfejs"));
		Transform tekst = Host.FindAny("Tekstovi").transform;
		float y = tekst.localPosition.y;
		Host.Wait(1);
		// Left alone, the text climbs between 0.8 and 1 unit in one second.
		Assert.InRange(tekst.localPosition.y, y + 0.8f, y + 1);

		y = tekst.localPosition.y;
		Host.Press(new Vector3(0, -3, 0));
		Host.MoveTo(new Vector3(0, 3, 0));
		// While held, a 6-unit drag moves the text by the same 6.
		Assert.InRange(tekst.localPosition.y, y + 6, y + 6.05f);
		Host.Release(new Vector3(0, 3, 0));
		Host.Wait(0.55f);
		// After release the text reaches about 11 units above the drag start within 0.55 seconds,
		// about 5 more than the drag alone.
		Assert.InRange(tekst.localPosition.y, y + 11, y + 11.1f);

		Host.Tap("BackDugme");
		Assert.False(Game.Active("EkranCredits"));
		Assert.True(Game.Active("Ekran1") && Game.Active("MonsteriInterfejs"));
		Game.AssertCleanLog();
	}

	// Job 9
	[Fact]
	public void LoginPromptsAskTheActivityAndItsAnswerLeadsOn()
	{
		Game.Reset();
		// A stored 5 makes this the sixth launch, which opens the Facebook prompt instead of
		// Ekran1.
		PlayerPrefs.SetInt("PaljenjePoRedu", 5);
		Host.LoadScene("PrvaScena");
		Host.Step(3);
		Assert.True(Game.Active("FacebookEkran"));
		Host.Tap("LogInDugme");
		Assert.Contains("FacebookSignIn(-1)", Host.ActivityCalls);
		Answer("UlogovaoSeNaFacebook", "x");
		Assert.False(Game.Active("FacebookEkran"));
		Assert.True(Game.Active("GoogleEkran"));

		Host.Tap("LogInDugme");
		Assert.Contains("GooglePlusSignIn", Host.ActivityCalls);
		Answer("UlogovaoSeNaGoogle", "x");
		Assert.False(Game.Active("GoogleEkran"));
		Assert.True(Game.Active("Ekran1"));

		// After the Google logout, Leaderboard opens the login prompt LeaderBoardEkran instead of
		// calling the activity, and a login from there returns to Ekran1.
		Answer("IzlogovaoSeNaGoogle", "x");
		Host.Tap("Leaderboard");
		Assert.True(Game.Active("LeaderBoardEkran"));
		Assert.False(Game.Active("Ekran1"));
		Host.Tap("LogInDugme");
		Assert.Equal(2, Host.ActivityCalls.FindAll(c => c == "GooglePlusSignIn").Count);
		Answer("UlogovaoSeNaGoogle", "x");
		Assert.False(Game.Active("LeaderBoardEkran"));
		Assert.True(Game.Active("Ekran1"));
		Game.AssertCleanLog();
	}

	// Job 9: already signed in to Google, the Facebook prompt's Back skips the Google prompt.
	[Fact]
	public void FacebookPromptGoesToTheMenuWhenGoogleIsSignedIn()
	{
		Game.Reset();
		PlayerPrefs.SetInt("PaljenjePoRedu", 5);
		// Any stored GoogleLogovan value counts as signed in.
		PlayerPrefs.SetString("GoogleLogovan", "a");
		Host.LoadScene("PrvaScena");
		Host.Step(3);
		Host.Key(KeyCode.Escape);
		Assert.False(Game.Active("FacebookEkran") || Game.Active("GoogleEkran"));
		Assert.True(Game.Active("Ekran1"));
		Game.AssertCleanLog();
	}

	// Job 10 (offline, as before the activity answers ProveriOnline)
	[Fact]
	public void LifeDialogsAskForMoreAndTheNoticesCloseAfterFiveSeconds()
	{
		Game.Load("PrvaScena");
		Host.Tap("Srce");
		// No Online answer is sent, so the OK below leads to the offline notice.
		Assert.Contains("ProveriOnline", Host.ActivityCalls);
		Host.Tap("OKEkranGledajVideoDaDobijesZivot");
		Assert.False(Game.Active("EkranGledajVideoDaDobijesZivot"));
		Assert.True(Game.Active("EkranNijeOnline"));
		// The notice is still up at 4.9 seconds and gone by 5.1, so it closes at about five
		// seconds.
		Host.Wait(4.9f);
		Assert.True(Game.Active("EkranNijeOnline"));
		Host.Wait(0.2f);
		Assert.False(Game.Active("EkranNijeOnline"));

		// The NemaNiVungla reply alone opens the no-video notice, which also closes by 5.1
		// seconds.
		Answer("NemaNiVungla");
		Assert.True(Game.Active("EkranNemaVideoOglasa"));
		Host.Wait(5.1f);
		Assert.False(Game.Active("EkranNemaVideoOglasa"));

		// No lives left: PlayFinal opens no-more-lives, whose Get More asks GetMore too.
		Game.Reset();
		PlayerPrefs.SetInt("PaljenjePoRedu", 1);
		PlayerPrefs.SetInt("BrojZivota", 0);
		// The static is set before the load so the launch opens the screen that holds PlayFinal.
		GlavnaPrviMeni.UcitajSta = 3;
		Host.LoadScene("PrvaScena");
		Host.Step(3);
		Host.Tap("PlayFinal");
		Assert.True(Game.Active("NoMoreLivesEkran"));
		// With still no online answer, GetMore ends at the offline notice as the heart does.
		Host.Tap("GetMoreDugme");
		Assert.True(Game.Active("EkranNijeOnline"));
		Game.AssertCleanLog();
	}
}
